/*
 * Keeps an ordered list of markup elements for one parent element and builds new elements into it.
 * Each Add method creates or takes an element, gives it FParentElement as parent when asked, and
 * appends it. Tags are created by reflection from FTagClass, and copies are made by reflection on
 * each source element's own type followed by Assign. Clear frees the listed elements, and Assign
 * and AddTagCollection copy elements from another collection rather than sharing them.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWStreams;

namespace IWMarkupLanguageTag
{
    [TUnitNameAttribute("IWMarkupLanguageTag")]
    public partial class TIWMarkupLanguageTagCollection : TList, IDisposable
    {
        protected internal bool Disposed_ = false;
        /// <summary>
        /// Parent given to new elements when a caller passes ASetParentElement as true.
        /// </summary>
        private TIWMarkupLanguageElement FParentElement;
        /// <summary>
        /// Class that AddTag instantiates for each new tag.
        /// </summary>
        private TIWMarkupLanguageTag.TagMeta FTagClass;
        
        #region Methods

        /// <summary>
        /// The as cast returns null for any item that is not a TIWMarkupLanguageElement.
        /// </summary>
        protected internal TIWMarkupLanguageElement GetHTMLElement(int AIndex)
        {
            TIWMarkupLanguageElement result = null;
            result = base.get_Items(AIndex) as TIWMarkupLanguageElement;
            return result;
        }

        public TIWMarkupLanguageTagCollection(TIWMarkupLanguageElement AParentElement, TIWMarkupLanguageTag.TagMeta ATagClass)
            : base()
        {
            FParentElement = AParentElement;
            FTagClass = ATagClass;
        }

        /// <summary>
        /// Each element type must have a public constructor taking one TIWMarkupLanguageElement.
        /// The new element is only an empty shell of the same type, and the caller fills it with
        /// Assign.
        /// </summary>
        private static TIWMarkupLanguageElement CreateElementLike(TIWMarkupLanguageElement AElement, TIWMarkupLanguageElement AParentElement)
        {
            ConstructorInfo constructor = AElement.GetType().GetConstructor(new Type[] { typeof(TIWMarkupLanguageElement) });
            TIWMarkupLanguageElement result = constructor.Invoke(new object[] { AParentElement }) as TIWMarkupLanguageElement;
            return result;
        }

        /// <summary>
        /// Only sets the flag; elements are not freed here, only by Clear.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Skips elements already marked Destroying, so an element being torn down is not freed a
        /// second time, then empties the list.
        /// </summary>
        public override void Clear()
        {
            int last = checked((base.Count) - 1);
            for (int i = 0; i <= last; i++)
            {
                if (!this[i].Destroying)
                {
                    this[i].Free();
                }
            }
            base.Clear();
        }

        /// <summary>
        /// Replaces the contents with fresh copies that have no parent element.
        /// </summary>
        public void Assign(TIWMarkupLanguageTagCollection ASource)
        {
            Clear();
            int last = checked((ASource.Count) - 1);
            for (int i = 0; i <= last; i++)
            {
                TIWMarkupLanguageElement element = null;
                // Source elements marked FInRender are skipped, so the copy can hold fewer items
                // than ASource.
                if (!ASource[i].FInRender)
                {
                    element = CreateElementLike(ASource[i], null);
                    element.Assign(ASource[i]);
                    base.Add(element);
                }
            }
        }

        /// <summary>
        /// With ASetParentElement true, an unparented tag is adopted under FParentElement and
        /// added. A tag that already has a parent is not added here; its parent is added
        /// recursively to FParentElement's Contents instead. Without the flag, the tag is appended
        /// as is.
        /// </summary>
        public TIWMarkupLanguageTag AddTagAsObject(TIWMarkupLanguageTag ATag, [DefaultParameterValue(false)]bool ASetParentElement)
        {
            if (ATag != null)
            {
                if (ASetParentElement)
                {
                    if (ATag.ParentElement != null)
                    {
                        (FParentElement as TIWMarkupLanguageTag).Contents.AddTagAsObject(ATag.ParentElement as TIWMarkupLanguageTag, true);
                    }
                    else
                    {
                        ATag.ParentElement = FParentElement;
                        base.Add(ATag);
                    }
                }
                else
                {
                    base.Add(ATag);
                }
            }
            // Returns ATag on every path, including null and the case where its parent was added
            // in its place.
            TIWMarkupLanguageTag result = ATag;
            return result;
        }

        /// <summary>
        /// Creates an instance of FTagClass with the tag name, an optional parent and a default
        /// marker, then appends it.
        /// </summary>
        public TIWMarkupLanguageTag AddTag(string ATag, [DefaultParameterValue(false)]bool ASetParentElement)
        {
            TIWMarkupLanguageTag result = null;
            Type tagType = Borland.Delphi.TObjectHelper.ClassInfo(FTagClass);
            if (ASetParentElement)
            {
                result = Activator.CreateInstance(tagType, new object[] { ATag, FParentElement, default(TIWMarkupLanguageTagCreateMarker) }) as TIWMarkupLanguageTag;
            }
            else
            {
                result = Activator.CreateInstance(tagType, new object[] { ATag, null, default(TIWMarkupLanguageTagCreateMarker) }) as TIWMarkupLanguageTag;
            }
            base.Add(result);
            return result;
        }

        public TIWTextElement AddText(string AText, [DefaultParameterValue(false)]bool ASetParentElement)
        {
            TIWTextElement result = null;
            if (ASetParentElement)
            {
                result = new TIWTextElement(FParentElement);
            }
            else
            {
                result = new TIWTextElement(null);
            }
            result.Text = AText;
            base.Add(result);
            return result;
        }

        /// <summary>
        /// ABuffer is copied in full from its start, through WriteRenderStream, into the new
        /// element's own buffer.
        /// </summary>
        public TIWBinaryElement AddBuffer(TIWRenderStream ABuffer, [DefaultParameterValue(false)]bool ASetParentElement)
        {
            TIWBinaryElement result = null;
            if (ASetParentElement)
            {
                result = new TIWBinaryElement(FParentElement);
            }
            else
            {
                result = new TIWBinaryElement(null);
            }
            result.Buffer.WriteRenderStream(ABuffer);
            base.Add(result);
            return result;
        }
        /// <summary>
        /// Appends a copy of each source element, adding it before Assign fills it. The copies keep
        /// no link to the source, which is why the source can be freed afterwards.
        /// </summary>
        public void AddTagCollection(TIWMarkupLanguageTagCollection ATagCollection, [DefaultParameterValue(false)]bool AFreeSourceCollection, [DefaultParameterValue(false)]bool ASetParentElement)
        {
            if (ATagCollection != null)
            {
                TIWMarkupLanguageElement element = null;
                int last = checked((ATagCollection.Count) - 1);
                for (int i = 0; i <= last; i++)
                {
                    if (ASetParentElement)
                    {
                        element = CreateElementLike(ATagCollection[i], FParentElement);
                    }
                    else
                    {
                        element = CreateElementLike(ATagCollection[i], null);
                    }
                    base.Add(element);
                    element.Assign(ATagCollection[i]);
                }
                if (AFreeSourceCollection)
                {
                    ATagCollection.Free();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the TList indexer so items come back typed as elements.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        new public TIWMarkupLanguageElement this[int AIndex]
        {
            get
            {
                return GetHTMLElement(AIndex);
            }
        }

        #endregion
    }
}
namespace IWMarkupLanguageTag
{
    /// <summary>
    /// Alias type whose GetOriginalType reports TIWMarkupLanguageTag.TagMeta.
    /// </summary>
    public class TIWMarkupLanguageTagClass : Borland.Delphi.TAliasTypeBase
    {
        #region Methods
        public Type GetOriginalType()
        {
            return typeof(TIWMarkupLanguageTag.TagMeta);
        }
        #endregion
    }
}
