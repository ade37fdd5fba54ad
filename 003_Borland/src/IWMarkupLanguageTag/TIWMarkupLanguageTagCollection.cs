/*
 * Keeps an ordered list of markup elements that belong to one parent element (tags, text and
 * binary chunks) and builds new elements into it. The Add methods either create an element,
 * optionally pointing it at the collection's parent, or copy elements from another collection. A
 * copy is made by creating a fresh instance of each element's own class and assigning the source
 * into it. Clear frees every element the list holds, so the collection owns its contents. The
 * indexer casts list items back to elements.
 */
namespace IWMarkupLanguageTag {
   using System;
   using Borland.Delphi.System;
   using System.ComponentModel;
   using Borland.Vcl;
   using System.Web;
   using Borland.Vcl.Units;
   using Borland.Delphi;
   using Borland.Delphi.Units;
   using IWMarkupLanguages;
   using IWStreams;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   [TUnitNameAttribute("IWMarkupLanguageTag")]
   public partial class TIWMarkupLanguageTagCollection : TList
   {
      /// <summary>
      /// The as cast gives null, rather than throwing, for an item that is not a markup element.
      /// </summary>
      protected internal TIWMarkupLanguageElement GetHTMLElement([In] int AIndex)
      {
         TIWMarkupLanguageElement result = default(TIWMarkupLanguageElement);
         result = base[AIndex] as TIWMarkupLanguageElement;
         return result;
      }
      
      public TIWMarkupLanguageTagCollection(TIWMarkupLanguageElement AParentElement, TIWMarkupLanguageTag.jh ATagClass)
      {
         FParentElement = AParentElement;
         FTagClass = ATagClass;
      }
      
      public override void Destroy()
      {
         // The guard makes a repeated Destroy a no-op after the first call.
         if (!Disposed_)
         {
            base.Destroy();
            Disposed_ = true;
         }
      }
      
      public override void Clear()
      {
         // Frees each element unless it is already being destroyed, so an element that is tearing
         // itself down is not freed again, and then empties the list. On an empty list stop is -1,
         // so the loop body never runs.
         for (int i = 0, stop = checked(Count - 1); i <= stop; i++)
         {
            if (!this[i].Destroying)
            {
               this[i].Free();
            }
         }
         base.Clear();
      }
      
      public void Assign(TIWMarkupLanguageTagCollection ASource)
      {
         // Clear frees the current elements first. Each source element not flagged FRendering is
         // copied into a new instance of its own class with no parent; flagged ones are skipped.
         // For example, a source of three elements with one rendering gives two copies.
         Clear();
         for (int i = 0, stop = checked(ASource.Count - 1); i <= stop; i++)
         {
            if (!ASource[i].FRendering)
            {
               TIWMarkupLanguageElement element = ((TIWMarkupLanguageElement.ji)ASource[i].ClassType()).Create(null) as TIWMarkupLanguageElement;
               element.Assign(ASource[i]);
               Add(element);
            }
         }
      }
      
      public TIWMarkupLanguageTag AddTagAsObject([In] TIWMarkupLanguageTag ATag, [In] [DefaultParameterValue(false)] bool ASetParentElement)
      {
         TIWMarkupLanguageTag result = default(TIWMarkupLanguageTag);
         // A null tag is ignored and null is returned. With ASetParentElement, a tag with no
         // parent is adopted and added here. A tag that already has a parent is not added itself:
         // its parent goes to the parent element's own Contents collection in the same way, which
         // can recurse again for that parent's parent. The given tag is returned in every case.
         if (ATag != null)
         {
            if (ASetParentElement)
            {
               if (ATag.ParentElement != null)
               {
                  (FParentElement as TIWMarkupLanguageTag).Contents.AddTagAsObject((ATag.ParentElement as TIWMarkupLanguageTag), true);
               }
               else
               {
                  ATag.ParentElement = FParentElement;
                  Add(ATag);
               }
            }
            else
            {
               Add(ATag);
            }
         }
         result = ATag;
         return result;
      }
      
      public TIWMarkupLanguageTag AddTag([In] String ATag, [In] [DefaultParameterValue(false)] bool ASetParentElement)
      {
         TIWMarkupLanguageTag result = default(TIWMarkupLanguageTag);
         // The tag is created through the class reference passed to the constructor. When
         // ASetParentElement is false it gets no parent, but it is still added to this list.
         if (ASetParentElement)
         {
            result = FTagClass.Create(ATag, FParentElement, TIWMarkupLanguageTag.xq.naLayout) as TIWMarkupLanguageTag;
         }
         else
         {
            result = FTagClass.Create(ATag, null, TIWMarkupLanguageTag.xq.naLayout) as TIWMarkupLanguageTag;
         }
         Add(result);
         return result;
      }
      
      public TIWTextElement AddText([In] String AText, [In] [DefaultParameterValue(false)] bool ASetParentElement)
      {
         TIWTextElement result = default(TIWTextElement);
         if (ASetParentElement)
         {
            result = new TIWTextElement(FParentElement);
         }
         else
         {
            result = new TIWTextElement(null);
         }
         result.Text = AText;
         Add(result);
         return result;
      }
      
      public TIWBinaryElement AddBuffer([In] TIWRenderStream ABuffer, [In] [DefaultParameterValue(false)] bool ASetParentElement)
      {
         TIWBinaryElement result = default(TIWBinaryElement);
         if (ASetParentElement)
         {
            result = new TIWBinaryElement(FParentElement);
         }
         else
         {
            result = new TIWBinaryElement(null);
         }
         // The source stream's content is written into the new element's own buffer, so ABuffer
         // itself is not kept.
         result.Buffer.WriteRenderStream(ABuffer);
         Add(result);
         return result;
      }
      
      public void AddTagCollection(TIWMarkupLanguageTagCollection ATagCollection, [DefaultParameterValue(false)] bool AFreeSourceCollection, [In] [DefaultParameterValue(false)] bool ASetParentElement)
      {
         // A null source does nothing. Each copy is added to this list before it is assigned from
         // its source element. When AFreeSourceCollection is set, the source collection is freed
         // only after every element has been copied.
         if (ATagCollection != null)
         {
            for (int i = 0, stop = checked(ATagCollection.Count - 1); i <= stop; i++)
            {
               TIWMarkupLanguageElement tempAdd = default(TIWMarkupLanguageElement);
               if (ASetParentElement)
               {
                  tempAdd = ((TIWMarkupLanguageElement.ji)ATagCollection[i].ClassType()).Create(FParentElement) as TIWMarkupLanguageElement;
               }
               else
               {
                  tempAdd = ((TIWMarkupLanguageElement.ji)ATagCollection[i].ClassType()).Create(null) as TIWMarkupLanguageElement;
               }
               Add(tempAdd);
               tempAdd.Assign(ATagCollection[i]);
            }
            if (AFreeSourceCollection)
            {
               ATagCollection.Free();
            }
         }
      }
      
      /// <summary>
      /// Read-only indexer that other .NET languages see under the name Items. It goes through
      /// GetHTMLElement, so a non-element item reads as null.
      /// </summary>
      [IndexerName("Items")]
      [Browsable(false)]
      public TIWMarkupLanguageElement this[[In] int AIndex]
      {
         get
         {
            TIWMarkupLanguageElement result = default(TIWMarkupLanguageElement);
            result = GetHTMLElement(AIndex);
            return result;
         }
      }
   }
}
