/*
 * Holds two option sets for a tree view: one owns five file references (open folder, closed
 * folder, document, plus and minus images), the other keeps horizontal and vertical spacing as
 * plain integers. The image holder creates its five references once in its constructor and never
 * swaps them out. Setting a property or calling Assign copies the incoming content into the owned
 * instance. Dispose frees all five and records that it ran, so a second call does nothing. The
 * spacing holder does no checks and starts both values at zero.
 */
namespace IWTreeview
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWFileReference;

    [TUnitName("IWTreeview")]
    public partial class TIWTreeViewImages : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Copies Value into the owned reference instead of storing Value itself, so the caller
        /// keeps its own object and Dispose frees only what this class created; the other four
        /// setters work the same way. After Dispose the field is null, and this call throws
        /// NullReferenceException.
        /// </summary>
        protected internal void SetClosedFolderImage([In] TIWFileReference Value)
        {
            FClosedFolderImage.Assign(Value);
        }

        protected internal void SetDocumentImage([In] TIWFileReference Value)
        {
            FDocumentImage.Assign(Value);
        }

        protected internal void SetMinusImage([In] TIWFileReference Value)
        {
            FMinusImage.Assign(Value);
        }

        protected internal void SetOpenFolderImage([In] TIWFileReference Value)
        {
            FOpenFolderImage.Assign(Value);
        }

        protected internal void SetPlusImage([In] TIWFileReference Value)
        {
            FPlusImage.Assign(Value);
        }

        /// <summary>
        /// The getter hands out the owned instance itself, so changes made to the returned object
        /// show up here, and that object is freed when Dispose runs.
        /// </summary>
        [Browsable(true)]
        public TIWFileReference OpenFolderImage
        {
            get
            {
                TIWFileReference Result;
                Result = FOpenFolderImage;
                return Result;
            }
            [param: In]
            set
            {
                SetOpenFolderImage(value);
            }
        }

        [Browsable(true)]
        public TIWFileReference ClosedFolderImage
        {
            get
            {
                TIWFileReference Result;
                Result = FClosedFolderImage;
                return Result;
            }
            [param: In]
            set
            {
                SetClosedFolderImage(value);
            }
        }

        [Browsable(true)]
        public TIWFileReference DocumentImage
        {
            get
            {
                TIWFileReference Result;
                Result = FDocumentImage;
                return Result;
            }
            [param: In]
            set
            {
                SetDocumentImage(value);
            }
        }

        [Browsable(true)]
        public TIWFileReference PlusImage
        {
            get
            {
                TIWFileReference Result;
                Result = FPlusImage;
                return Result;
            }
            [param: In]
            set
            {
                SetPlusImage(value);
            }
        }

        [Browsable(true)]
        public TIWFileReference MinusImage
        {
            get
            {
                TIWFileReference Result;
                Result = FMinusImage;
                return Result;
            }
            [param: In]
            set
            {
                SetMinusImage(value);
            }
        }

        /// <summary>
        /// TPersistentHelper.Create runs first, then each image reference is built exactly once.
        /// Every setter and Assign depends on these five fields being non-null.
        /// </summary>
        public TIWTreeViewImages() : base()
        {
            TPersistentHelper.Create(this);
            FClosedFolderImage = new TIWFileReference();
            FOpenFolderImage = new TIWFileReference();
            FDocumentImage = new TIWFileReference();
            FPlusImage = new TIWFileReference();
            FMinusImage = new TIWFileReference();
        }

        public virtual void Dispose()
        {
            // Disposed_ makes Dispose safe to repeat: the first call frees the five references and
            // sets the flag, and later calls skip the whole block.
            if (!Disposed_)
            {
                // FreeAndNil takes its argument by ref as object, so each field is copied into an
                // object local and freed and nulled there. The null is then written back through
                // the cast, leaving the field null.
                object _temp_1 = FClosedFolderImage;
                SysUtils.FreeAndNil(ref _temp_1);
                FClosedFolderImage = _temp_1 as TIWFileReference;
                object _temp_2 = FOpenFolderImage;
                SysUtils.FreeAndNil(ref _temp_2);
                FOpenFolderImage = _temp_2 as TIWFileReference;
                object _temp_3 = FDocumentImage;
                SysUtils.FreeAndNil(ref _temp_3);
                FDocumentImage = _temp_3 as TIWFileReference;
                object _temp_4 = FPlusImage;
                SysUtils.FreeAndNil(ref _temp_4);
                FPlusImage = _temp_4 as TIWFileReference;
                object _temp_5 = FMinusImage;
                SysUtils.FreeAndNil(ref _temp_5);
                FMinusImage = _temp_5 as TIWFileReference;
                Disposed_ = true;
            }
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            // For another TIWTreeViewImages, each of the five images is copied with its own
            // Assign, so this instance keeps its own reference objects. Any other source goes to
            // TPersistentHelper.Assign, including null, because the is test fails for null.
            if (Source is TIWTreeViewImages)
            {
                TIWTreeViewImages ThisSource = (TIWTreeViewImages) Source;
                FClosedFolderImage.Assign(ThisSource.FClosedFolderImage);
                FOpenFolderImage.Assign(ThisSource.FOpenFolderImage);
                FDocumentImage.Assign(ThisSource.FDocumentImage);
                FPlusImage.Assign(ThisSource.FPlusImage);
                FMinusImage.Assign(ThisSource.FMinusImage);
            }
            else
            {
                TPersistentHelper.Assign(this, Source);
            }
        }
    }

    /// <summary>
    /// Keeps the gap between tree items as two integers. Both start at 0 because the constructor
    /// sets neither field.
    /// </summary>
    [TUnitName("IWTreeview")]
    public class TIWTreeViewItemSpace : MarshalByRefObject
    {
        private int FHorizontalSpace;
        private int FVerticalSpace;

        [Browsable(true)]
        public int HorizontalSpace
        {
            get
            {
                int Result;
                Result = FHorizontalSpace;
                return Result;
            }
            [param: In]
            set
            {
                SetHorizontalSpace(value);
            }
        }

        [Browsable(true)]
        public int VerticalSpace
        {
            get
            {
                int Result;
                Result = FVerticalSpace;
                return Result;
            }
            [param: In]
            set
            {
                SetVerticalSpace(value);
            }
        }

        /// <summary>
        /// Stores any int unchanged, negatives included. The HorizontalSpace setter routes here,
        /// and because the method is internal, other code in the assembly can change the value
        /// directly.
        /// </summary>
        internal void SetHorizontalSpace([In] int Value)
        {
            FHorizontalSpace = Value;
        }

        internal void SetVerticalSpace([In] int Value)
        {
            FVerticalSpace = Value;
        }

        public TIWTreeViewItemSpace() : base()
        {
            TPersistentHelper.Create(this);
        }
    }
}
