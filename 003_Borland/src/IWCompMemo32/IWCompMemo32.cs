/*
 * Provides a multi-line text input whose content lives in an owned string list, Lines. Edits to
 * that list fire OnChange, which invalidates the control so it is re-rendered. SetValue, also
 * reached through the input-control interface, first tells an interested parent, then replaces the
 * text and records whether it ended with a line break. InitControl must run before Lines is
 * touched, since it creates the list, and Dispose frees it. Most other members only forward to the
 * base class to republish its settings.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWControl32;
using IWTypes;
namespace IWCompMemo32
{
	[TUnitName("IWCompMemo32")]
	public class TIWCustomMemo32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWInputControl 
	{
		/// <summary>
		/// Owned list holding the memo text, one item per line; InitControl creates it and wires it
		/// to OnItemsChange.
		/// </summary>
		protected internal Borland.Vcl.TStringList FLines;
		protected internal bool FReadOnly;
		protected internal bool FRequired;
		/// <summary>
		/// True when the text ends with a line break, as the list itself would produce it. SetValue
		/// recomputes it; SetLines and InitControl set it to true.
		/// </summary>
		protected internal bool FEndsWithCRLF;
		protected internal bool FWantReturns;
		protected internal int FColumCount;
		protected internal int FRowCount;

		public TIWCustomMemo32(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
		}

		/// <summary>
		/// OnChange handler of FLines: any modification of the list marks the control for
		/// re-rendering.
		/// </summary>
		internal void OnItemsChange(object ASender) 
		{
			base.Invalidate();
		}
		protected internal void SetColumCount(int Value) 
		{
			FColumCount = Value;
		}
		protected internal void SetRowCount(int Value) 
		{
			FRowCount = Value;
		}
		protected internal void SetLines(Borland.Vcl.TStringList AValue) 
		{
			// Copies the lines rather than keeping AValue, so the caller keeps its list. A list's
			// Text ends every line with a break, which is why FEndsWithCRLF becomes true.
			FLines.Assign(AValue);
			FEndsWithCRLF = true;
			base.Invalidate();
		}
		protected internal virtual void SetValue(string AValue) 
		{
			// The parent is notified before anything changes, so it receives the new AValue while
			// the control still holds the old text.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(base.Parent)) 
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(base.Parent).NotifyUpdate(this, AValue);
			}
			// Assigning Text splits AValue into lines; reading Text back appends a break after
			// every line.
			FLines.Text = AValue;
			// Compares the round trip with the input. "a\r\nb" reads back as "a\r\nb\r\n" and
			// gives false, while "a\r\nb\r\n" reads back unchanged and gives true. A null value is
			// compared as empty.
			FEndsWithCRLF = string.CompareOrdinal(FLines.Text ?? "", AValue ?? "") == 0;
			Text = AValue;
			base.Invalidate();
		}
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue) 
		{
			// Forwards to the virtual SetValue, so subclass overrides are used when the value
			// arrives through the interface.
			SetValue(AValue);
		}
		protected internal override void InitControl() 
		{
			base.InitControl();
			FLines = new Borland.Vcl.TStringList();
			FLines.OnChange = new Borland.Vcl.TNotifyEvent(OnItemsChange);
			FNeedsFormTag = true;
			base.Height = (int) 121;
			base.Width = (int) 121;
			FEndsWithCRLF = true;
		}

		protected override void Dispose(bool ADispose) 
		{
			object TempLines = FLines;
			// Frees the owned list before the base disposal; FreeAndNil leaves FLines null.
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempLines);
			FLines = TempLines as Borland.Vcl.TStringList;
			base.Dispose(ADispose);
		}
		public virtual void Clear() 
		{
			// Clears through the list itself, so the list's change event, not a direct Invalidate,
			// drives re-rendering.
			Lines.Clear();
		}
		
		/// <summary>
		/// Hidden from the designer here; TIWMemo32 republishes it as browsable.
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl.TStringList Lines 
		{
			get 
			{
				Borland.Vcl.TStringList __result = FLines;
				return __result;
			}
			set 
			{ SetLines(value); }
		}
		
		public bool get_Editable() 
		{
			bool __result = base.Editable;
			return __result;
		}
		
		public override void set_Editable (bool aValue) { base.Editable = aValue; }
		
		
		[Browsable(true)]
		public override Borland.Vcl.TStringList ExtraTagParams 
		{
			get 
			{
				Borland.Vcl.TStringList __result = base.ExtraTagParams;
				return __result;
			}
			set 
			{ base.ExtraTagParams = value; }
		}
		
		[Browsable(true)]
		public bool ReadOnly 
		{
			get 
			{
				bool __result = FReadOnly;
				return __result;
			}
			set 
			{ FReadOnly = value; }
		}
		
		/// <summary>
		/// Stored as given, with no range check.
		/// </summary>
		[Browsable(true)]
		public int RowCount 
		{
			get 
			{
				int __result = FRowCount;
				return __result;
			}
			set 
			{ SetRowCount(value); }
		}
		
		[Browsable(true)]
		public int ColumCount 
		{
			get 
			{
				int __result = FColumCount;
				return __result;
			}
			set 
			{ SetColumCount(value); }
		}
		
		[Browsable(true)]
		public Borland.Vcl.TTabOrder TabOrder 
		{
			get 
			{
				Borland.Vcl.TTabOrder __result = base.TabOrder;
				return __result;
			}
			set 
			{ base.TabOrder = value; }
		}
		
		[Browsable(true)]
		public bool WantReturns 
		{
			get 
			{
				bool __result = FWantReturns;
				return __result;
			}
			set 
			{ FWantReturns = value; }
		}
		
		public IWTypes.TIWControlEncode get_ControlEncode() 
		{
			IWTypes.TIWControlEncode __result = base.ControlEncode;
			return __result;
		}
		
		public void set_ControlEncode(IWTypes.TIWControlEncode AValue) 
		{
			base.ControlEncode = AValue;
		}

		/// <summary>
		/// This and the overrides below only call the base implementation and leave behaviour
		/// unchanged.
		/// </summary>
		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile) 
		{
			base.SetFileValue(AFile);
		}
		
		protected internal bool get_NonEditableAsLabel() 
		{
			bool __result = base.NonEditableAsLabel;
			return __result;
		}
		
		protected internal void set_NonEditableAsLabel(bool AValue) 
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames) 
		{
			base.GetInputControlNames(ANames);
		}
		
		protected internal override bool IsForThisControl(string AName) 
		{
			bool __result = base.IsForThisControl(AName);
			return __result;
		}

	}
	[TUnitName("IWCompMemo32")]
	public class TIWMemo32 : TIWCustomMemo32 
	{
		public TIWMemo32(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
		}
		
		/// <summary>
		/// The Font accessors and stored_Font only forward to the base control.
		/// </summary>
		public Borland.Vcl.TFont get_Font() 
		{
			Borland.Vcl.TFont __result = base.Font;
			return __result;
		}
		
		public void set_Font(Borland.Vcl.TFont Value) 
		{
			base.Font = Value;
		}
		
		public bool stored_Font() 
		{
			bool __result = base.stored_Font();
			return __result;
		}
		
		/// <summary>
		/// Redeclares Lines with Browsable(true) so the designer shows it. Get and set still go
		/// through the base property and therefore through SetLines.
		/// </summary>
		[Browsable(true)]
		public Borland.Vcl.TStringList Lines 
		{
			get 
			{
				Borland.Vcl.TStringList __result = base.Lines;
				return __result;
			}
			set 
			{ base.Lines = value; }
		}

	}
}
