/*
 * An abstract container that keeps its tab position in the owner form's TabOrderList and renders
 * itself as an HTML tag. When an owner form is found, getTabOrder reads this container's index in
 * that list, and setTabOrder deletes it from the list and inserts or appends it again. FTabOrder
 * is read when no form is found. OwnerForm climbs through nested containers and through one frame
 * level to reach the form. AfterParentChanging re-registers the tab order when the container moves
 * into or out of a frame, or when it first gets a parent. RenderMarkupLanguageTag converts the
 * context and delegates to RenderHTML, which subclasses override.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using IWUtils;
using IWSelectionLists;
using IWHTMLGlobals;
using IWLangCodes;
using IWMarkupLanguageTag;
using IWHTMLTag;
using IWRenderContext;
using IWHTMLForm;
using IWBaseRenderContext;
using IWCommonInterfaces;
using IWContainer;
using IWBaseContainer;
using IWBaseInterfaces;
using IWForm;
using IWBaseForm;

namespace IWHTMLContainer
{
  /// <summary>
  /// Unit IWHTMLContainer
  /// </summary>
  [TUnitName("IWHTMLContainer")]
  public abstract class TIWHTMLContainer : IWContainer.TIWContainer, IWBaseInterfaces.IIWTabOrder
  {
    /// <summary>
    /// Read by getTabOrder only when there is no owner form, and also updated by setTabOrder.
    /// </summary>
    protected internal TTabOrder FTabOrder;

    protected internal virtual TIWHTMLTag? RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext? AContext)
    {
      // The base version yields null; subclasses supply the tag.
      var result = default(TIWHTMLTag);
      return result;
    }

    protected internal virtual TIWMarkupLanguageTag? RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
    {
      // The cast uses as, so a context of another type reaches RenderHTML as null.
      TIWMarkupLanguageTag result = RenderHTML(AContext as IWRenderContext.TIWBaseHTMLComponentContext);
      return result;
    }

    protected internal override void AfterParentChanging(Component AOldParent, Component AParent)
    {
      base.AfterParentChanging(AOldParent, AParent);
      // Set setTabIndex(-1); if Parent has changed
      if ((AParent is Borland.Vcl.TFrame) || (AOldParent is Borland.Vcl.TFrame))
      {
        // This will clear the FRealTabOrder so it will be re-calculated later.
        // Needed for embedded frames.
        setTabOrder(unchecked((TTabOrder)(-1)));
      }
      // When adding to the form, set FRealTabOrder to -1
      if ((AOldParent is null) && (AParent is not null))
      {
        // Passing -1 never takes the Insert branch of setTabOrder, so the container is appended to
        // the list and FTabOrder records that appended index.
        setTabOrder(unchecked((TTabOrder)(-1)));
      }
    }

    protected internal override TTabOrder getTabOrder()
    {
      TTabOrder result;
      TIWBaseForm form;
      if (OwnerForm() is not null)
      {
        form = OwnerForm();
      }
      else
      {
        form = null;
      }
      if (form is not null)
      {
        // IndexOf gives -1 when the container is absent; values outside -1..short.MaxValue raise
        // ERangeError before the cast.
        int Position = form.TabOrderList.IndexOf(this);
        if (Position < -1 || Position > short.MaxValue)
        {
          throw new ERangeError(SysConst.SRangeError);
        }
        result = (TTabOrder)Position;
        // A container missing from the list is appended by setTabOrder(-1), and a second lookup
        // returns its new last index. With four other entries the result is 4.
        if ((int)result == -1)
        {
          setTabOrder(unchecked((TTabOrder)(-1)));
          int NewPosition = form.TabOrderList.IndexOf(this);
          if (NewPosition < -1 || NewPosition > short.MaxValue)
          {
            throw new ERangeError(SysConst.SRangeError);
          }
          result = (TTabOrder)NewPosition;
        }
      }
      else
      {
        // No owner form, so the stored value is used.
        result = FTabOrder;
      }
      return result;
    }

    protected internal TTabOrder get_RealTabOrder()
    {
      TIWBaseForm form;
      // Stays -1 unless the owner is a TIWForm whose RealTabOrderList is set.
      TTabOrder result = unchecked(((TTabOrder)(-1)));
      form = OwnerForm();
      if ((form is not null) && (form is IWForm.TIWForm) && ((form as IWForm.TIWForm).RealTabOrderList is not null))
      {
        int Position = ((form as IWForm.TIWForm).RealTabOrderList.IndexOf(this));
        if (Position < -1 || Position > short.MaxValue)
        {
          throw new ERangeError(SysConst.SRangeError);
        }
        result = (TTabOrder)Position;
      }
      return result;
    }

    protected internal override void setTabOrder(TTabOrder AValue)
    {
      TIWContainer C;
      int Index;
      if (OwnerForm() is not null)
      {
        C = OwnerForm();
      }
      else
      {
        C = null;
      }
      if (C is not null)
      {
        // The container is removed first, so the later Insert or Add never leaves two entries for
        // it.
        Index = C.TabOrderList.IndexOf(this);
        if (Index >= 0)
        {
          C.TabOrderList.Delete(Index);
        }
        // Insert at the requested index only when not loading, the value is not -1, and the index
        // is below the count after removal; otherwise append. With three remaining entries and
        // AValue 5, the control is appended at 3.
        if (!isLoading && (int)AValue != -1 && (int)AValue < C.TabOrderList.Count)
        {
          C.TabOrderList.Insert((int)AValue, this);
        }
        else
        {
          C.TabOrderList.Add(this);
          int Position = C.TabOrderList.IndexOf(this);
          if (Position < -1 || Position > short.MaxValue)
          {
            throw new ERangeError(SysConst.SRangeError);
          }
          // Records the actual appended position.
          FTabOrder = (TTabOrder)Position;
        }
      }
      // Any value other than -1 overwrites FTabOrder, so in the example above FTabOrder ends as 5
      // while the list index is 3.
      if ((int)AValue != -1)
      {
        FTabOrder = AValue;
      }
    }

    /// <summary>
    /// Used for renderjavascript to get tabOrder or added to tab order
    /// </summary>
    protected internal virtual bool get_ShouldRenderTabOrder()
    {
      // Base containers always answer true; subclasses may override.
      bool result = true;
      return result;
    }

    public virtual bool get_HasTabOrder()
    {
      bool result = true;
      return result;
    }

    /// <summary>
    /// Returns the stored field directly, without the list lookup done in getTabOrder.
    /// </summary>
    [Browsable(false)]
    public TTabOrder InternalTabOrder => FTabOrder;

    public IWBaseForm.TIWBaseForm? OwnerForm()
    {
      // Stays null when the parent chain reaches neither a form nor a frame that sits on a form or
      // container.
      IWBaseForm.TIWBaseForm result = null;
      // search the parent
      if (Parent is IWBaseForm.TIWBaseForm)
      {
        result = Parent as IWBaseForm.TIWBaseForm;
      }
      else if (Parent is TIWHTMLContainer)
      {
        result = (Parent as TIWHTMLContainer).OwnerForm();
      }
      else if (Parent is Borland.Vcl.TFrame)
      {
        // Only the frame's own parent is checked, so a frame whose parent is another frame yields
        // null.
        if (((TControl)Parent).Parent is IWBaseForm.TIWBaseForm)
        {
          result = ((TControl)Parent).Parent as IWBaseForm.TIWBaseForm;
        }
        else if (((TControl)Parent).Parent is TIWHTMLContainer)
        {
          result = (((TControl)Parent).Parent as TIWHTMLContainer).OwnerForm();
        }
      }
      return result;
    }

    public TIWHTMLContainer? OwnerFrame()
    {
      TIWHTMLContainer result = null;
      // Climbs through container parents and returns the container that sits directly on a frame,
      // not the frame itself; null when the chain ends elsewhere.
      if (Parent is TIWHTMLContainer)
      {
        result = (Parent as TIWHTMLContainer).OwnerFrame();
      }
      else if (Parent is Borland.Vcl.TFrame)
      {
        result = this;
      }
      return result;
    }

    public string Name
    {
      [return: TComponentName]
      get => base.Name;
      [param: In]
      [param: TComponentName]
      set => base.Name = value;
    }

    public bool stored_Name()
    {
      bool result = base.stored_Name();
      return result;
    }

    public TIWHTMLContainer(Component AOwner)
      : base(AOwner)
    {
    }

    /// <summary>
    /// Reads through the inherited TabOrder property; set_TabOrder below writes through it.
    /// </summary>
    protected internal TTabOrder get_TabOrder()
    {
      TTabOrder result = base.TabOrder;
      return result;
    }

    protected internal void set_TabOrder(TTabOrder AValue)
    {
      base.TabOrder = AValue;
    }
  }
}
