/*
 * Publishes the rectangle for the designer by redeclaring properties with Browsable(true) and
 * forwarding each one straight to the base. This makes BorderOptions, Alignment and VAlign, which
 * TIWCustomRectangle hides, visible along with FriendlyName and WebColor. Behaviour is unchanged,
 * since the setters still run the base setters, which invalidate where they did before.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWContainerBorderOptions;
using IWGridCommon;


namespace IWCompRectangle
{
	[TUnitName("IWCompRectangle")]
	public class TIWRectangle : TIWCustomRectangle
	{
		[Browsable(true)]
		public new TIWBorderOptions BorderOptions
		{
			get { return base.BorderOptions; }
			[param: In]
			set { base.BorderOptions = value; }
		}
		
		[Browsable(true)]
		public new string FriendlyName
		{
			get { return base.FriendlyName; }
			set { base.FriendlyName = value; }
		}
		
		[Browsable(true)]
		public new TColor WebColor
		{
			get { return base.WebColor; }
			set { base.WebColor = value; }
		}
		
		[Browsable(true)]
		public new TAlignment Alignment
		{
			get { return base.Alignment; }
			[param: In]
			set { base.Alignment = value; }
		}
		
		[Browsable(true)]
		public new TIWGridVAlign VAlign
		{
			get { return base.VAlign; }
			[param: In]
			set { base.VAlign = value; }
		}

		static TIWRectangle()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompRectangle.Units.IWCompRectangle).TypeHandle);
		}
		
		public TIWRectangle(Component AOwner) : base( AOwner)
		{
		}
	}
}
