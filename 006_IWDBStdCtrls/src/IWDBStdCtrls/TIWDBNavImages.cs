/*
 * Holds the image file references for a data-aware navigator: one enabled and one disabled picture
 * for each of ten buttons (First, Prior, Next, Last, Edit, Insert, Delete, Post, Cancel, Refresh).
 * Each browsable property reads its backing field directly. Each one writes through a SetX method
 * that calls Assign on the field's existing object, so the setters never replace the field
 * objects. Dispose frees them and leaves the fields null. The remaining members forward
 * persistence and class-reference calls to TPersistentHelper and TObjectHelper, and the nested
 * class e builds instances through the same three constructors.
 */
namespace IWDBStdCtrls
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using TClass = Borland.Delphi.TClassReference;

	[TUnitNameAttribute("IWDBStdCtrls")]
	public partial class TIWDBNavImages : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IVisualPersistentVirtuals
	{
		/// <summary>
		/// Browsable(true) lists the property in the designer's property grid. Like the other
		/// nineteen image properties, the getter hands back the stored object itself rather than a
		/// copy. TIWFileReference is a class, as FreeReference's as-cast requires, so changing what
		/// this returns changes the First image without going through SetFirst.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference First_Enabled
		{
			get
			{
				// result ends up as FFirst unchanged, so after Dispose this returns null.
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FFirst;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				// Routes through SetFirst instead of storing value. The field keeps its own object
				// and only takes its contents from value, so the caller's object never becomes the
				// stored one.
				SetFirst(value);
			}
			
		}
		/// <summary>
		/// The Disabled half of each pair is read and written the same way but is backed by its own
		/// field, so enabled and disabled pictures are set independently.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference First_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FFirst_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetFirst_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Prior_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FPrior;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetPrior(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Prior_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FPrior_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetPrior_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Next_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FNext;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetNext(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Next_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FNext_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetNext_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Last_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FLast;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetLast(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Last_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FLast_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetLast_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Edit_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FEdit;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetEdit(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Edit_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FEdit_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetEdit_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Insert_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FInsert;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetInsert(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Insert_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FInsert_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetInsert_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Delete_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FDelete;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetDelete(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Delete_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FDelete_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetDelete_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Post_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FPost;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetPost(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Post_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FPost_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetPost_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Cancel_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FCancel;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetCancel(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Cancel_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FCancel_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetCancel_Disabled(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Refresh_Enabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FRefresh;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetRefresh(value);
			}
			
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference Refresh_Disabled
		{
			get
			{
				IWFileReference.TIWFileReference result = default(IWFileReference.TIWFileReference);
				result = FRefresh_Disabled;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetRefresh_Disabled(value);
			}
			
		}
		
		/// <summary>
		/// Assign writes into the existing FCancel instead of replacing the field, which keeps the
		/// object the constructor created. This needs FCancel to be non-null, which holds after
		/// either populating constructor and before Dispose.
		/// </summary>
		protected internal void SetCancel([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FCancel.Assign(Value);
		}
		
		protected internal void SetDelete([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FDelete.Assign(Value);
		}
		
		protected internal void SetEdit([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FEdit.Assign(Value);
		}
		
		protected internal void SetFirst([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FFirst.Assign(Value);
		}
		
		protected internal void SetInsert([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FInsert.Assign(Value);
		}
		
		protected internal void SetLast([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FLast.Assign(Value);
		}
		
		protected internal void SetNext([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FNext.Assign(Value);
		}
		
		protected internal void SetPost([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FPost.Assign(Value);
		}
		
		protected internal void SetPrior([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FPrior.Assign(Value);
		}
		
		protected internal void SetRefresh([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FRefresh.Assign(Value);
		}
		
		/// <summary>
		/// The disabled setters mirror the enabled ones field for field. Each writes only its own
		/// _Disabled field, so setting Cancel_Disabled leaves FCancel untouched.
		/// </summary>
		protected internal void SetCancel_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FCancel_Disabled.Assign(Value);
		}
		
		protected internal void SetDelete_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FDelete_Disabled.Assign(Value);
		}
		
		protected internal void SetEdit_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FEdit_Disabled.Assign(Value);
		}
		
		protected internal void SetFirst_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FFirst_Disabled.Assign(Value);
		}
		
		protected internal void SetInsert_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FInsert_Disabled.Assign(Value);
		}
		
		protected internal void SetLast_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FLast_Disabled.Assign(Value);
		}
		
		protected internal void SetNext_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FNext_Disabled.Assign(Value);
		}
		
		protected internal void SetPost_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FPost_Disabled.Assign(Value);
		}
		
		protected internal void SetPrior_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FPrior_Disabled.Assign(Value);
		}
		
		protected internal void SetRefresh_Disabled([System.Runtime.InteropServices.In] IWFileReference.TIWFileReference Value)
		{
			FRefresh_Disabled.Assign(Value);
		}
		
		/// <summary>
		/// This constructor creates all twenty references and records the owning
		/// navigator. Each button gets one reference for its enabled picture and one for its
		/// disabled picture.
		/// </summary>
		public TIWDBNavImages([System.Runtime.InteropServices.In] TIWDBNavigator AParenDBNav) : 
		base()
		{
			// TPersistentHelper.Create runs before any field is set; every constructor here takes
			// this same first step.
			TPersistentHelper.Create(this);
			// Only this constructor stores the owning navigator; the other two do not set
			// FParentDBNavigator.
			FParentDBNavigator = AParenDBNav;
			// The creation order (Delete, Post, Cancel, First, Next, Insert, Edit, Refresh, Last,
			// Prior, then the same for disabled) matches the free order in Dispose. Each field
			// gets a distinct new object, so no two properties share one, and assigning one
			// button's image never shows up under another.
			FDelete = new IWFileReference.TIWFileReference();
			// Post
			FPost = new IWFileReference.TIWFileReference();
			// Cancel
			FCancel = new IWFileReference.TIWFileReference();
			// First
			FFirst = new IWFileReference.TIWFileReference();
			// Next
			FNext = new IWFileReference.TIWFileReference();
			// Insert
			FInsert = new IWFileReference.TIWFileReference();
			// Edit
			FEdit = new IWFileReference.TIWFileReference();
			// Refresh
			FRefresh = new IWFileReference.TIWFileReference();
			// Last
			FLast = new IWFileReference.TIWFileReference();
			// Prior
			FPrior = new IWFileReference.TIWFileReference();
			// Delete Disabled
			FDelete_Disabled = new IWFileReference.TIWFileReference();
			// Post Disabled
			FPost_Disabled = new IWFileReference.TIWFileReference();
			// Cancel Disabled
			FCancel_Disabled = new IWFileReference.TIWFileReference();
			// First Disabled
			FFirst_Disabled = new IWFileReference.TIWFileReference();
			// Next Disabled
			FNext_Disabled = new IWFileReference.TIWFileReference();
			// Insert Disabled
			FInsert_Disabled = new IWFileReference.TIWFileReference();
			// Edit Disabled
			FEdit_Disabled = new IWFileReference.TIWFileReference();
			// Refresh Disabled
			FRefresh_Disabled = new IWFileReference.TIWFileReference();
			// Last Disabled
			FLast_Disabled = new IWFileReference.TIWFileReference();
			// Prior Disabled
			FPrior_Disabled = new IWFileReference.TIWFileReference();
		}
		
		/// <summary>
		/// Takes the ten enabled references, then the ten disabled ones, each group in alphabetical
		/// button order (Cancel, Delete, Edit, First, Insert, Last, Next, Post, Prior, Refresh),
		/// while the body fills the fields in a different order. All twenty parameters share one
		/// type, so a swapped argument compiles and silently puts a picture on the wrong button.
		/// e.Create passes them in this same order.
		/// </summary>
		public TIWDBNavImages(IWFileReference.TIWFileReference ACancel, IWFileReference.TIWFileReference ADelete, IWFileReference.TIWFileReference AEdit, IWFileReference.TIWFileReference AFirst, IWFileReference.TIWFileReference AInsert, IWFileReference.TIWFileReference ALast, IWFileReference.TIWFileReference ANext, IWFileReference.TIWFileReference APost, IWFileReference.TIWFileReference APrior, IWFileReference.TIWFileReference ARefresh, IWFileReference.TIWFileReference ACancelDisabled, IWFileReference.TIWFileReference ADeleteDisabled, IWFileReference.TIWFileReference AEditDisabled, IWFileReference.TIWFileReference AFirstDisabled, IWFileReference.TIWFileReference AInsertDisabled, IWFileReference.TIWFileReference ALastDisabled, IWFileReference.TIWFileReference ANextDisabled, IWFileReference.TIWFileReference APostDisabled, IWFileReference.TIWFileReference APriorDisabled, IWFileReference.TIWFileReference ARefreshDisabled) : 
		base()
		{
			// This constructor creates each reference before assigning into it.
			TPersistentHelper.Create(this);
			FDelete = new IWFileReference.TIWFileReference();
			// The argument itself is never stored, only assigned into the fresh object. Passing
			// one reference for both ADelete and ADeleteDisabled, for example, still yields two
			// separate field objects, each filled by Assign from it.
			FDelete.Assign(ADelete);
			// Post
			FPost = new IWFileReference.TIWFileReference();
			FPost.Assign(APost);
			// Cancel
			FCancel = new IWFileReference.TIWFileReference();
			FCancel.Assign(ACancel);
			// First
			FFirst = new IWFileReference.TIWFileReference();
			FFirst.Assign(AFirst);
			// Next
			FNext = new IWFileReference.TIWFileReference();
			FNext.Assign(ANext);
			// Insert
			FInsert = new IWFileReference.TIWFileReference();
			FInsert.Assign(AInsert);
			// Edit
			FEdit = new IWFileReference.TIWFileReference();
			FEdit.Assign(AEdit);
			// Refresh
			FRefresh = new IWFileReference.TIWFileReference();
			FRefresh.Assign(ARefresh);
			// Last
			FLast = new IWFileReference.TIWFileReference();
			FLast.Assign(ALast);
			// Prior
			FPrior = new IWFileReference.TIWFileReference();
			FPrior.Assign(APrior);
			// Delete Disabled
			FDelete_Disabled = new IWFileReference.TIWFileReference();
			FDelete_Disabled.Assign(ADeleteDisabled);
			// Post Disabled
			FPost_Disabled = new IWFileReference.TIWFileReference();
			FPost_Disabled.Assign(APostDisabled);
			// Cancel Disabled
			FCancel_Disabled = new IWFileReference.TIWFileReference();
			FCancel_Disabled.Assign(ACancelDisabled);
			// First Disabled
			FFirst_Disabled = new IWFileReference.TIWFileReference();
			FFirst_Disabled.Assign(AFirstDisabled);
			// Next Disabled
			FNext_Disabled = new IWFileReference.TIWFileReference();
			FNext_Disabled.Assign(ANextDisabled);
			// Insert Disabled
			FInsert_Disabled = new IWFileReference.TIWFileReference();
			FInsert_Disabled.Assign(AInsertDisabled);
			// Edit Disabled
			FEdit_Disabled = new IWFileReference.TIWFileReference();
			FEdit_Disabled.Assign(AEditDisabled);
			// Refresh Disabled
			FRefresh_Disabled = new IWFileReference.TIWFileReference();
			FRefresh_Disabled.Assign(ARefreshDisabled);
			// Last Disabled
			FLast_Disabled = new IWFileReference.TIWFileReference();
			FLast_Disabled.Assign(ALastDisabled);
			// Prior Disabled
			FPrior_Disabled = new IWFileReference.TIWFileReference();
			FPrior_Disabled.Assign(APriorDisabled);
		}
		
		/// <summary>
		/// Disposed_ makes a second call do nothing, so each reference is freed at most once.
		/// FParentDBNavigator is left alone, so the owning navigator is not freed here.
		/// </summary>
		public virtual void Dispose()
		{
			if ( !Disposed_ )
			{
				// Each line frees a field and writes the null that FreeReference returns back into
				// it, so afterwards every getter returns null.
				FDelete = FreeReference(FDelete);
				FPost = FreeReference(FPost);
				FCancel = FreeReference(FCancel);
				FFirst = FreeReference(FFirst);
				FNext = FreeReference(FNext);
				FInsert = FreeReference(FInsert);
				FEdit = FreeReference(FEdit);
				FRefresh = FreeReference(FRefresh);
				FLast = FreeReference(FLast);
				FPrior = FreeReference(FPrior);
				FDelete_Disabled = FreeReference(FDelete_Disabled);
				FPost_Disabled = FreeReference(FPost_Disabled);
				FCancel_Disabled = FreeReference(FCancel_Disabled);
				FFirst_Disabled = FreeReference(FFirst_Disabled);
				FNext_Disabled = FreeReference(FNext_Disabled);
				FInsert_Disabled = FreeReference(FInsert_Disabled);
				FEdit_Disabled = FreeReference(FEdit_Disabled);
				FRefresh_Disabled = FreeReference(FRefresh_Disabled);
				FLast_Disabled = FreeReference(FLast_Disabled);
				FPrior_Disabled = FreeReference(FPrior_Disabled);
				// This is set only after all twenty are freed. If a free throws partway, Disposed_
				// stays false, and a later call walks the list again; FreeAndNil on the fields
				// already nulled does nothing.
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// FreeAndNil takes its argument by ref as object, and C# will not pass a typed field to a
		/// ref object parameter, so the reference is first copied into an object local. FreeAndNil
		/// frees it and sets that local to null. The as-cast then yields null, which the caller
		/// stores back into the field.
		/// </summary>
		private static IWFileReference.TIWFileReference FreeReference(IWFileReference.TIWFileReference AReference)
		{
			object LReference = AReference;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LReference);
			return LReference as IWFileReference.TIWFileReference;
		}
		
		/// <summary>
		/// A virtual forwarder to TPersistentHelper that a subclass can override.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		/// <summary>
		/// The explicit interface member only forwards to the virtual method, so a call made
		/// through IVisualPersistentVirtuals reaches any subclass override.
		/// </summary>
		void IVisualPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest)
		{this.AssignTo( Dest);
		}
		
		/// <summary>
		/// Same arrangement as AssignTo: a virtual method delegating to TPersistentHelper, paired
		/// with an interface member that forwards to it.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void IVisualPersistentVirtuals.DefineProperties(TFiler Filer)
		{this.DefineProperties( Filer);
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject result = default(System.MarshalByRefObject);
			result = TPersistentHelper.GetOwner(this);
			return result;
		}
		/// <summary>
		/// As with AssignTo and DefineProperties, the interface call lands on the virtual GetOwner,
		/// not directly on the helper.
		/// </summary>
		System.MarshalByRefObject IVisualPersistentVirtuals.GetOwner()
		{
			System.MarshalByRefObject result = this.GetOwner();
			return result;
		}
		

		/// <summary>
		/// Only runs TPersistentHelper.Create. Unlike the two constructors above, it creates none
		/// of the twenty references and records no navigator.
		/// </summary>
		public TIWDBNavImages() : 
		base()
		{
			TPersistentHelper.Create(this);
		}
		
		/// <summary>
		/// Delegates wholly to TPersistentHelper.Assign. The SetX methods do not use this method;
		/// they call Assign on the individual TIWFileReference fields.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		/// <summary>
		/// GetNamePath and GetRootDesigner are plain delegations to TPersistentHelper with this as
		/// the instance.
		/// </summary>
		public virtual string GetNamePath()
		{
			string result = default(string);
			result = TPersistentHelper.GetNamePath(this);
			return result;
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify result = default(IDesignerNotify);
			result = TPersistentHelper.GetRootDesigner(this);
			return result;
		}
		

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType()
		{
			TClass result = default(TClass);
			result = TObjectHelper.ClassType(this);
			return result;
		}
		
		/// <summary>
		/// The class-level methods from here down to MethodName are static and take the class
		/// reference e as Self instead of an instance, so they can be called without creating a
		/// TIWDBNavImages. Each passes Self and its other arguments straight to the matching
		/// TObjectHelper method.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(TIWDBNavImages.e Self)
		{
			string result = default(string);
			result = TObjectHelper.ClassName(Self);
			return result;
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TIWDBNavImages.e Self, [System.Runtime.InteropServices.In] string Name)
		{
			bool result = default(bool);
			result = TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TIWDBNavImages.e Self)
		{
			TClass result = default(TClass);
			result = TObjectHelper.ClassParent(Self);
			return result;
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TIWDBNavImages.e Self)
		{
			Type result = default(Type);
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TIWDBNavImages.e Self, TClass AClass)
		{
			bool result = default(bool);
			result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}
		
		/// <summary>
		/// MethodAddress and MethodName work as a pair: one looks a member up by name, and the
		/// other maps a MemberInfo back to its name, both through TObjectHelper.
		/// </summary>
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TIWDBNavImages.e Self, [System.Runtime.InteropServices.In] string AName)
		{
			MemberInfo result = default(MemberInfo);
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TIWDBNavImages.e Self, MemberInfo ACode)
		{
			string result = default(string);
			result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		
		/// <summary>
		/// Unlike the static class-level methods above, FieldAddress is an instance method and
		/// passes this to TObjectHelper.
		/// </summary>
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			object result = default(object);
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		
		/// <summary>
		/// Message is passed by ref, so whatever TObjectHelper.Dispatch stores into it is what the
		/// caller sees afterwards.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Its three Create overloads match the three TIWDBNavImages constructors one to one and
		/// return the new instance typed as object. A caller holding only this class reference can
		/// therefore build an instance with the owner, with all twenty references, or with none.
		/// </summary>
		[ComVisibleAttribute(false)]
		[CLSCompliantAttribute(false)]
		public class e : Borland.Delphi.TClassReference
		{public virtual object Create([System.Runtime.InteropServices.In] TIWDBNavigator AParenDBNav)
			{
				object result = default(object);
				result = new TIWDBNavImages(AParenDBNav);
				return result;
			}
			/// <summary>
			/// Argument order is passed through unchanged, so the same
			/// ten-enabled-then-ten-disabled alphabetical order applies here.
			/// </summary>
			public virtual object Create(IWFileReference.TIWFileReference ACancel, IWFileReference.TIWFileReference ADelete, IWFileReference.TIWFileReference AEdit, IWFileReference.TIWFileReference AFirst, IWFileReference.TIWFileReference AInsert, IWFileReference.TIWFileReference ALast, IWFileReference.TIWFileReference ANext, IWFileReference.TIWFileReference APost, IWFileReference.TIWFileReference APrior, IWFileReference.TIWFileReference ARefresh, IWFileReference.TIWFileReference ACancelDisabled, IWFileReference.TIWFileReference ADeleteDisabled, IWFileReference.TIWFileReference AEditDisabled, IWFileReference.TIWFileReference AFirstDisabled, IWFileReference.TIWFileReference AInsertDisabled, IWFileReference.TIWFileReference ALastDisabled, IWFileReference.TIWFileReference ANextDisabled, IWFileReference.TIWFileReference APostDisabled, IWFileReference.TIWFileReference APriorDisabled, IWFileReference.TIWFileReference ARefreshDisabled)
			{
				object result = default(object);
				result = new TIWDBNavImages(ACancel, ADelete, AEdit, AFirst, AInsert, ALast, ANext, APost, APrior, ARefresh, ACancelDisabled, ADeleteDisabled, AEditDisabled, AFirstDisabled, AInsertDisabled, ALastDisabled, ANextDisabled, APostDisabled, APriorDisabled, ARefreshDisabled);
				return result;
			}
			public virtual object Create()
			{
				object result = default(object);
				result = new TIWDBNavImages();
				return result;
			}
			/// <summary>
			/// The static constructor stores one shared e in cl and then forces TIWDBNavImages's
			/// static constructor. That one in turn forces IWDBStdCtrls.Units.IWDBStdCtrls's, so
			/// touching e first still runs both.
			/// </summary>
			static e()
			{
					cl = new e();
					RuntimeHelpers.RunClassConstructor(typeof(TIWDBNavImages).TypeHandle);
			}
			public e() : base()
			{
				// Records which type this class reference stands for; the Create methods above do
				// not read it but call the constructors directly.
				this.FInstanceTypeHandle = typeof(TIWDBNavImages).TypeHandle;
			}
		}
		
		/// <summary>
		/// Runs the class constructor of IWDBStdCtrls.Units.IWDBStdCtrls before TIWDBNavImages is
		/// first used; RunClassConstructor does nothing if that constructor has already run.
		/// </summary>
		static TIWDBNavImages()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
		}
	}
	
}
