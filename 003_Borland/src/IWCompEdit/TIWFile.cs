using System.ComponentModel;
using System.Runtime.CompilerServices;

using IWFont;
using IWControl;

using Borland.Delphi;
using Borland.Vcl;

namespace IWCompEdit 
{
	/// <summary>
	/// Delphi Pascal declaration: TIWFile = class(TIWCustomFile);
	/// </summary>
	[TUnitName("IWCompEdit")]
	public partial class TIWFile : TIWCustomFile 
	{
		#region Properties
		
		/// <summary>
		/// Hiding property: Enabled
		/// </summary>
		[Browsable(true)]
		public new bool Enabled 
		{
			// Each re-declaration only forwards to the base member and carries [Browsable(true)].
			// Values and their storage stay in TIWCustomFile.
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
		
		/// <summary>
		/// Hiding method: Enabled
		/// </summary>
		public new bool stored_Enabled() 
		{
			return base.stored_Enabled();
		}

		/// <summary>
		/// Hiding property: FriendlyName
		/// </summary>
		[Browsable(true)]
		public new string FriendlyName {
			get { return base.FriendlyName; }
			set { base.FriendlyName = value; }
		}

		/// <summary>
		/// Hiding property: WebFont
		/// </summary>
		[Browsable(true)]
		public new TIWFont WebFont {
			get { return base.WebFont; }
			set { base.WebFont = value; }
		}
		
		/// <summary>
		/// Hiding property: BGColor
		/// </summary>
		[Browsable(true)]
		public new TColor BGColor {
			get { return base.BGColor; }
			set { base.BGColor = value; }
		}
		
		/// <summary>
		/// Hiding property: ButtonHeight
		/// </summary>
		[Browsable(true)]
		public new int ButtonHeight {
			get { return base.ButtonHeight; }
			set { base.ButtonHeight = value; }
		}

		/// <summary>
		/// Hiding property: FrameBGColor
		/// </summary>
		[Browsable(true)]
		public new TColor FrameBGColor {
			get { return base.FrameBGColor; }
			set { base.FrameBGColor = value; }
		}

		/// <summary>
		/// Delphi Pascal declaration: OnStatus: TIWAsyncEvent read get_OnStatus write set_OnStatus;
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnStatus() 
		{
			// Synchronized locks on this instance, so these accessors and the event add and remove
			// below serialize with one another on the same object.
			return base.get_OnStatus();
		}
		
		/// <summary>
		/// Delphi Pascal declaration: OnStatus: TIWAsyncEvent read get_OnStatus write set_OnStatus;
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnStatus(TIWAsyncEvent Value) 
		{
			base.set_OnStatus(Value);
		}

		public new event TIWAsyncEvent OnStatus
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
			// Handlers are registered on the base event, so subscribers through either type share
			// them.
			base.OnStatus += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
			base.OnStatus -= value;
			}
		}
		
		/// <summary>
		/// Hiding property: StatusUpdateInterval
		/// </summary>
		[Browsable(true)]
		public new int StatusUpdateInterval {
			get { return base.StatusUpdateInterval; }
			set { base.StatusUpdateInterval = value; }
		}
		
		#endregion

		/// <summary>
		/// There is no setup of its own here; AOwner goes to the base constructor.
		/// </summary>
		public TIWFile(Component AOwner) : base(AOwner)
		{
		}
	}
}
