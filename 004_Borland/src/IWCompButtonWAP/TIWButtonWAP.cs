/*
 * Publishes the button properties inherited from TIWCustomButtonWAP. Each accessor only reads or
 * writes the base member. The stored_ methods return the base answer on whether a property value
 * gets persisted.
 */
namespace IWCompButtonWAP
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	

	/// <summary>
	/// The class adds no behaviour. Its members make Caption, OnClick, ButtonType and Enabled
	/// public and browsable.
	/// </summary>
	[TUnitName("IWCompButtonWAP")]
	public class TIWButtonWAP : TIWCustomButtonWAP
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
		/// Synchronized locks the instance while the handler is read or replaced. The setter and
		/// stored_OnClick lock the same way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			TNotifyEvent result = base.OnClick;
			
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool result = base.stored_OnClick();
			
			return result;
		}

		/// <summary>
		/// The base declares ButtonType with Browsable(false). Redeclaring it here with
		/// Browsable(true) makes it visible, while the value is still held in the base's
		/// FButtonType.
		/// </summary>
		[Browsable(true)]
		public TIWXHTMLMPButtonType ButtonType
		{
			get
			{
				TIWXHTMLMPButtonType result = base.ButtonType;
				
				return result;
			}
			set
			{
				base.ButtonType = value;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Enabled()
		{
			bool result = base.Enabled;
			
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		
		public bool stored_Enabled()
		{
			bool result = base.stored_Enabled();
			
			return result;
		}

		static TIWButtonWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompButtonWAP.Units.IWCompButtonWAP).TypeHandle);
		}

		public TIWButtonWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
