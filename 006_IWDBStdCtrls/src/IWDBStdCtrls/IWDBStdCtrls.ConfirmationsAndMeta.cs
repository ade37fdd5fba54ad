/*
 * Holds the confirmation texts of a database navigator and the class-reference objects for the
 * IntraWeb data-aware controls. TIWDBNavConfirmations keeps ten strings, one per navigator action.
 * It gets persistence and object behaviour by forwarding each call to TPersistentHelper or
 * TObjectHelper. Its class methods take the Meta class reference as Self. Every other type here
 * only declares a Meta that links to its parent's Instance through FClassParent, creates its own
 * Instance statically and builds its outer type in Create.
 */
namespace IWDBStdCtrls
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Reflection;
	using System.ComponentModel;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Resources;
	using Borland.Delphi;
	using Borland.Vcl;
	using intraweb;
	using intraweb.db;
	using IWBaseControl;
	using IWControl;
	using IWBaseHTML40Interfaces;
	using IWVCLComponent;
	using IWBaseInterfaces;
	using IWBaseServerController;
	using IWBaseHTMLControl;
	using IWBaseHTML40Control;
	using IWHTMLTag;
	using IWHTML40Tag;
	using IWHTMLControls;
	using IWHTML40Controls;
	using IWCompCheckbox;
	using IWCompListbox;
	using IWCompEdit;
	using IWCompLabel;
	using IWCompMemo;
	using IWCompText;
	using IWURL;
	using IWRenderContext;
	using IWInit;
	using IWTypes;
	using IWGlobal;
	using IWMimeTypes;
	using IWExtCtrls;
	using Db;
	using DBCtrls;
	using IWResourceStrings.Units;
	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBNavConfirmations : MarshalByRefObject, Borland.Vcl.IVisualPersistentVirtuals
	{
		/// <summary>
		/// With ADesignMode true, only Delete, Post and Cancel get default messages from the
		/// resource strings; the other seven texts stay at their field defaults. With false, all
		/// ten are left unset.
		/// </summary>
		public TIWDBNavConfirmations([In] bool ADesignMode) : base()
		{
			// Runs before any property is assigned, so the persistent helper state exists when the
			// object is first used.
			TPersistentHelper.Create(this);
			if (ADesignMode) {
				Delete = IWResourceStrings.Units.IWResourceStrings.RSDeleteMessage;
				Post = IWResourceStrings.Units.IWResourceStrings.RSUpdateMessage;
				Cancel = IWResourceStrings.Units.IWResourceStrings.RSCancelMessage;
			}
		}
		
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : Borland.Delphi.TClassReference
		{
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBNavConfirmations).TypeHandle;
			}
			
			static Meta()
			{
				Instance = new TIWDBNavConfirmations.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBNavConfirmations).TypeHandle);
			}
			
			/// <summary>
			/// Mirrors the design-mode constructor, so a caller holding only the class reference
			/// can still choose whether default messages are filled in.
			/// </summary>
			public virtual object Create([In] bool ADesignMode)
			{
				object result = new TIWDBNavConfirmations(ADesignMode);
				return result;
			}
			
			/// <summary>
			/// Passes the ten texts in the order First, Prior, Next, Last, Edit, Insert, Delete,
			/// Post, Cancel, Refresh; swapping two arguments swaps which action shows which
			/// message.
			/// </summary>
			public virtual object Create(string AFirst, string APrior, string ANext, string ALast, string AEdit, string AInsert, string ADelete, string APost, string ACancel, string ARefresh)
			{
				object result = new TIWDBNavConfirmations(AFirst, APrior, ANext, ALast, AEdit, AInsert, ADelete, APost, ACancel, ARefresh);
				return result;
			}
			
			/// <summary>
			/// Builds an instance with every text unset, like the design-mode constructor called
			/// with false.
			/// </summary>
			public virtual object Create()
			{
				object result = new TIWDBNavConfirmations();
				return result;
			}
		}
		
		/// <summary>
		/// Each argument is stored as given, null or empty included, bypassing the property
		/// setters. For example, passing null for ADelete and "Sure?" for APost leaves Delete null
		/// and Post "Sure?".
		/// </summary>
		public TIWDBNavConfirmations(string AFirst, string APrior, string ANext, string ALast, string AEdit, string AInsert, string ADelete, string APost, string ACancel, string ARefresh) : base()
		{
			TPersistentHelper.Create(this);
			FFirst = AFirst;
			FPrior = APrior;
			FNext = ANext;
			FLast = ALast;
			FEdit = AEdit;
			FInsert = AInsert;
			FDelete = ADelete;
			FPost = APost;
			FCancel = ACancel;
			FRefresh = ARefresh;
		}
		
		/// <summary>
		/// Sets up the persistent helper and nothing else; callers fill the texts through the
		/// properties afterwards.
		/// </summary>
		public TIWDBNavConfirmations() : base()
		{
			TPersistentHelper.Create(this);
		}
		
		/// <summary>
		/// Copying from Source is left entirely to TPersistentHelper.Assign.
		/// </summary>
		public virtual void Assign([In] System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		/// <summary>
		/// The name path comes from TPersistentHelper, so the object reports the same path any VCL
		/// persistent would.
		/// </summary>
		public virtual string GetNamePath()
		{
			string result = null;
			result = TPersistentHelper.GetNamePath(this);
			return result;
		}
		
		/// <summary>
		/// The root designer comes from TPersistentHelper's lookup; TIWDBNavConfirmations adds
		/// nothing.
		/// </summary>
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			Borland.Vcl.IDesignerNotify result = null;
			result = TPersistentHelper.GetRootDesigner(this);
			return result;
		}
		
		/// <summary>
		/// Protected virtual hook called through the explicit interface member below, so a subclass
		/// override changes what IVisualPersistentVirtuals callers get.
		/// </summary>
		protected internal virtual void AssignTo([In] System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		/// <summary>
		/// Returns the runtime class reference from TObjectHelper, which for a subclass instance is
		/// the subclass's class reference.
		/// </summary>
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
		public Borland.Delphi.TClassReference ClassType()
		{
			Borland.Delphi.TClassReference result = null;
			result = TObjectHelper.ClassType(this);
			return result;
		}
		
		/// <summary>
		/// The explicit interface member forwards to the virtual method rather than the helper, so
		/// overrides are honoured when called through the interface.
		/// </summary>
		void Borland.Vcl.IVisualPersistentVirtuals.AssignTo([In] System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		/// <summary>
		/// Streaming of extra properties is handled by TPersistentHelper; a subclass can override
		/// this to define its own.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		/// <summary>
		/// Forwards the interface call to the virtual DefineProperties, so an override takes
		/// effect.
		/// </summary>
		void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		/// <summary>
		/// The owner comes from TPersistentHelper; this object keeps no owner field of its own.
		/// </summary>
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject result = null;
			result = TPersistentHelper.GetOwner(this);
			return result;
		}
		
		/// <summary>
		/// Routes the interface call through the virtual GetOwner, keeping one override point.
		/// </summary>
		System.MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner()
		{
			System.MarshalByRefObject result = null;
			result = this.GetOwner();
			return result;
		}
		
		/// <summary>
		/// A class method: it takes the Meta class reference as Self instead of an instance, so it
		/// can be called without creating confirmations.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(TIWDBNavConfirmations.Meta Self)
		{
			string result = null;
			result = TObjectHelper.ClassName(Self);
			return result;
		}
		
		/// <summary>
		/// The name comparison is done by TObjectHelper.ClassNameIs against the class reference
		/// passed as Self.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(TIWDBNavConfirmations.Meta Self, [In] string Name)
		{
			bool result = false;
			result = TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}
		
		/// <summary>
		/// Returns the parent class reference from TObjectHelper for the class reference in Self.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
		public static Borland.Delphi.TClassReference ClassParent(TIWDBNavConfirmations.Meta Self)
		{
			Borland.Delphi.TClassReference result = null;
			result = TObjectHelper.ClassParent(Self);
			return result;
		}
		
		/// <summary>
		/// Returns the System.Type for the class reference in Self, as TObjectHelper finds it.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(TIWDBNavConfirmations.Meta Self)
		{
			System.Type result = null;
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		/// <summary>
		/// Answers from the class reference Self whether that class is AClass or descends from it,
		/// with no instance needed.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(TIWDBNavConfirmations.Meta Self, Borland.Delphi.TClassReference AClass)
		{
			bool result = false;
			result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}
		
		/// <summary>
		/// Looks up a method by name on the class reference Self and returns its reflection
		/// MemberInfo.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static MemberInfo MethodAddress(TIWDBNavConfirmations.Meta Self, [In] string AName)
		{
			MemberInfo result = default(MemberInfo);
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		
		/// <summary>
		/// Gives the method name for the MemberInfo in ACode, the reverse of MethodAddress.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(TIWDBNavConfirmations.Meta Self, MemberInfo ACode)
		{
			string result = null;
			result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		
		/// <summary>
		/// Unlike the class methods above, this works on the instance: it finds a field of this
		/// object by name.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			object result = null;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		
		/// <summary>
		/// Release is handed to TObjectHelper.Free; the class itself frees nothing.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// Message is passed by reference so the handler TObjectHelper finds can change it for the
		/// caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// The ten browsable text properties below each read and write their F field directly, with
		/// no default and no change notification.
		/// </summary>
		[BrowsableAttribute(true)]
		public string First
		{
			get
			{
				string result = null;
				result = FFirst;
				return result;
			}
			set
			{
				FFirst = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string Prior
		{
			get
			{
				string result = null;
				result = FPrior;
				return result;
			}
			set
			{
				FPrior = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string Next
		{
			get
			{
				string result = null;
				result = FNext;
				return result;
			}
			set
			{
				FNext = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string Last
		{
			get
			{
				string result = null;
				result = FLast;
				return result;
			}
			set
			{
				FLast = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string Edit
		{
			get
			{
				string result = null;
				result = FEdit;
				return result;
			}
			set
			{
				FEdit = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string Insert
		{
			get
			{
				string result = null;
				result = FInsert;
				return result;
			}
			set
			{
				FInsert = value;
			}
		}
		
		/// <summary>
		/// The design-mode constructor sets this property to the resource-string delete message.
		/// </summary>
		[BrowsableAttribute(true)]
		public string Delete
		{
			get
			{
				string result = null;
				result = FDelete;
				return result;
			}
			set
			{
				FDelete = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string Post
		{
			get
			{
				string result = null;
				result = FPost;
				return result;
			}
			set
			{
				FPost = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string Cancel
		{
			get
			{
				string result = null;
				result = FCancel;
				return result;
			}
			set
			{
				FCancel = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string Refresh
		{
			get
			{
				string result = null;
				result = FRefresh;
				return result;
			}
			set
			{
				FRefresh = value;
			}
		}
		
		/// <summary>
		/// Before TIWDBNavConfirmations is used, the static constructor of the
		/// IWDBStdCtrls.Units.IWDBStdCtrls type is run, bringing up that unit's static state.
		/// </summary>
		static TIWDBNavConfirmations()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBNavigator : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWControl.TIWCustomControl.__n15416377395bd7a723a26bad
		{
			/// <summary>
			/// The navigator's parent class reference is the TIWCustomControl one named
			/// __n15416377395bd7a723a26bad.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBNavigator).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.__n15416377395bd7a723a26bad.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBNavigator.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBNavigator).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBNavigator(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDataLink : Borland.Vcl.TDataLink
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : Borland.Vcl.TDataLink.MetaTDataLink
		{
			/// <summary>
			/// The parent is the VCL TDataLink class reference, so TIWDataLink and the data links
			/// derived from it, such as TIWImageDataLink, chain up to it.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDataLink).TypeHandle;
				FClassParent = Borland.Vcl.TDataLink.MetaTDataLink.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDataLink.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDataLink).TypeHandle);
			}
			
			/// <summary>
			/// Creates a data link for AControl. This is the AControl overload of Create that
			/// derived data-link Metas override.
			/// </summary>
			public override object Create(IWBaseControl.TIWBaseControl AControl)
			{
				object result = new TIWDataLink(AControl);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBCheckBox : IWCompCheckbox.TIWCustomCheckBox
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompCheckbox.TIWCustomCheckBox.__n5081ddddbbe418eeab78a8c2
		{
			/// <summary>
			/// The check box's class reference links to the TIWCustomCheckBox one named
			/// __n5081ddddbbe418eeab78a8c2.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBCheckBox).TypeHandle;
				FClassParent = IWCompCheckbox.TIWCustomCheckBox.__n5081ddddbbe418eeab78a8c2.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBCheckBox.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBCheckBox).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBCheckBox(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBComboBox : IWCompListbox.TIWCustomComboBox
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompListbox.TIWCustomComboBox.__n6fea3f28ab44524c6c13a6fd
		{
			/// <summary>
			/// Shares the TIWCustomComboBox parent __n6fea3f28ab44524c6c13a6fd with
			/// TIWDBLookupComboBox; neither Meta derives from the other.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBComboBox).TypeHandle;
				FClassParent = IWCompListbox.TIWCustomComboBox.__n6fea3f28ab44524c6c13a6fd.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBComboBox.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBComboBox).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBComboBox(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBEdit : IWCompEdit.TIWCustomEdit
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompEdit.TIWCustomEdit.__n49fe474444a5ecc7d34e0ff7
		{
			/// <summary>
			/// The parent is the TIWCustomEdit class reference named __n49fe474444a5ecc7d34e0ff7.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBEdit).TypeHandle;
				FClassParent = IWCompEdit.TIWCustomEdit.__n49fe474444a5ecc7d34e0ff7.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBEdit.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBEdit).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBEdit(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBFile : IWCompEdit.TIWFile
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompEdit.TIWFile.__n3ef372a9ecd8be8e4c40ab55
		{
			/// <summary>
			/// The parent is the TIWFile class reference named __n3ef372a9ecd8be8e4c40ab55.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBFile).TypeHandle;
				FClassParent = IWCompEdit.TIWFile.__n3ef372a9ecd8be8e4c40ab55.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBFile.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBFile).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBFile(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBLabel : IWCompLabel.TIWCustomLabel
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompLabel.TIWCustomLabel.__nafc68ce755af90b7c83a36fb
		{
			/// <summary>
			/// Uses the same TIWCustomLabel parent, __nafc68ce755af90b7c83a36fb, as
			/// TIWCustomCSLabel.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBLabel).TypeHandle;
				FClassParent = IWCompLabel.TIWCustomLabel.__nafc68ce755af90b7c83a36fb.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBLabel.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBLabel).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBLabel(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBListbox : IWCompListbox.TIWCustomListbox
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompListbox.TIWCustomListbox.__naacd65b3a14e4edcb4043891
		{
			/// <summary>
			/// Shares the TIWCustomListbox parent __naacd65b3a14e4edcb4043891 with
			/// TIWDBLookupListBox.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBListbox).TypeHandle;
				FClassParent = IWCompListbox.TIWCustomListbox.__naacd65b3a14e4edcb4043891.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBListbox.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBListbox).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBListbox(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBLookupComboBox : IWCompListbox.TIWCustomComboBox
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompListbox.TIWCustomComboBox.__n6fea3f28ab44524c6c13a6fd
		{
			/// <summary>
			/// Sits beside TIWDBComboBox under the same combo box class reference, not below it.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBLookupComboBox).TypeHandle;
				FClassParent = IWCompListbox.TIWCustomComboBox.__n6fea3f28ab44524c6c13a6fd.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBLookupComboBox.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBLookupComboBox).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBLookupComboBox(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBLookupListBox : IWCompListbox.TIWCustomListbox
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompListbox.TIWCustomListbox.__naacd65b3a14e4edcb4043891
		{
			/// <summary>
			/// Sits beside TIWDBListbox under the same list box class reference.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBLookupListBox).TypeHandle;
				FClassParent = IWCompListbox.TIWCustomListbox.__naacd65b3a14e4edcb4043891.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBLookupListBox.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBLookupListBox).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBLookupListBox(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBMemo : IWCompMemo.TIWCustomMemo
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompMemo.TIWCustomMemo.__ne75342c1bc0a0315769cbb22
		{
			/// <summary>
			/// The parent is the TIWCustomMemo class reference named __ne75342c1bc0a0315769cbb22.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBMemo).TypeHandle;
				FClassParent = IWCompMemo.TIWCustomMemo.__ne75342c1bc0a0315769cbb22.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBMemo.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBMemo).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBMemo(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBText : IWCompText.TIWCustomText
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompText.TIWCustomText.__n87d0d6b5b6cdc6dccb333dbc
		{
			/// <summary>
			/// The parent is the TIWCustomText class reference named __n87d0d6b5b6cdc6dccb333dbc.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBText).TypeHandle;
				FClassParent = IWCompText.TIWCustomText.__n87d0d6b5b6cdc6dccb333dbc.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBText.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBText).TypeHandle);
			}
			
			/// <summary>
			/// Builds a TIWDBText owned by AOwner, the last of the data-aware controls that can be
			/// created through a class reference.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBText(AOwner);
				return result;
			}
		}
	}
}
