/*
 * Holds the visual settings of a menu (three item fonts, five background and border colors, an
 * orientation and three CSS strings) and asks the owning menu to redraw when most of them change.
 * Each font, color and orientation property writes through a Set method that stores the value and
 * then calls Invalidate on the menu given to the constructor. The CSS properties only store their
 * strings. The style owns its three fonts: it creates them, copies incoming fonts into them, and
 * frees them in Dispose. Nested meta classes let code build a style, or its main-menu subclass,
 * through a class reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using IWColor;
using IWControl;
using IWFont;

namespace IWCompMenu
{
	[TUnitName("IWCompMenu")]
	public partial class TIWMenuStyle : MarshalByRefObject, IPersistentVirtuals, IDisposable
	{
		/// <summary>
		/// Every Set method invalidates this menu. It may be null, and in that case Assign takes
		/// the source style's menu.
		/// </summary>
		protected internal TIWMenu FIWMenu;
		/// <summary>
		/// These are owned font objects. They are created in the constructor and cleared only by
		/// Dispose; at other times they change only by having values copied into them.
		/// </summary>
		protected internal TIWFont FMenuItemFont;
		protected internal TIWFont FSelectedMenuItemFont;
		protected internal TIWFont FDisabledMenuItemFont;
		/// <summary>
		/// Assign copies this value, but this class has no property or setter for it.
		/// </summary>
		protected internal TColor FColor;
		protected internal TColor FBGColor;
		protected internal TColor FItemBGColor;
		protected internal TColor FSelectedItemBGColor;
		protected internal TColor FDisabledItemBGColor;
		protected internal TColor FBorderColor;
		protected internal TIWMenuOrientation FOrientation;
		protected internal string FCss;
		protected internal string FSelectedMenuCss;
		protected internal string FDisabledMenuCss;
		/// <summary>
		/// Set once Dispose has freed the fonts, so a second Dispose call does nothing.
		/// </summary>
		protected internal bool Disposed_;
		/// <summary>
		/// Each color setter stores the value and then invalidates the menu so the change shows on
		/// the next render. If no menu is set, the call throws when it reaches Invalidate.
		/// </summary>
		internal void SetDisabledItemBGColor([In] TColor Value)
		{
			FDisabledItemBGColor = Value;
			FIWMenu.Invalidate();
		}
		internal void SetItemBGColor([In] TColor Value)
		{
			FItemBGColor = Value;
			FIWMenu.Invalidate();
		}
		internal void SetSelectedItemBGColor([In] TColor Value)
		{
			FSelectedItemBGColor = Value;
			FIWMenu.Invalidate();
		}
		internal void SetBGColor([In] TColor Value)
		{
			FBGColor = Value;
			FIWMenu.Invalidate();
		}
		internal void SetBorderColor([In] TColor Value)
		{
			FBorderColor = Value;
			FIWMenu.Invalidate();
		}
		/// <summary>
		/// Copies the settings of Value into the owned font instead of keeping Value itself. The
		/// caller's font stays separate, and Dispose frees only fonts this style created.
		/// </summary>
		protected internal void SetMenuItemFont([In] TIWFont Value)
		{
			FMenuItemFont.Assign(Value);
			FIWMenu.Invalidate();
		}
		protected internal void SetSelectedMenuItemFont([In] TIWFont Value)
		{
			FSelectedMenuItemFont.Assign(Value);
			FIWMenu.Invalidate();
		}
		protected internal void SetDisabledMenuItemFont([In] TIWFont Value)
		{
			FDisabledMenuItemFont.Assign(Value);
			FIWMenu.Invalidate();
		}
		protected internal void SetOrientation([In] TIWMenuOrientation Value)
		{
			FOrientation = Value;
			FIWMenu.Invalidate();
		}

		[CLSCompliant(false),
		ComVisible(false)]
		public partial class MetaTIWMenuStyle : TClassReference
		{
			public static MetaTIWMenuStyle Instance;
			/// <summary>
			/// Creates the shared Instance and then forces the static constructor of TIWMenuStyle,
			/// which initializes the IWCompMenu unit. Using the class reference first still leaves
			/// the unit ready.
			/// </summary>
			static MetaTIWMenuStyle()
			{
				Instance = new MetaTIWMenuStyle();
				RuntimeHelpers.RunClassConstructor(typeof(TIWMenuStyle).TypeHandle);
			}

			public MetaTIWMenuStyle()
			{
				FInstanceTypeHandle = typeof(TIWMenuStyle).TypeHandle;
			}

			/// <summary>
			/// Virtual so that a subclass reference such as MetaTIWMainMenuStyle builds its own
			/// type through the same call.
			/// </summary>
			public virtual object Create(TIWMenu AIWMenu)
			{
				return new TIWMenuStyle(AIWMenu);
			}
		}

		/// <summary>
		/// The fonts must exist before anything assigns into them. The four background colors and
		/// the border color start as clNone through fromTColor. The disabled font is colored
		/// clSilver, and the other fonts keep their own defaults. FColor, orientation and the CSS
		/// strings are not set here.
		/// </summary>
		public TIWMenuStyle(TIWMenu AIWMenu)
		{
			TPersistentHelper.Create(this);
			FIWMenu = AIWMenu;
			FSelectedMenuItemFont = new TIWFont();
			FMenuItemFont = new TIWFont();
			FDisabledMenuItemFont = new TIWFont();
			FBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone);
			FItemBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone);
			FSelectedItemBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone);
			FDisabledItemBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone);
			FBorderColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone);
			FDisabledMenuItemFont.Color = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clSilver);
		}
		
		/// <summary>
		/// FreeAndNil takes an object by ref, so each font passes through a local of type object,
		/// and the local, nil after the call, is cast back into the field. The font setters and
		/// Assign rely on the fonts existing, so they are not to be called after this.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object LDisabledFont = FDisabledMenuItemFont;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LDisabledFont);
				FDisabledMenuItemFont = LDisabledFont as TIWFont;
				object LSelectedFont = FSelectedMenuItemFont;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LSelectedFont);
				FSelectedMenuItemFont = LSelectedFont as TIWFont;
				object LFont = FMenuItemFont;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LFont);
				FMenuItemFont = LFont as TIWFont;
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Copies another style field by field. Fonts are copied by value into the fonts this style
		/// owns. The style keeps its own menu, taking the source's only when it has none. The CSS
		/// values go through the property setters. Nothing here invalidates the menu.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TIWMenuStyle)
			{
				TIWMenuStyle SourceMenuStyle = (TIWMenuStyle)Source;
				FSelectedMenuItemFont.Assign(SourceMenuStyle.SelectedMenuItemFont);
				FColor = SourceMenuStyle.FColor;
				FBGColor = SourceMenuStyle.FBGColor;
				FItemBGColor = SourceMenuStyle.FItemBGColor;
				FSelectedItemBGColor = SourceMenuStyle.FSelectedItemBGColor;
				FDisabledItemBGColor = SourceMenuStyle.FDisabledItemBGColor;
				FBorderColor = SourceMenuStyle.FBorderColor;
				FMenuItemFont.Assign(SourceMenuStyle.FMenuItemFont);
				FOrientation = SourceMenuStyle.FOrientation;
				// A menu the style already has is kept, so copying a style from another menu does
				// not rebind it.
				if (FIWMenu == null)
				{
					FIWMenu = SourceMenuStyle.FIWMenu;
				}
				FDisabledMenuItemFont.Assign(SourceMenuStyle.FDisabledMenuItemFont);
				Css = SourceMenuStyle.FCss;
				DisabledMenuCss = SourceMenuStyle.FDisabledMenuCss;
				SelectedMenuCss = SourceMenuStyle.FSelectedMenuCss;
			}
			else
			{
				// Any source that is not a menu style is handed to the generic persistence helper.
				TPersistentHelper.Assign(this, Source);
			}
		}

		/// <summary>
		/// The getter returns the owned font itself. Changes made on it alter this style directly
		/// and do not invalidate the menu.
		/// </summary>
		[Browsable(true)]
		public TIWFont MenuItemFont
		{
			get
			{
				TIWFont _result = FMenuItemFont;
				return _result;
			}
			[param: In]
			set
			{
				SetMenuItemFont(value);
			}
		}

		[Browsable(true)]
		public TIWFont SelectedMenuItemFont
		{
			get
			{
				TIWFont _result = FSelectedMenuItemFont;
				return _result;
			}
			[param: In]
			set
			{
				SetSelectedMenuItemFont(value);
			}
		}

		[Browsable(true)]
		public TIWFont DisabledMenuItemFont
		{
			get
			{
				TIWFont _result = FDisabledMenuItemFont;
				return _result;
			}
			[param: In]
			set
			{
				SetDisabledMenuItemFont(value);
			}
		}

		[Browsable(true)]
		public TColor BGColor
		{
			get
			{
				TColor _result = FBGColor;
				return _result;
			}
			[param: In]
			set
			{
				SetBGColor(value);
			}
		}

		[Browsable(true)]
		public TColor ItemBGColor
		{
			get
			{
				TColor _result = FItemBGColor;
				return _result;
			}
			[param: In]
			set
			{
				SetItemBGColor(value);
			}
		}

		[Browsable(true)]
		public TColor SelectedItemBGColor
		{
			get
			{
				TColor _result = FSelectedItemBGColor;
				return _result;
			}
			[param: In]
			set
			{
				SetSelectedItemBGColor(value);
			}
		}

		[Browsable(true)]
		public TColor DisabledItemBGColor
		{
			get
			{
				TColor _result = FDisabledItemBGColor;
				return _result;
			}
			[param: In]
			set
			{
				SetDisabledItemBGColor(value);
			}
		}

		[Browsable(true)]
		public TColor BorderColor
		{
			get
			{
				TColor _result = FBorderColor;
				return _result;
			}
			[param: In]
			set
			{
				SetBorderColor(value);
			}
		}

		[Browsable(true)]
		public string Css
		{
			get
			{
				string _result = FCss;
				return _result;
			}
			set
			{
				FCss = value;
			}
		}

		[Browsable(true)]
		public string SelectedMenuCss
		{
			get
			{
				string _result = FSelectedMenuCss;
				return _result;
			}
			set
			{
				FSelectedMenuCss = value;
			}
		}

		[Browsable(true)]
		public string DisabledMenuCss
		{
			get
			{
				string _result = FDisabledMenuCss;
				return _result;
			}
			set
			{
				FDisabledMenuCss = value;
			}
		}

		[Browsable(true)]
		public TIWMenuOrientation Orientation
		{
			get
			{
				TIWMenuOrientation _result = FOrientation;
				return _result;
			}
			[param: In]
			set
			{
				SetOrientation(value);
			}
		}

		/// <summary>
		/// Each protected virtual persistence method forwards to TPersistentHelper. The explicit
		/// IPersistentVirtuals members call these virtuals, so subclass overrides are reached
		/// through the interface as well.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void IPersistentVirtuals.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void IPersistentVirtuals.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject _result = TPersistentHelper.GetOwner(this);
			return _result;
		}
		MarshalByRefObject IPersistentVirtuals.GetOwner()
		{
			MarshalByRefObject _result = GetOwner();
			return _result;
		}

		public virtual string GetNamePath()
		{
			string _result = TPersistentHelper.GetNamePath(this);
			return _result;
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify _result = TPersistentHelper.GetRootDesigner(this);
			return _result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClassReference))]
		public TClassReference ClassType()
		{
			TClassReference _result = TObjectHelper.ClassType(this);
			return _result;
		}

		/// <summary>
		/// The class-level methods take the meta class reference as Self and pass it to
		/// TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaTIWMenuStyle Self)
		{
			string _result = TObjectHelper.ClassName(Self);
			return _result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTIWMenuStyle Self, [In] string Name)
		{
			bool _result = TObjectHelper.ClassNameIs(Self, Name);
			return _result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClassReference))]
		public static TClassReference ClassParent(MetaTIWMenuStyle Self)
		{
			TClassReference _result = TObjectHelper.ClassParent(Self);
			return _result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTIWMenuStyle Self)
		{
			Type _result = TObjectHelper.ClassInfo(Self);
			return _result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTIWMenuStyle Self, TClassReference AClass)
		{
			bool _result = TObjectHelper.InheritsFrom(Self, AClass);
			return _result;
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaTIWMenuStyle Self, [In] string AName)
		{
			MemberInfo _result = TObjectHelper.MethodAddress(Self, AName);
			return _result;
		}

		[TMethod(4u)]
		public static string MethodName(MetaTIWMenuStyle Self, MemberInfo ACode)
		{
			string _result = TObjectHelper.MethodName(Self, ACode);
			return _result;
		}

		public object FieldAddress([In] string AName)
		{
			object _result = TObjectHelper.FieldAddress(this, AName);
			return _result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the initialization of the IWCompMenu unit before this class is first used.
		/// </summary>
		static TIWMenuStyle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompMenu).TypeHandle);
		}
	}

	[TUnitName("IWCompMenu")]
	public partial class TIWMainMenuStyle : TIWMenuStyle
	{

		[CLSCompliant(false),
		ComVisible(false)]
		public partial class MetaTIWMainMenuStyle : TIWMenuStyle.MetaTIWMenuStyle
		{
			public static MetaTIWMainMenuStyle Instance;
			static MetaTIWMainMenuStyle()
			{
				Instance = new MetaTIWMainMenuStyle();
				RuntimeHelpers.RunClassConstructor(typeof(TIWMainMenuStyle).TypeHandle);
			}

			public MetaTIWMainMenuStyle()
			{
				FInstanceTypeHandle = typeof(TIWMainMenuStyle).TypeHandle;
				// Records the base style's reference as the parent of this one. The base reference
				// sets no parent of its own.
				FClassParent = TIWMenuStyle.MetaTIWMenuStyle.Instance;
			}

			/// <summary>
			/// Overridden so that code holding only a MetaTIWMenuStyle gets a TIWMainMenuStyle when
			/// it is given this reference.
			/// </summary>
			public override object Create(TIWMenu AIWMenu)
			{
				return new TIWMainMenuStyle(AIWMenu);
			}
		}
		static TIWMainMenuStyle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompMenu).TypeHandle);
		}
		/// <summary>
		/// Adds nothing to the base style, so all defaults come from the constructor of
		/// TIWMenuStyle.
		/// </summary>
		public TIWMainMenuStyle(TIWMenu AIWMenu) : base(AIWMenu)
		{
		}
	}
}
