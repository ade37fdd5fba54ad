/*
 * Publishes Caption and RawText from TIWCustomLabelWAP. Every accessor simply forwards to the base
 * member.
 */
namespace IWCompLabelWAP
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	

	[TUnitName("IWCompLabelWAP")]
	public class TIWLabelWAP : TIWCustomLabelWAP
	{
		[System.Runtime.CompilerServices.SpecialName]
		[return: TCaption]
		public string get_Caption()
		{
			string result = base.Caption;
			
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Caption([In] [TCaption] string Value)
		{
			base.Caption = Value;
		}
		
		public bool stored_Caption()
		{
			bool result = base.stored_Caption();
			
			return result;
		}

		/// <summary>
		/// Redeclared with Browsable(true); the flag is still stored in the base's FRawText.
		/// </summary>
		[Browsable(true)]
		public bool RawText
		{
			get
			{
				bool result = base.RawText;
				
				return result;
			}
			set
			{
				base.RawText = value;
			}
		}

		static TIWLabelWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabelWAP.Units.IWCompLabelWAP).TypeHandle);
		}

		public TIWLabelWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
