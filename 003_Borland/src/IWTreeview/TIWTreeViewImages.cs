/*
 * Groups the five images of a tree view: open folder, closed folder, document, plus and minus.
 * Each is a file reference that the constructor creates and the object owns until Dispose.
 * Property setters copy into the owned references instead of replacing them, so a reference read
 * from a property stays the same object until disposal. Assign copies all five from another
 * instance of this type and defers any other source to the persistence helper. The remaining
 * members forward to TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWFileReference;

namespace IWTreeview
{
	[TUnitNameAttribute("IWTreeview")]
	public partial class TIWTreeViewImages : MarshalByRefObject, IDisposable, Borland.Vcl.IPersistentVirtuals
	{
		/// <summary>
		/// Set once Dispose has freed the references, so a second Dispose does nothing.
		/// </summary>
		protected internal bool Disposed_;
		private TIWFileReference FOpenFolderImage;
		private TIWFileReference FClosedFolderImage;
		private TIWFileReference FDocumentImage;
		private TIWFileReference FPlusImage;
		private TIWFileReference FMinusImage;
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWTreeViewImagesClass : Borland.Delphi.TClassReference {
			public static TIWTreeViewImagesClass Instance;
			public TIWTreeViewImagesClass() {
				FInstanceTypeHandle = typeof(TIWTreeViewImages).TypeHandle;
			}
			static TIWTreeViewImagesClass() {
				Instance = new TIWTreeViewImages.TIWTreeViewImagesClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTreeViewImages).TypeHandle);
			}
			public virtual object Create()
			{
				object result = default(object);
				result = new TIWTreeViewImages();
				return result;
			}
		}

		/// <summary>
		/// Assign copies the contents of Value into the existing reference and does not keep the
		/// caller's object. Each setter relies on the constructor having created its field.
		/// </summary>
		protected internal void SetClosedFolderImage(TIWFileReference Value)
		{
			FClosedFolderImage.Assign(Value);
		}
		protected internal void SetDocumentImage(TIWFileReference Value)
		{
			FDocumentImage.Assign(Value);
		}
		protected internal void SetMinusImage(TIWFileReference Value)
		{
			FMinusImage.Assign(Value);
		}
		protected internal void SetOpenFolderImage(TIWFileReference Value)
		{
			FOpenFolderImage.Assign(Value);
		}
		protected internal void SetPlusImage(TIWFileReference Value)
		{
			FPlusImage.Assign(Value);
		}

		public TIWTreeViewImages()
		{
			TPersistentHelper.Create(this);
			// All five references exist from construction onward, so the getters return non-null
			// objects until Dispose.
			FClosedFolderImage = new TIWFileReference();
			FOpenFolderImage = new TIWFileReference();
			FDocumentImage = new TIWFileReference();
			FPlusImage = new TIWFileReference();
			FMinusImage = new TIWFileReference();
		}

		public virtual void Dispose() // Override
		{
			// Each reference is freed through an object temporary because FreeAndNil takes an
			// object by ref, which leaves the fields null. Getters and setters must therefore not
			// be used after Dispose. No base Dispose is called, since the class derives directly
			// from MarshalByRefObject.
			if (!Disposed_) {
				object tempAux = (object) (FClosedFolderImage);
				SysUtils.FreeAndNil(ref tempAux);
				FClosedFolderImage = (TIWFileReference) (object) (tempAux);
				object tempAux1 = (object) (FOpenFolderImage);
				SysUtils.FreeAndNil(ref tempAux1);
				FOpenFolderImage = (TIWFileReference) (object) (tempAux1);
				object tempAux2 = (object) (FDocumentImage);
				SysUtils.FreeAndNil(ref tempAux2);
				FDocumentImage = (TIWFileReference) (object) (tempAux2);
				object tempAux3 = (object) (FPlusImage);
				SysUtils.FreeAndNil(ref tempAux3);
				FPlusImage = (TIWFileReference) (object) (tempAux3);
				object tempAux4 = (object) (FMinusImage);
				SysUtils.FreeAndNil(ref tempAux4);
				FMinusImage = (TIWFileReference) (object) (tempAux4);
				Disposed_ = true;
			}
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			// For a source of the same type, each image is copied into this object's own
			// reference, so all five stay owned here. Any other source goes to
			// TPersistentHelper.Assign.
			if (Source is TIWTreeViewImages) {
				TIWTreeViewImages src = (TIWTreeViewImages) (object) (Source);
				FClosedFolderImage.Assign(src.FClosedFolderImage);
				FOpenFolderImage.Assign(src.FOpenFolderImage);
				FDocumentImage.Assign(src.FDocumentImage);
				FPlusImage.Assign(src.FPlusImage);
				FMinusImage.Assign(src.FMinusImage);
			} else {
				TPersistentHelper.Assign(this, Source);
			}
		}

		#region Exported Properties
		// OpenFolderImage :TIWFileReference: Published property.
		[BrowsableAttribute(true)]
		public TIWFileReference OpenFolderImage {
			// Returns the owned reference itself, so changes made through it alter this object's
			// image.
			get { return FOpenFolderImage; }
			set { SetOpenFolderImage(value); }
		}

		// ClosedFolderImage :TIWFileReference: Published property.
		[BrowsableAttribute(true)]
		public TIWFileReference ClosedFolderImage {
			get { return FClosedFolderImage; }
			set { SetClosedFolderImage(value); }
		}

		// DocumentImage :TIWFileReference: Published property.
		[BrowsableAttribute(true)]
		public TIWFileReference DocumentImage {
			get { return FDocumentImage; }
			set { SetDocumentImage(value); }
		}

		// PlusImage :TIWFileReference: Published property.
		[BrowsableAttribute(true)]
		public TIWFileReference PlusImage {
			get { return FPlusImage; }
			set { SetPlusImage(value); }
		}

		// MinusImage :TIWFileReference: Published property.
		[BrowsableAttribute(true)]
		public TIWFileReference MinusImage {
			get { return FMinusImage; }
			set { SetMinusImage(value); }
		}
		#endregion

		/// <summary>
		/// Copying from this object into another is left to the helper; only Assign has
		/// type-specific logic.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		/// <summary>
		/// Forwards to the protected virtual method, so subclass overrides also apply through the
		/// interface.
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
		/// These class-level helpers take the class object as Self and pass it on to TObjectHelper.
		/// </summary>
		public static string ClassName(TIWTreeViewImagesClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(TIWTreeViewImagesClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		public static Borland.Delphi.TClassReference ClassParent(TIWTreeViewImagesClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		public static Type ClassInfo(TIWTreeViewImagesClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(TIWTreeViewImagesClass Self, Borland.Delphi.TClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static MemberInfo MethodAddress(TIWTreeViewImagesClass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(TIWTreeViewImagesClass Self, MemberInfo ACode)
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
		/// Triggers the unit's class constructor before this type is first used.
		/// </summary>
		static TIWTreeViewImages()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWTreeview).TypeHandle);
		}
	}
}
