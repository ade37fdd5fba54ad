/*
 * Keeps twenty TIWFileReference objects, an enabled and a disabled one for each of ten action
 * names (Cancel, Delete, Edit, First, Insert, Last, Next, Post, Prior, Refresh), and exposes them
 * as designer-visible properties. The two constructors that take arguments create every reference
 * up front. All later writes go through the SetX methods, which call Assign on the held object
 * instead of replacing it, so the instance keeps the same twenty objects until Dispose frees them.
 * The persistence and class-query methods only forward to TPersistentHelper and TObjectHelper. The
 * nested MetaTIWDBNavImages class reference builds instances through the same three constructors.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWDBStdCtrls.Units;
using IWFileReference;
namespace IWDBStdCtrls
{
[TUnitNameAttribute("IWDBStdCtrls")]
public partial class TIWDBNavImages : MarshalByRefObject, IDisposable, Borland.Vcl.IPersistentVirtuals
{
	//Methods
	//Delphi-converted property access methods.
	protected internal void SetCancel([In] TIWFileReference Value)
	{ FCancel.Assign(Value); }
	/// <summary>
	/// Each SetX method, these and the ones around them, hands Value to the Assign of the object
	/// already held in its field. The field reference itself never changes, so this instance never
	/// stores the caller's object and Dispose never frees it. The held object must already exist,
	/// which the two argument-taking constructors ensure.
	/// </summary>
	protected internal void SetDelete([In] TIWFileReference Value)
	{ FDelete.Assign(Value); }
	protected internal void SetEdit([In] TIWFileReference Value)
	{ FEdit.Assign(Value); }
	protected internal void SetFirst([In] TIWFileReference Value)
	{ FFirst.Assign(Value); }
	protected internal void SetInsert([In] TIWFileReference Value)
	{ FInsert.Assign(Value); }
	protected internal void SetLast([In] TIWFileReference Value)
	{ FLast.Assign(Value); }
	protected internal void SetNext([In] TIWFileReference Value)
	{ FNext.Assign(Value); }
	protected internal void SetPost([In] TIWFileReference Value)
	{ FPost.Assign(Value); }
	protected internal void SetPrior([In] TIWFileReference Value)
	{ FPrior.Assign(Value); }
	protected internal void SetRefresh([In] TIWFileReference Value)
	{ FRefresh.Assign(Value); }
	/// <summary>
	/// The _Disabled setters follow the same rule, writing into the second object of each pair.
	/// </summary>
	protected internal void SetCancel_Disabled([In] TIWFileReference Value)
	{ FCancel_Disabled.Assign(Value); }
	protected internal void SetDelete_Disabled([In] TIWFileReference Value)
	{ FDelete_Disabled.Assign(Value); }
	protected internal void SetEdit_Disabled([In] TIWFileReference Value)
	{ FEdit_Disabled.Assign(Value); }
	protected internal void SetFirst_Disabled([In] TIWFileReference Value)
	{ FFirst_Disabled.Assign(Value); }
	protected internal void SetInsert_Disabled([In] TIWFileReference Value)
	{ FInsert_Disabled.Assign(Value); }
	protected internal void SetLast_Disabled([In] TIWFileReference Value)
	{ FLast_Disabled.Assign(Value); }
	protected internal void SetNext_Disabled([In] TIWFileReference Value)
	{ FNext_Disabled.Assign(Value); }
	protected internal void SetPost_Disabled([In] TIWFileReference Value)
	{ FPost_Disabled.Assign(Value); }
	protected internal void SetPrior_Disabled([In] TIWFileReference Value)
	{ FPrior_Disabled.Assign(Value); }
	protected internal void SetRefresh_Disabled([In] TIWFileReference Value)
	{ FRefresh_Disabled.Assign(Value); }
	//Constructors
	public TIWDBNavImages([In] TIWDBNavigator AParenDBNav) : base()
	{
		// Calls TPersistentHelper.Create on this instance before any field is set; the same helper
		// receives every persistence call forwarded further down.
		TPersistentHelper.Create(this);
		// Only this constructor assigns the parent navigator; the other two never touch
		// FParentDBNavigator.
		FParentDBNavigator = AParenDBNav;
		// All twenty references are created here, so until Dispose the getters return these
		// objects and each SetX has an object to Assign into.
		FDelete = new TIWFileReference();
		FPost = new TIWFileReference();
		FCancel = new TIWFileReference();
		FFirst = new TIWFileReference();
		FNext = new TIWFileReference();
		FInsert = new TIWFileReference();
		FEdit = new TIWFileReference();
		FRefresh = new TIWFileReference();
		FLast = new TIWFileReference();
		FPrior = new TIWFileReference();
		// The disabled set mirrors the enabled set above, one fresh object per action name.
		FDelete_Disabled = new TIWFileReference();
		FPost_Disabled = new TIWFileReference();
		FCancel_Disabled = new TIWFileReference();
		FFirst_Disabled = new TIWFileReference();
		FNext_Disabled = new TIWFileReference();
		FInsert_Disabled = new TIWFileReference();
		FEdit_Disabled = new TIWFileReference();
		FRefresh_Disabled = new TIWFileReference();
		FLast_Disabled = new TIWFileReference();
		FPrior_Disabled = new TIWFileReference();
	}
	
	/// <summary>
	/// Builds an instance from twenty existing references without keeping any of them: fresh
	/// objects are created first, and each argument is then passed to the matching object's Assign.
	/// Parameters run alphabetically by action name, first the enabled set and then the disabled
	/// set, which is not the order the fields are filled in.
	/// </summary>
	public TIWDBNavImages(TIWFileReference ACancel, TIWFileReference ADelete, TIWFileReference AEdit, TIWFileReference AFirst, TIWFileReference AInsert, TIWFileReference ALast, TIWFileReference ANext, TIWFileReference APost, TIWFileReference APrior, TIWFileReference ARefresh, TIWFileReference ACancelDisabled, TIWFileReference ADeleteDisabled, TIWFileReference AEditDisabled, TIWFileReference AFirstDisabled, TIWFileReference AInsertDisabled, TIWFileReference ALastDisabled, TIWFileReference ANextDisabled, TIWFileReference APostDisabled, TIWFileReference APriorDisabled, TIWFileReference ARefreshDisabled) : base()
	{
		TPersistentHelper.Create(this);
		FDelete = new TIWFileReference();
		FPost = new TIWFileReference();
		FCancel = new TIWFileReference();
		FFirst = new TIWFileReference();
		FNext = new TIWFileReference();
		FInsert = new TIWFileReference();
		FEdit = new TIWFileReference();
		FRefresh = new TIWFileReference();
		FLast = new TIWFileReference();
		FPrior = new TIWFileReference();
		FDelete_Disabled = new TIWFileReference();
		FPost_Disabled = new TIWFileReference();
		FCancel_Disabled = new TIWFileReference();
		FFirst_Disabled = new TIWFileReference();
		FNext_Disabled = new TIWFileReference();
		FInsert_Disabled = new TIWFileReference();
		FEdit_Disabled = new TIWFileReference();
		FRefresh_Disabled = new TIWFileReference();
		FLast_Disabled = new TIWFileReference();
		FPrior_Disabled = new TIWFileReference();
		// Assign starts only after all twenty objects exist, since calling it on a field before
		// its new would hit a null reference.
		FDelete.Assign(ADelete);
		FPost.Assign(APost);
		FCancel.Assign(ACancel);
		FFirst.Assign(AFirst);
		FNext.Assign(ANext);
		FInsert.Assign(AInsert);
		FEdit.Assign(AEdit);
		FRefresh.Assign(ARefresh);
		FLast.Assign(ALast);
		FPrior.Assign(APrior);
		FDelete_Disabled.Assign(ADeleteDisabled);
		FPost_Disabled.Assign(APostDisabled);
		FCancel_Disabled.Assign(ACancelDisabled);
		FFirst_Disabled.Assign(AFirstDisabled);
		FNext_Disabled.Assign(ANextDisabled);
		FInsert_Disabled.Assign(AInsertDisabled);
		FEdit_Disabled.Assign(AEditDisabled);
		FRefresh_Disabled.Assign(ARefreshDisabled);
		FLast_Disabled.Assign(ALastDisabled);
		FPrior_Disabled.Assign(APriorDisabled);
	}
	
	/// <summary>
	/// Creates none of the twenty references itself and never sets FParentDBNavigator, unlike the
	/// other two constructors.
	/// </summary>
	public TIWDBNavImages() : base()
	{
		TPersistentHelper.Create(this);
	}
	
	/// <summary>
	/// Forces the class constructor of IWDBStdCtrls.Units.IWDBStdCtrls to run before this type is
	/// first used, so that class's static state exists by then.
	/// </summary>
	static TIWDBNavImages()
	{ RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle); }
	//Destructors
	public virtual void Dispose()
	{
		// Disposed_ makes repeated calls do nothing; it is set only after all twenty references
		// are freed.
		if (!Disposed_)
		{
			// FreeAndNil takes a ref object, and a TIWFileReference field cannot be passed that
			// way. Each field is therefore copied into this local, freed through it, and written
			// back with as; because FreeAndNil leaves the local nil, the field ends up null.
			object Obj;
			Obj = FDelete; SysUtils.FreeAndNil(ref Obj); FDelete = Obj as TIWFileReference;
			Obj = FPost; SysUtils.FreeAndNil(ref Obj); FPost = Obj as TIWFileReference;
			Obj = FCancel; SysUtils.FreeAndNil(ref Obj); FCancel = Obj as TIWFileReference;
			Obj = FFirst; SysUtils.FreeAndNil(ref Obj); FFirst = Obj as TIWFileReference;
			Obj = FNext; SysUtils.FreeAndNil(ref Obj); FNext = Obj as TIWFileReference;
			Obj = FInsert; SysUtils.FreeAndNil(ref Obj); FInsert = Obj as TIWFileReference;
			Obj = FEdit; SysUtils.FreeAndNil(ref Obj); FEdit = Obj as TIWFileReference;
			Obj = FRefresh; SysUtils.FreeAndNil(ref Obj); FRefresh = Obj as TIWFileReference;
			Obj = FLast; SysUtils.FreeAndNil(ref Obj); FLast = Obj as TIWFileReference;
			Obj = FPrior; SysUtils.FreeAndNil(ref Obj); FPrior = Obj as TIWFileReference;
			// Disabled references are released the same way, after the enabled ones.
			Obj = FDelete_Disabled; SysUtils.FreeAndNil(ref Obj); FDelete_Disabled = Obj as TIWFileReference;
			Obj = FPost_Disabled; SysUtils.FreeAndNil(ref Obj); FPost_Disabled = Obj as TIWFileReference;
			Obj = FCancel_Disabled; SysUtils.FreeAndNil(ref Obj); FCancel_Disabled = Obj as TIWFileReference;
			Obj = FFirst_Disabled; SysUtils.FreeAndNil(ref Obj); FFirst_Disabled = Obj as TIWFileReference;
			Obj = FNext_Disabled; SysUtils.FreeAndNil(ref Obj); FNext_Disabled = Obj as TIWFileReference;
			Obj = FInsert_Disabled; SysUtils.FreeAndNil(ref Obj); FInsert_Disabled = Obj as TIWFileReference;
			Obj = FEdit_Disabled; SysUtils.FreeAndNil(ref Obj); FEdit_Disabled = Obj as TIWFileReference;
			Obj = FRefresh_Disabled; SysUtils.FreeAndNil(ref Obj); FRefresh_Disabled = Obj as TIWFileReference;
			Obj = FLast_Disabled; SysUtils.FreeAndNil(ref Obj); FLast_Disabled = Obj as TIWFileReference;
			Obj = FPrior_Disabled; SysUtils.FreeAndNil(ref Obj); FPrior_Disabled = Obj as TIWFileReference;
			// Marks the instance as disposed so a second Dispose skips the frees.
			Disposed_ = true;
		}
	}
	//Properties
	[Browsable(true)]
	public TIWFileReference First_Enabled{ get { return FFirst; } [param: In] set { SetFirst(value); } }
	
	/// <summary>
	/// Every property here is Browsable(true), so it shows in designer property grids. Each getter
	/// returns the held object itself. Each setter goes through the matching SetX, so assigning a
	/// property passes the value to the existing object's Assign rather than swapping the
	/// reference.
	/// </summary>
	[Browsable(true)]
	public TIWFileReference First_Disabled{ get { return FFirst_Disabled; } [param: In] set { SetFirst_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Prior_Enabled{ get { return FPrior; } [param: In] set { SetPrior(value); } }
	
	[Browsable(true)]
	public TIWFileReference Prior_Disabled{ get { return FPrior_Disabled; } [param: In] set { SetPrior_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Next_Enabled{ get { return FNext; } [param: In] set { SetNext(value); } }
	
	[Browsable(true)]
	public TIWFileReference Next_Disabled{ get { return FNext_Disabled; } [param: In] set { SetNext_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Last_Enabled{ get { return FLast; } [param: In] set { SetLast(value); } }
	
	[Browsable(true)]
	public TIWFileReference Last_Disabled{ get { return FLast_Disabled; } [param: In] set { SetLast_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Edit_Enabled{ get { return FEdit; } [param: In] set { SetEdit(value); } }
	
	[Browsable(true)]
	public TIWFileReference Edit_Disabled{ get { return FEdit_Disabled; } [param: In] set { SetEdit_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Insert_Enabled{ get { return FInsert; } [param: In] set { SetInsert(value); } }
	
	[Browsable(true)]
	public TIWFileReference Insert_Disabled{ get { return FInsert_Disabled; } [param: In] set { SetInsert_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Delete_Enabled{ get { return FDelete; } [param: In] set { SetDelete(value); } }
	
	[Browsable(true)]
	public TIWFileReference Delete_Disabled{ get { return FDelete_Disabled; } [param: In] set { SetDelete_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Post_Enabled{ get { return FPost; } [param: In] set { SetPost(value); } }
	
	[Browsable(true)]
	public TIWFileReference Post_Disabled{ get { return FPost_Disabled; } [param: In] set { SetPost_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Cancel_Enabled{ get { return FCancel; } [param: In] set { SetCancel(value); } }
	
	[Browsable(true)]
	public TIWFileReference Cancel_Disabled{ get { return FCancel_Disabled; } [param: In] set { SetCancel_Disabled(value); } }
	
	[Browsable(true)]
	public TIWFileReference Refresh_Enabled{ get { return FRefresh; } [param: In] set { SetRefresh(value); } }
	
	[Browsable(true)]
	public TIWFileReference Refresh_Disabled{ get { return FRefresh_Disabled; } [param: In] set { SetRefresh_Disabled(value); } }
	
	//Methods
	protected internal virtual void AssignTo(MarshalByRefObject Dest)
	{ TPersistentHelper.AssignTo(this, Dest); }
	#region IPersistentVirtuals
	/// <summary>
	/// The explicit IPersistentVirtuals members only forward to the protected virtual methods, so a
	/// subclass override is still reached when the caller holds the interface.
	/// </summary>
	void Borland.Vcl.IPersistentVirtuals.AssignTo(MarshalByRefObject Dest)
	{ AssignTo(Dest); }
	#endregion
	/// <summary>
	/// DefineProperties, GetOwner, Assign, GetNamePath and GetRootDesigner each hand this instance
	/// to TPersistentHelper and return its result unchanged.
	/// </summary>
	protected internal virtual void DefineProperties(TFiler Filer)
	{ TPersistentHelper.DefineProperties(this, Filer); }
	#region IPersistentVirtuals
	void Borland.Vcl.IPersistentVirtuals.DefineProperties(TFiler Filer)
	{ DefineProperties(Filer); }
	#endregion
	protected internal virtual MarshalByRefObject GetOwner()
	{ return TPersistentHelper.GetOwner(this); }
	#region IPersistentVirtuals
	MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
	{ return GetOwner(); }
	#endregion
	/// <summary>
	/// This whole-object Assign goes through TPersistentHelper and is separate from the per-field
	/// TIWFileReference.Assign calls the setters make.
	/// </summary>
	public virtual void Assign(MarshalByRefObject Source)
	{ TPersistentHelper.Assign(this, Source); }
	public virtual string GetNamePath()
	{ return TPersistentHelper.GetNamePath(this); }
	public virtual IDesignerNotify GetRootDesigner()
	{ return TPersistentHelper.GetRootDesigner(this); }
	/// <summary>
	/// Free, ClassType, FieldAddress and Dispatch likewise forward this instance to TObjectHelper.
	/// </summary>
	public void Free()
	{ TObjectHelper.Free(this); }
	[return: TAliasTypeAttribute(typeof(TClassReference))]
	public TClassReference ClassType()
	{ return TObjectHelper.ClassType(this); }
	/// <summary>
	/// The static class-query methods take the MetaTIWDBNavImages class reference as Self and cast
	/// it to TClassReference, the type TObjectHelper expects; MetaTIWDBNavImages.Instance is the
	/// value to pass for this class.
	/// </summary>
	[TMethodAttribute(4u)]
	public static string ClassName(TIWDBNavImages.MetaTIWDBNavImages Self)
	{ return TObjectHelper.ClassName((TClassReference)Self); }
	[TMethodAttribute(4u)]
	public static bool ClassNameIs(TIWDBNavImages.MetaTIWDBNavImages Self, [In] string Name)
	{ return TObjectHelper.ClassNameIs((TClassReference)Self, Name); }
	[TMethodAttribute(4u)]
	[return: TAliasTypeAttribute(typeof(TClassReference))]
	public static TClassReference ClassParent(TIWDBNavImages.MetaTIWDBNavImages Self)
	{ return TObjectHelper.ClassParent((TClassReference)Self); }
	[TMethodAttribute(4u)]
	public static Type ClassInfo(TIWDBNavImages.MetaTIWDBNavImages Self)
	{ return TObjectHelper.ClassInfo((TClassReference)Self); }
	[TMethodAttribute(4u)]
	public static bool InheritsFrom(TIWDBNavImages.MetaTIWDBNavImages Self, TClassReference AClass)
	{ return TObjectHelper.InheritsFrom((TClassReference)Self, AClass); }
	[TMethodAttribute(4u)]
	public static MemberInfo MethodAddress(TIWDBNavImages.MetaTIWDBNavImages Self, [In] string AName)
	{ return TObjectHelper.MethodAddress((TClassReference)Self, AName); }
	[TMethodAttribute(4u)]
	public static string MethodName(TIWDBNavImages.MetaTIWDBNavImages Self, MemberInfo ACode)
	{ return TObjectHelper.MethodName((TClassReference)Self, ACode); }
	public object FieldAddress([In] string AName)
	{ return TObjectHelper.FieldAddress(this, AName); }
	public void Dispatch(ref object Message)
	{ TObjectHelper.Dispatch(this, ref Message); }
	//Class Types
	[ComVisible(false), CLSCompliant(false)]
	public class MetaTIWDBNavImages : TClassReference //TIWDBNavImages
	{
	
		/// <summary>
		/// Each Create overload returns a new instance through the matching constructor, typed as
		/// object, so callers working from the class reference must cast the result.
		/// </summary>
		public virtual object Create([In] TIWDBNavigator AParenDBNav)
		{
			return new TIWDBNavImages(AParenDBNav);
		}
		
		/// <summary>
		/// Arguments pass through in the same order the constructor declares them.
		/// </summary>
		public virtual object Create(TIWFileReference ACancel, TIWFileReference ADelete, TIWFileReference AEdit, TIWFileReference AFirst, TIWFileReference AInsert, TIWFileReference ALast, TIWFileReference ANext, TIWFileReference APost, TIWFileReference APrior, TIWFileReference ARefresh, TIWFileReference ACancelDisabled, TIWFileReference ADeleteDisabled, TIWFileReference AEditDisabled, TIWFileReference AFirstDisabled, TIWFileReference AInsertDisabled, TIWFileReference ALastDisabled, TIWFileReference ANextDisabled, TIWFileReference APostDisabled, TIWFileReference APriorDisabled, TIWFileReference ARefreshDisabled)
		{
			return new TIWDBNavImages(ACancel, ADelete, AEdit, AFirst, AInsert, ALast, ANext, APost, APrior, ARefresh, ACancelDisabled, ADeleteDisabled, AEditDisabled, AFirstDisabled, AInsertDisabled, ALastDisabled, ANextDisabled, APostDisabled, APriorDisabled, ARefreshDisabled);
		}
		
		/// <summary>
		/// Uses the parameterless constructor, which creates none of the twenty references itself.
		/// </summary>
		public virtual object Create()
		{
			return new TIWDBNavImages();
		}
		
		/// <summary>
		/// Records the runtime type handle of TIWDBNavImages in FInstanceTypeHandle, tying this
		/// class reference to the type it describes.
		/// </summary>
		public MetaTIWDBNavImages(): base()
		{ FInstanceTypeHandle = typeof(IWDBStdCtrls.TIWDBNavImages).TypeHandle; }
		/// <summary>
		/// Shared class reference, created once by the static constructor below.
		/// </summary>
		public static MetaTIWDBNavImages Instance;
		/// <summary>
		/// Creates Instance, then forces the class constructor of TIWDBNavImages to run, which in
		/// turn runs the unit class constructor.
		/// </summary>
		static MetaTIWDBNavImages()
		{ Instance = new IWDBStdCtrls.TIWDBNavImages.MetaTIWDBNavImages(); RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.TIWDBNavImages).TypeHandle); }
	}
//end d
}
//end IWDBStdCtrls.TIWDBNavImages
}
//end IWDBStdCtrls
