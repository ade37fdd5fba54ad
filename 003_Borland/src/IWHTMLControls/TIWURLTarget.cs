/*
 * Carries the options for opening a URL in a window: position, size, browser chrome flags and a
 * window name, all held as plain fields behind unchecked properties. One constructor applies
 * defaults and the other takes every value, and the nested class object mirrors both for factory
 * use. Persistence and object-identity members are forwarded to TPersistentHelper and
 * TObjectHelper, so the type behaves like a persistent object without inheriting one.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWHTMLControls
{
	[TUnitNameAttribute("IWHTMLControls")]
	public partial class TIWURLTarget : MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
	{
		protected internal bool FAddressBar;
		protected internal int FHeight;
		protected internal int FLeft;
		protected internal bool FMenu;
		protected internal bool FResizable;
		protected internal bool FScrollbars;
		protected internal bool FToolbar;
		protected internal int FTop;
		protected internal int FWidth;
		/// <summary>
		/// Left null by the default constructor.
		/// </summary>
		protected internal string FWindowName;

		[ComVisible(false)][CLSCompliant(false)]
		public partial class TIWURLTargetClass : Borland.Delphi.TClassReference {
			public static TIWURLTargetClass Instance;
			public TIWURLTargetClass() {
				FInstanceTypeHandle = typeof(TIWURLTarget).TypeHandle;
			}
			static TIWURLTargetClass() {
				Instance = new TIWURLTarget.TIWURLTargetClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWURLTarget).TypeHandle);
			}
			public virtual object Create()
			{
				object result = default(object);
				result = new TIWURLTarget();
				return result;
			}

			/// <summary>
			/// Mirrors the full constructor argument for argument. The order is AAddressBar,
			/// AHeight, ALeft, AMenu, AResizable, AScrollbars, AToolbar, ATop, AWidth, AWindowName,
			/// so callers must match it exactly.
			/// </summary>
			public virtual object Create(bool AAddressBar,int AHeight,int ALeft,bool AMenu,bool AResizable,bool AScrollbars,bool AToolbar,int ATop,int AWidth,string AWindowName)
			{
				object result = default(object);
				result = new TIWURLTarget(AAddressBar,AHeight,ALeft,AMenu,AResizable,AScrollbars,AToolbar,ATop,AWidth,AWindowName);
				return result;
			}
		}

		#region Exported Properties
		// AddressBar :Bool: Published property.
		[BrowsableAttribute(true)]
		public bool AddressBar
		{
			get { return FAddressBar; }
			// Setters store the value as given with no range or consistency check, so Width, for
			// example, may be negative.
			set { FAddressBar = value; }
		}

		// Height :Int32: Published property.
		[BrowsableAttribute(true)]
		public int Height
		{
			get { return FHeight; }
			set { FHeight = value; }
		}

		// Left :Int32: Published property.
		[BrowsableAttribute(true)]
		public int Left {
			get { return FLeft; }
			set { FLeft = value; }
		}

		// Menu :Bool: Published property.
		[BrowsableAttribute(true)]
		public bool Menu
		{
			get { return FMenu; }
			set { FMenu = value; }
		}

		// Resizable :Bool: Published property.
		[BrowsableAttribute(true)]
		public bool Resizable
		{
			get { return FResizable; }
			set { FResizable = value; }
		}

		// Scrollbars :Bool: Published property.
		[BrowsableAttribute(true)]
		public bool Scrollbars
		{
			get { return FScrollbars; }
			set { FScrollbars = value; }
		}

		// Toolbar :Bool: Published property.
		[BrowsableAttribute(true)]
		public bool Toolbar {
			get { return FToolbar; }
			set { FToolbar = value; }
		}

		// Top :Int32: Published property.
		[BrowsableAttribute(true)]
		public int Top {
			get { return FTop; }
			set { FTop = value; }
		}

		// Width :Int32: Published property.
		[BrowsableAttribute(true)]
		public int Width {
			get { return FWidth; }
			set { FWidth = value; }
		}

		// WindowName :String: Published property.
		[BrowsableAttribute(true)]
		public string WindowName {
			get { return FWindowName; }
			set { FWindowName = value; }
		}
		#endregion

		public TIWURLTarget()
		{
			// Registers the instance with the persistence helper before any property is set.
			TPersistentHelper.Create(this);
			// Default settings
			Left = -1;
			Top = -1;
			Width = -1;
			Height = -1;
			Resizable = true;
			Scrollbars = true;
			Menu = false;
			AddressBar = false;
		}

		public TIWURLTarget(bool AAddressBar, int AHeight, int ALeft, bool AMenu, bool AResizable, bool AScrollbars, bool AToolbar, int ATop, int AWidth, string AWindowName)
		{
			// Writes the fields directly, so none of the defaults above apply; every value,
			// including -1 or null, comes from the caller.
			TPersistentHelper.Create(this);
			FAddressBar = AAddressBar;
			FHeight = AHeight;
			FLeft = ALeft;
			FMenu = AMenu;
			FResizable = AResizable;
			FScrollbars = AScrollbars;
			FToolbar = AToolbar;
			FTop = ATop;
			FWidth = AWidth;
			FWindowName = AWindowName;
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		/// <summary>
		/// The explicit interface members forward to the protected virtual methods, so a subclass
		/// override is also reached through IPersistentVirtuals.
		/// </summary>
		void Borland.Vcl.IPersistentVirtuals.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void Borland.Vcl.IPersistentVirtuals.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
		{
			return this.GetOwner();
		}
		/// <summary>
		/// There is no type-specific copy here; assigning one TIWURLTarget to another is left
		/// entirely to the helper.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		public Borland.Delphi.TClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// These static members take the class object as Self in place of a class method and pass
		/// it on to TObjectHelper.
		/// </summary>
		public static string ClassName(TIWURLTargetClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(TIWURLTargetClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		public static Borland.Delphi.TClassReference ClassParent(TIWURLTargetClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		public static Type ClassInfo(TIWURLTargetClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(TIWURLTargetClass Self, Borland.Delphi.TClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static MemberInfo MethodAddress(TIWURLTargetClass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(TIWURLTargetClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Runs the unit's class constructor first, so unit-level initialization is done before
		/// this type is used.
		/// </summary>
		static TIWURLTarget()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWHTMLControls).TypeHandle);
		}
	}
}
