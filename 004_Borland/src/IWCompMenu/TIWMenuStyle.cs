/*
 * Holds a menu's visual settings: three item fonts, five background and border colours, three CSS
 * strings and an orientation. Every change to a colour, font or orientation goes to the owning
 * TIWMenu. The typed setters store the value, or copy it into a font the style owns, and then call
 * Invalidate on the menu, so a menu must be attached before any of them runs. Assign copies from
 * another style, and Dispose frees the three fonts once. The remaining members forward persistence
 * and class-reference calls to TPersistentHelper and TObjectHelper, and the nested fi class
 * reference builds new styles through Create.
 */
namespace IWCompMenu {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Web;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using IW;
	using IW.Utils;
	using IWCompMenu;
	using IWControl.Units;
	using IWCSS;
	using IWFont;
	using IWHTMLContainer;
	using IWHTMLControls;

	[TUnitNameAttribute("IWCompMenu")]
	public partial class TIWMenuStyle : MarshalByRefObject, IDisposable, IVisualPersistentVirtuals {

		/// <summary>
		/// Each colour setter stores the value in its backing field and then calls
		/// FIWMenu.Invalidate; with a null FIWMenu the call throws a NullReferenceException.
		/// </summary>
		internal void SetDisabledItemBGColor([In] TColor Value) {
			aqh = Value;
			FIWMenu.Invalidate();
		}

		internal void SetItemBGColor([In] TColor Value) {
			aqg = Value;
			FIWMenu.Invalidate();
		}

		internal void SetSelectedItemBGColor([In] TColor Value) {
			aqf = Value;
			FIWMenu.Invalidate();
		}

		internal void SetBGColor([In] TColor Value) {
			fc5e0c8abfc73fb1 = Value;
			FIWMenu.Invalidate();
		}

		internal void SetBorderColor([In] TColor Value) {
			aqi = Value;
			FIWMenu.Invalidate();
		}

		/// <summary>
		/// Copies the incoming font's settings into the font object the style already owns instead
		/// of keeping the caller's instance, so the caller keeps its own object and Dispose frees
		/// only the style's three fonts.
		/// </summary>
		protected internal void SetMenuItemFont([In] IWFont.TIWFont Value) {
			FMenuItemFont.Assign(Value);
			FIWMenu.Invalidate();
		}

		protected internal void SetSelectedMenuItemFont([In] IWFont.TIWFont Value) {
			FSelectedMenuItemFont.Assign(Value);
			FIWMenu.Invalidate();
		}

		protected internal void SetDisabledMenuItemFont([In] IWFont.TIWFont Value) {
			FDisabledMenuItemFont.Assign(Value);
			FIWMenu.Invalidate();
		}

		/// <summary>
		/// Invalidates the menu like the colour setters, since a change of orientation alters the
		/// whole layout.
		/// </summary>
		protected internal void SetOrientation([In] TIWMenuOrientation Value) {
			FOrientation = Value;
			FIWMenu.Invalidate();
		}

		/// <summary>
		/// Every setter invalidates the menu passed here, so a style built with null can only take
		/// setter calls after Assign supplies a menu. The persistent helper runs before any field
		/// is touched.
		/// </summary>
		public TIWMenuStyle(TIWMenu AIWMenu) {
			TPersistentHelper.Create(this);
			FIWMenu = AIWMenu;
			FSelectedMenuItemFont = new IWFont.TIWFont();
			FMenuItemFont = new IWFont.TIWFont();
			FDisabledMenuItemFont = new IWFont.TIWFont();
			// All five colours start from the same constant converted through IWColor.fromTColor,
			// giving background, item, selected, disabled and border one shared starting value.
			fc5e0c8abfc73fb1 = global::IWColor.Units.IWColor.fromTColor((TColor)536870911);
			aqg = global::IWColor.Units.IWColor.fromTColor((TColor)536870911);
			aqf = global::IWColor.Units.IWColor.fromTColor((TColor)536870911);
			aqh = global::IWColor.Units.IWColor.fromTColor((TColor)536870911);
			aqi = global::IWColor.Units.IWColor.fromTColor((TColor)536870911);
			// Of the three fonts, only the disabled one gets a colour here, converted from a
			// second constant.
			FDisabledMenuItemFont.Color = global::IWColor.Units.IWColor.fromTColor((TColor)12632256);
		}

		/// <summary>
		/// FreeAndNil needs a ref object, so each font field passes through a local and is written
		/// back, now null. The Disposed_ flag makes a second call do nothing. The menu is not
		/// freed, because the style only refers to it.
		/// </summary>
		public virtual void Dispose() {
			if(!Disposed_) {
				object c = (object)FDisabledMenuItemFont;
				SysUtils.FreeAndNil(ref c);
				FDisabledMenuItemFont = (IWFont.TIWFont)c;
				object s = (object)FSelectedMenuItemFont;
				SysUtils.FreeAndNil(ref s);
				FSelectedMenuItemFont = (IWFont.TIWFont)s;
				object @as = (object)FMenuItemFont;
				SysUtils.FreeAndNil(ref @as);
				FMenuItemFont = (IWFont.TIWFont)@as;
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Copying from another TIWMenuStyle copies fonts, colour, orientation and CSS. It keeps
		/// its own menu, taking the source's only when it has none. The BG and border
		/// colour fields are not copied here. Any other source goes to the persistent helper.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source) {
			// Any TIWMenuStyle source, subclasses included, takes the field-by-field path.
			if(Source is TIWMenuStyle) {
				TIWMenuStyle SourceStyle = (TIWMenuStyle)Source;
				FSelectedMenuItemFont.Assign(SourceStyle.SelectedMenuItemFont);
				FColor = SourceStyle.FColor;
				FMenuItemFont.Assign(SourceStyle.FMenuItemFont);
				FOrientation = SourceStyle.FOrientation;
				// A style already attached to a menu stays attached, so later setter calls keep
				// invalidating the same menu.
				if(FIWMenu == null) {
					FIWMenu = SourceStyle.FIWMenu;
				}
				FDisabledMenuItemFont.Assign(SourceStyle.FDisabledMenuItemFont);
				// The CSS strings go through the public setters, which just store the value.
				Css = SourceStyle.FCss;
				DisabledMenuCss = SourceStyle.FDisabledMenuCss;
				SelectedMenuCss = SourceStyle.FSelectedMenuCss;
			} else {
				TPersistentHelper.Assign(this, Source);
			}
		}

		/// <summary>
		/// The getter returns the owned font object itself, so changes made on it directly skip
		/// SetMenuItemFont and do not invalidate the menu.
		/// </summary>
		[BrowsableAttribute(true)]
		public IWFont.TIWFont MenuItemFont {
			get {
				IWFont.TIWFont Result = default(IWFont.TIWFont);
				Result = FMenuItemFont;
				return Result;
			}
			[param: In]
			set {
				SetMenuItemFont(value);
			}
		}

		[BrowsableAttribute(true)]
		public IWFont.TIWFont SelectedMenuItemFont {
			get {
				IWFont.TIWFont Result = default(IWFont.TIWFont);
				Result = FSelectedMenuItemFont;
				return Result;
			}
			[param: In]
			set {
				SetSelectedMenuItemFont(value);
			}
		}

		[BrowsableAttribute(true)]
		public IWFont.TIWFont DisabledMenuItemFont {
			get {
				IWFont.TIWFont Result = default(IWFont.TIWFont);
				Result = FDisabledMenuItemFont;
				return Result;
			}
			[param: In]
			set {
				SetDisabledMenuItemFont(value);
			}
		}

		/// <summary>
		/// Each colour property reads its backing field and writes through its Set method, so every
		/// assignment reaches Invalidate.
		/// </summary>
		[BrowsableAttribute(true)]
		public TColor BGColor {
			get {
				TColor Result = default(TColor);
				Result = fc5e0c8abfc73fb1;
				return Result;
			}
			[param: In]
			set {
				SetBGColor(value);
			}
		}

		[BrowsableAttribute(true)]
		public TColor ItemBGColor {
			get {
				TColor Result = default(TColor);
				Result = aqg;
				return Result;
			}
			[param: In]
			set {
				SetItemBGColor(value);
			}
		}

		[BrowsableAttribute(true)]
		public TColor SelectedItemBGColor {
			get {
				TColor Result = default(TColor);
				Result = aqf;
				return Result;
			}
			[param: In]
			set {
				SetSelectedItemBGColor(value);
			}
		}

		[BrowsableAttribute(true)]
		public TColor DisabledItemBGColor {
			get {
				TColor Result = default(TColor);
				Result = aqh;
				return Result;
			}
			[param: In]
			set {
				SetDisabledItemBGColor(value);
			}
		}

		[BrowsableAttribute(true)]
		public TColor BorderColor {
			get {
				TColor Result = default(TColor);
				Result = aqi;
				return Result;
			}
			[param: In]
			set {
				SetBorderColor(value);
			}
		}

		/// <summary>
		/// Unlike the colour, font and orientation properties, the three CSS properties store the
		/// value directly and do not invalidate the menu.
		/// </summary>
		[BrowsableAttribute(true)]
		public string Css {
			get {
				string Result = default(string);
				Result = FCss;
				return Result;
			}
			set {
				FCss = value;
			}
		}

		[BrowsableAttribute(true)]
		public string SelectedMenuCss {
			get {
				string Result = default(string);
				Result = FSelectedMenuCss;
				return Result;
			}
			set {
				FSelectedMenuCss = value;
			}
		}

		[BrowsableAttribute(true)]
		public string DisabledMenuCss {
			get {
				string Result = default(string);
				Result = FDisabledMenuCss;
				return Result;
			}
			set {
				FDisabledMenuCss = value;
			}
		}

		[BrowsableAttribute(true)]
		public TIWMenuOrientation Orientation {
			get {
				TIWMenuOrientation Result = default(TIWMenuOrientation);
				Result = FOrientation;
				return Result;
			}
			[param: In]
			set {
				SetOrientation(value);
			}
		}

		/// <summary>
		/// The protected virtual persistence methods forward to TPersistentHelper. The explicit
		/// IVisualPersistentVirtuals members call them, so an override in a subclass is also
		/// reached through the interface.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest) {
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IVisualPersistentVirtuals.AssignTo(MarshalByRefObject Dest) {
			this.AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void IVisualPersistentVirtuals.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner() {
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject IVisualPersistentVirtuals.GetOwner() {
			return this.GetOwner();
		}

		public virtual string GetNamePath() {
			return TPersistentHelper.GetNamePath(this);
		}

		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// Free and the other instance-level helpers below forward this instance to TObjectHelper.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(TClassReference))]
		public TClassReference ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static string ClassName(TIWMenuStyle.fi Self) {
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TIWMenuStyle.fi Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClassReference))]
		public static TClassReference ClassParent(TIWMenuStyle.fi Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(TIWMenuStyle.fi Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TIWMenuStyle.fi Self, TClassReference AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TIWMenuStyle.fi Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4u)]
		public static string MethodName(TIWMenuStyle.fi Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Runs the IWCompMenu unit class's static constructor before this type is first used, so
		/// unit-level setup precedes any style.
		/// </summary>
		static TIWMenuStyle() {
			RuntimeHelpers.RunClassConstructor(typeof(global::IWCompMenu.Units.IWCompMenu).TypeHandle);
		}

		[ComVisibleAttribute(false), CLSCompliantAttribute(false)]
		public partial class fi : TClassReference {

			/// <summary>
			/// Records TIWMenuStyle as the type this class reference produces.
			/// </summary>
			public fi() {
				FInstanceTypeHandle = typeof(TIWMenuStyle).TypeHandle;
			}
			/// <summary>
			/// Stores a new fi in bin and then runs TIWMenuStyle's static constructor, so both
			/// setups are done once the class reference is first touched.
			/// </summary>
			static fi() {
				bin = new TIWMenuStyle.fi();
				RuntimeHelpers.RunClassConstructor(typeof(TIWMenuStyle).TypeHandle);
			}

			/// <summary>
			/// Builds a style for the given menu through the public constructor and returns it
			/// typed as object.
			/// </summary>
			public virtual object Create(TIWMenu AIWMenu) {
				object Result = default(object);
				Result = new TIWMenuStyle(AIWMenu);
				return Result;
			}
		}
	}
}
