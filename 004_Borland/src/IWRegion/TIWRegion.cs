/*
 * Renders a web region container and, when its Splitter flag is set and it is aligned to one edge,
 * turns it into a draggable splitter. RenderHTML appends a form holding a child tag, plus a grip
 * div whose mousedown handler calls GripMouseDown, and it registers a splitter script file. A
 * value posted for the field is handed to SetValue through the input-control interface. SetValue
 * parses that value into two numbers, resizes or moves the region, and asks the parent container
 * to realign. GetInputControlNames and IsForThisControl tie the posted field name to this control,
 * and RenderAsync and RenderMarkupLanguageTag supply the partial-update forms of the output. The
 * remaining members republish base-class properties and events.
 */
namespace IWRegion
{

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


/// <summary>
/// Region control that also implements the input-control interface so it can receive a posted
/// value. Each explicit interface member shown below forwards to the protected method of the same
/// name.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("IWRegion")]
public class TIWRegion: IWRegion.TIWCustomRegion, IWBaseInterfaces.IIWInputControl
{
    /// <summary>
    /// Written through the Splitter property and reset by InitControl. It gates the splitter markup
    /// in RenderHTML, the field name in GetInputControlNames and the resizing in SetValue.
    /// IsForThisControl does not consult it.
    /// </summary>
    protected internal bool FSplitter = false;
    /// <summary>
    /// Starts from the base region markup. Only when FSplitter is true and Align is one of the four
    /// edge values does it add the form and grip to the returned tag's contents. Any other
    /// alignment returns the base markup unchanged.
    /// </summary>
    protected internal override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
        IWHTMLTag.TIWHTMLTag result = default;
        result = base.RenderHTML(AContext);
        if(FSplitter)
        {
           switch (Align)
           {
               case Borland.Vcl.TAlign.alTop: case Borland.Vcl.TAlign.alBottom: case Borland.Vcl.TAlign.alLeft: case Borland.Vcl.TAlign.alRight:
               {
                   // The grip must sit above the region's children. The z-index starts at 11000
                   // and is raised past any child control whose ZIndex is higher.
                   int zindex = 0;
                   zindex = 11000;
                   int limit = default;
                   int i = default;
                   // This is a counted loop over children 0..ControlCount-1. With no children,
                   // limit is -1 and the body is skipped, so zindex stays 11000. For example,
                   // children with ZIndex 5, 11500 and 12000 give 11501, then 12001. Each raise
                   // compares against the already-raised value, and children that are not
                   // TIWCustomControl are ignored.
                   limit = checked(base.ControlCount - 1);
                   i = 0;
                   if (limit >= i)
                   {
                       limit = checked(limit + 1);
                       do {
                          if (base.get_Controls(i) is IWControl.TIWCustomControl && (base.get_Controls(i) as IWControl.TIWCustomControl).ZIndex > zindex)
                          {
                              zindex = checked((base.get_Controls(i) as IWControl.TIWCustomControl).ZIndex + 1);
                          }
                          i++;
                       } while (!(i == limit));
                   }
                   // Picks the position and extent along the axis the splitter drags. Top and
                   // bottom regions use Top and Height; left and right regions use Left and Width,
                   // stored in the same two variables.
                   int height = 0;
                   int top = 0;
                   switch (Align)
                   {
                       case Borland.Vcl.TAlign.alTop: case Borland.Vcl.TAlign.alBottom:
                       {
                           height = base.Height;
                           top = base.Top;
                       }
                       break;
                       default:
                       {
                           height = base.Width;
                           top = base.Left;
                       }
                       break;
                   }
                   
                   // Only Gecko, Safari and Netscape6 browsers count as compatible. For those, the
                   // grip's thickness is set to 0px below; every other browser gets 6px.
                   bool isCompatible = default;
                   switch (AContext.Browser)
                   {
                       case IWTypes.TIWBrowser.brGecko: case IWTypes.TIWBrowser.brSafari: case IWTypes.TIWBrowser.brNetscape6:
                       {
                           isCompatible = true;
                       }
                       break;
                       default:
                       {
                           isCompatible = false;
                       }
                       break;
                   }
                   
                   // Direction text passed to GripMouseDown, with a separate fixed string for each
                   // edge. The enclosing case admits only the four edges, so exactly one branch
                   // runs and sDir is always set.
                   string sDir = default;
                   switch (Align)
                   {
                       case Borland.Vcl.TAlign.alBottom:
                       {
                           sDir = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 411200988));
                       }
                       break;
                       case Borland.Vcl.TAlign.alRight:
                       {
                           sDir = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1584256405));
                       }
                       break;
                       case Borland.Vcl.TAlign.alTop:
                       {
                           sDir = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1550497068));
                       }
                       break;
                       case Borland.Vcl.TAlign.alLeft:
                       {
                           sDir = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 446563802));
                       }
                       break;
                   }
                   
                   // A form is added to the region's contents with an onSubmit handler. The next
                   // tag is nested inside it and carries the splitter's field parameters.
                   IWHTMLTag.TIWHTMLTag frmtag = default;
                   frmtag = result.Contents.AddTag("FORM", false);
                   frmtag.AddStringParam("onSubmit", string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1602735398)));
                   IWHTMLTag.TIWHTMLTag atag = default;
                   atag = frmtag.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 535658450)), false);
                   // Two parameters are derived from HTMLName plus fixed suffixes, so the names
                   // stay unique per control on the page. The third parameter is a constant.
                   atag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 904953871)), HTMLName + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 913290102)));
                   atag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1226040254)), HTMLName + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 161462072)));
                   atag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 325847112)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 708634502)));
                   // Packs position and extent as two integers joined by a fixed separator. For
                   // example, an alTop region with Top 10 and Height 120 yields "10", the
                   // separator, then "120". SetValue later splits a posted value of the same
                   // two-number shape.
                   atag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1711348697)), Borland.Vcl.Units.SysUtils.IntToStr(top) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1765728765)) + Borland.Vcl.Units.SysUtils.IntToStr(height));
                   
                   // sAdjustment is the grip's thickness and sTopAdjustment its top offset. The
                   // offset is 0px in both browser branches, so only the thickness differs by
                   // browser.
                   string sAdjustment = default;
                   string sTopAdjustment = default;
                   string sDivStyle = default;
                   switch (Align)
                   {
                       case Borland.Vcl.TAlign.alBottom:
                       {
                           if (isCompatible)
                           {
                               sAdjustment = "0px";
                           }
                           else
                           {
                               sAdjustment = "6px";
                           }
                           // Bottom-aligned regions pin the grip to the top edge at full width. It
                           // gets outset borders and a vertical resize cursor, with the computed
                           // zindex placed at the start of the style.
                           sDivStyle = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 648759676)) + Borland.Vcl.Units.SysUtils.IntToStr(zindex) + ";top:0px; WIDTH: 100%; height:" + sAdjustment + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 482048669)) + "border-top: 3px outset; border-bottom: 3px outset;  POSITION: absolute; overflow: hidden;cursor: n-resize;";
                       }
                       break;
                       case Borland.Vcl.TAlign.alTop:
                       {
                           if (isCompatible)
                           {
                               sAdjustment = "0px";
                           }
                           else
                           {
                               sAdjustment = "6px";
                           }
                           // Top-aligned regions mirror the bottom case. The grip is pinned to the
                           // bottom edge with groove borders.
                           sDivStyle = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1476754893)) + Borland.Vcl.Units.SysUtils.IntToStr(zindex) + ";bottom:0px; WIDTH: 100%; height:" + sAdjustment + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 318884985)) + "border-top: 3px groove; border-bottom: 3px groove;  POSITION: absolute; overflow: hidden;cursor: n-resize;";
                       }
                       break;
                       case Borland.Vcl.TAlign.alLeft:
                       {
                           if (isCompatible)
                           {
                               sAdjustment = "0px";
                               sTopAdjustment = "0px";
                           }
                           else
                           {
                               sAdjustment = "6px";
                               sTopAdjustment = "0px";
                           }
                           // Left-aligned regions pin a full-height grip to the right edge with a
                           // horizontal resize cursor. The style also ends with z-index:10000
                           // after the computed zindex appears earlier in the same string.
                           sDivStyle = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1268584833)) + Borland.Vcl.Units.SysUtils.IntToStr(zindex) + ";right:0px; top: " + sTopAdjustment + "; height: 100%; width:" + sAdjustment + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 288063896)) + "border-top: none; border-bottom: none;border-left: 3px groove; border-right: 3px groove; POSITION: absolute; overflow: hidden; cursor: w-resize;z-index:10000;";
                       }
                       break;
                       case Borland.Vcl.TAlign.alRight:
                       {
                           if (isCompatible)
                           {
                               sAdjustment = "0px";
                               sTopAdjustment = "0px";
                           }
                           else
                           {
                               sAdjustment = "6px";
                               sTopAdjustment = "0px";
                           }
                           // Right-aligned regions mirror the left case. The grip is pinned to the
                           // left edge.
                           sDivStyle = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 444779744)) + Borland.Vcl.Units.SysUtils.IntToStr(zindex) + ";left:0px; top:" + sTopAdjustment + "; height: 100%; width:" + sAdjustment + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 966526980)) + "border-top: none; border-bottom: none;border-left: 3px groove; border-right: 3px groove; POSITION: absolute; overflow: hidden; cursor: w-resize;z-index:10000;";
                       }
                       break;
                   }
                   
                   // The grip tag is a sibling of the form, not inside it. Its id is HTMLName plus
                   // "_grip".
                   IWHTMLTag.TIWHTMLTag gripTag = default;
                   gripTag = result.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 487187381)), false);
                   gripTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 674867648)), HTMLName + "_grip");
                   // The mousedown handler returns GripMouseDown's result and passes the event and
                   // the direction text. The rest of the call text comes from a fixed string.
                   gripTag.AddStringParam("onmousedown", "return GripMouseDown(event,'" + sDir + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 885303980)));
                   // Applies the edge-specific style. The script file added next is requested
                   // through a direct cast of the context, which throws InvalidCastException if
                   // the context is not a TIWComponent40Context.
                   gripTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1467741000)), "" + sDivStyle);
                   ((IWRenderContext.TIWComponent40Context)AContext).AddScriptFile("/js/IWSplitter.js");
               }
               break;
           }
           
        }
        return result;
    }

    /// <summary>
    /// Empty override, so the region attaches no script events of its own.
    /// </summary>
    protected internal override void HookEvents(IWRenderContext.TIWPageContext40 APageContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
    {
        // no events
    }

    /// <summary>
    /// Runs the base initialisation first, then clears the splitter flag. A newly initialised
    /// region therefore behaves as a plain region until Splitter is set.
    /// </summary>
    protected internal override void InitControl()
    {
        base.InitControl();
        FSplitter = false;
    }

    /// <summary>
    /// Reuses RenderHTML, so splitter markup appears here too. The `as` cast yields null when the
    /// context is not an HTML component context.
    /// </summary>
    protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
    {
        IWMarkupLanguageTag.TIWMarkupLanguageTag result = default;
        result = RenderHTML(AContext as IWRenderContext.TIWBaseHTMLComponentContext);
        // During a partial update, this appends left, top, width and height text to the value of
        // an existing parameter on the result. The position comes from the base Left and Top, and
        // the size from HTMLWidth and HTMLHeight. The null-conditional call skips this step when
        // the result is null.
        if(IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().IsPartialUpdate)
        {
           ((IWHTMLTag.TIWHTMLTag)result)?.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1209460030)), ((IWHTMLTag.TIWHTMLTag)result).Params[string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 527281607))] + "left: " + Borland.Vcl.Units.SysUtils.IntToStr(base.Left) + ";top: " + Borland.Vcl.Units.SysUtils.IntToStr(base.Top) + ";width: " + Borland.Vcl.Units.SysUtils.IntToStr(HTMLWidth) + ";height: " + Borland.Vcl.Units.SysUtils.IntToStr(HTMLHeight) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 806438117)));
        }
        return result;
    }

    /// <summary>
    /// Chooses the prefix in priority order. An owning frame's name comes first, upper-cased. Next
    /// is the parent's own prefix when the parent is a base container. Otherwise the region's own
    /// name is used, upper-cased.
    /// </summary>
    protected internal override string ContainerPrefix()
    {
        string result = default;
        if(Borland.Vcl.TComponentHelper.get_Owner(this) is Borland.Vcl.TFrame)
        {
           result = Borland.Vcl.Units.SysUtils.UpperCase((Borland.Vcl.TComponentHelper.get_Owner(this) as Borland.Vcl.TFrame).Name);
        }
        else
        {
           if(IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Parent))
           {
              result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Parent).ContainerPrefix();
           }
           else
           {
              result = Borland.Vcl.Units.SysUtils.UpperCase(Name);
           }
        }
        return result;
    }

    /// <summary>
    /// Builds a "control" XML tag describing the region for asynchronous updates. It carries the
    /// HTML name, a fixed type string, style entries and the common properties.
    /// </summary>
    protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
        IWXMLTag.TIWXMLTag result = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWXMLTag.xq));
        try
        {
           result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 78485585)), HTMLName);
           result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1414402271)), "IWREGION");
           // Background and border colours are converted to RGB strings and wrapped in fixed style
           // text.
           this.AddAsyncStyle(result, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 447809148)) + IWColor.Units.IWColor.ColorToRGBString(Color) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 788857860)));
           this.AddAsyncStyle(result, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 967233154)) + IWColor.Units.IWColor.ColorToRGBString(BorderOptions.Color) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 108483805)));
           // The inner height and width subtract the border on both sides. For example, Height 100
           // with a NumericWidth of 2 gives 96. The checked context throws OverflowException
           // rather than wrapping.
           this.AddAsyncStyle(result, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1587921388)) + Borland.Vcl.Units.SysUtils.IntToStr(checked(Height - BorderOptions.NumericWidth * 2)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1602784681)));
           this.AddAsyncStyle(result, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 185433781)) + Borland.Vcl.Units.SysUtils.IntToStr(checked(Width - BorderOptions.NumericWidth * 2)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 305705174)));
           // With clipping on, the clip rectangle spans 0..Width by 0..Height. Each axis scrolls
           // only when its scroll bar is visible.
           if(ClipRegion)
           {
              this.AddAsyncStyle(result, "clip: rect(0px," + Borland.Vcl.Units.SysUtils.IntToStr(Width) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 386838607)) + Borland.Vcl.Units.SysUtils.IntToStr(Height) + "px,0px)");
              if(HorzScrollBar.Visible)
              {
                 this.AddAsyncStyle(result, "overflow-x: auto");
              }
              else
              {
                 this.AddAsyncStyle(result, "overflow-x: hidden");
              }
              
              if(VertScrollBar.Visible)
              {
                 this.AddAsyncStyle(result, "overflow-y: auto");
              }
              else
              {
                 this.AddAsyncStyle(result, "overflow-y: hidden");
              }
              
           }
           else
           {
              // Without clipping, the clip is reset to auto and both axes overflow visibly. This
              // undoes earlier clip styles on the client.
              this.AddAsyncStyle(result, "clip:rect(auto auto auto auto)");
              this.AddAsyncStyle(result, "overflow-x: visible");
              this.AddAsyncStyle(result, "overflow-y: visible");
           }
           
           // The flag set selects which shared properties are rendered onto the same tag: enabled,
           // CSS, visible, position, z-index, hint, font and alignment.
           aps.RenderAsyncCommonProperties(AContext, result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
        }
        catch(System.Exception)
        {
           // On any exception the partially built tag is released through FreeAndNil. That sets
           // the local to null, so the method then returns null rather than a half-filled tag.
           object resultObject = result;
           Borland.Vcl.Units.SysUtils.FreeAndNil(ref resultObject);
           result = resultObject as IWXMLTag.TIWXMLTag;
        }
        
        return result;
    }

    /// <summary>
    /// Applies a posted splitter value. It acts only when FSplitter is true and Align is an edge;
    /// any other state ignores the value.
    /// </summary>
    protected internal void SetValue([In] string AValue)
    {
        if(FSplitter)
        {
           switch (Align)
           {
               case Borland.Vcl.TAlign.alTop: case Borland.Vcl.TAlign.alBottom: case Borland.Vcl.TAlign.alLeft: case Borland.Vcl.TAlign.alRight:
               {
                   // A null or empty value leaves size and position untouched and skips the
                   // realign.
                   if(!string.IsNullOrEmpty(AValue))
                   {
                       string sTop = AValue;
                       // Fetch splits the value at a fixed delimiter. sLeft receives the text
                       // before it and sTop keeps the remainder. StrToInt throws if either part is
                       // not an integer, so the region is left unchanged in that case.
                       string sLeft = InGlobal.Units.InGlobal.Fetch(ref sTop, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 678993336)), true, true);
                       int iLeft = Borland.Vcl.Units.SysUtils.StrToInt(sLeft);
                       int iTop = Borland.Vcl.Units.SysUtils.StrToInt(sTop);
                       // The first number sets position and the second sets extent. Top sets only
                       // Height, and bottom sets Height and Top. Left sets only Width, and right,
                       // the default branch, sets Left and Width. The parent's ForceAlign then
                       // runs after the switch to re-lay out the siblings.
                       switch (Align)
                       {
                           case Borland.Vcl.TAlign.alTop:
                           {
                               base.Height = iTop;
                           }
                           break;
                           case Borland.Vcl.TAlign.alBottom:
                           {
                               base.Height = iTop;
                               base.Top = iLeft;
                           }
                           break;
                           case Borland.Vcl.TAlign.alLeft:
                           {
                               base.Width = iTop;
                           }
                           break;
                           default:
                           {
                               base.Left = iLeft;
                               base.Width = iTop;
                           }
                           break;
                       }
                       
                       (Parent as IWVCLBaseContainer.TIWBaseContainer).ForceAlign();
                   }
               }
               break;
           }
           
        }
    }

    /// <summary>
    /// Explicit interface member forwarding to the protected SetValue. The same pattern is used for
    /// SetFileValue, GetInputControlNames and IsForThisControl.
    /// </summary>
    void IWBaseInterfaces.IIWInputControl.SetValue(string AValue) => SetValue(AValue);

    /// <summary>
    /// File uploads are ignored; the region accepts no file value.
    /// </summary>
    protected internal void SetFileValue(IWNETFileParser.THTTPFile AFile)
    {
        // do nothing
    }

    void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) => SetFileValue(AFile);

    /// <summary>
    /// Always reports ceNone, and the setter below discards assignments.
    /// </summary>
    protected internal IWTypes.TIWControlEncode get_ControlEncode()
    {
        IWTypes.TIWControlEncode result = default;
        result = IWTypes.TIWControlEncode.ceNone;
        return result;
    }

    protected internal void set_ControlEncode(IWTypes.TIWControlEncode AValue)
    {
        // no implementation
    }

    /// <summary>
    /// Always false; assignments are discarded.
    /// </summary>
    protected internal bool get_NonEditableAsLabel()
    {
        bool result = default;
        result = false;
        return result;
    }

    protected internal void set_NonEditableAsLabel(System.Boolean AValue)
    {
        // no implementation
    }

    /// <summary>
    /// Always true; assignments are discarded.
    /// </summary>
    protected internal bool get_Editable()
    {
        bool result = default;
        result = true;
        return result;
    }

    protected internal void set_Editable(System.Boolean aValue)
    {
        // no implementation
    }

    /// <summary>
    /// Adds one field name, HTMLName plus a fixed suffix, to the list the framework reads. This
    /// happens only for an edge-aligned splitter. Otherwise the list is left untouched and the
    /// region declares no inputs.
    /// </summary>
    protected internal void GetInputControlNames(Borland.Vcl.TStringList ANames)
    {
        if(FSplitter)
        {
           switch (Align)
           {
               case Borland.Vcl.TAlign.alBottom: case Borland.Vcl.TAlign.alTop: case Borland.Vcl.TAlign.alLeft: case Borland.Vcl.TAlign.alRight:
               {
                   ANames.Add(HTMLName + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 422736480)));
               }
               break;
           }
           
        }
    }

    void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) => GetInputControlNames(ANames);

    /// <summary>
    /// Case-insensitive match of the incoming name against HTMLName plus a fixed suffix. Unlike
    /// GetInputControlNames, it does not check FSplitter or Align.
    /// </summary>
    protected internal bool IsForThisControl(string AName)
    {
        bool result = default;
        result = Borland.Vcl.Units.SysUtils.AnsiSameText(AName, HTMLName + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 61036640)));
        return result;
    }

    bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) => IsForThisControl(AName);

    /// <summary>
    /// Always true; the setter ignores its argument.
    /// </summary>
    protected internal bool get_SubmitOnAsyncEvent()
    {
        bool result = default;
        result = true;
        return result;
    }

    protected internal void set_SubmitOnAsyncEvent(System.Boolean Value)
    {
        // nothing needs to be done
    }

    /// <summary>
    /// Republishes the base alignment, which RenderHTML, SetValue and GetInputControlNames switch
    /// on to decide whether the region acts as a splitter and in which direction.
    /// </summary>
    [DefaultValue((short)0)]
    [Browsable(true)]
    public Borland.Vcl.TAlign Align
    {
        get
        {
            Borland.Vcl.TAlign result = default;
            result = base.Align;
            return result;
        }
        set
        {
            base.Align = value;
        }
        
    }

    /// <summary>
    /// Republished base property; its stored_ companion below delegates the streaming decision to
    /// the base class.
    /// </summary>
    public Borland.Vcl.TAnchors Anchors
    {
        get
        {
            Borland.Vcl.TAnchors result = default;
            result = base.Anchors;
            return result;
        }
        set
        {
            base.Anchors = value;
        }
        
    }

    public bool stored_Anchors()
    {
        bool result = default;
        result = base.stored_Anchors();
        return result;
    }

    /// <summary>
    /// Republished border settings. Their Color and NumericWidth feed RenderAsync's border colour
    /// and inner size.
    /// </summary>
    [Browsable(true)]
    public IWContainerBorderOptions.TIWContainerBorderOptions BorderOptions
    {
        get
        {
            IWContainerBorderOptions.TIWContainerBorderOptions result = default;
            result = base.BorderOptions;
            return result;
        }
        [param: In]
        set
        {
            base.BorderOptions = value;
        }
        
    }

    /// <summary>
    /// Republished base tab order, with a designer default of -1.
    /// </summary>
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public Borland.Vcl.TTabOrder TabOrder
    {
        get
        {
            Borland.Vcl.TTabOrder result = default;
            result = base.TabOrder;
            return result;
        }
        set
        {
            base.TabOrder = value;
        }
        
    }

    /// <summary>
    /// Republished base web colour, made visible in the designer.
    /// </summary>
    [Browsable(true)]
    public Borland.Vcl.TColor WebColor
    {
        get
        {
            Borland.Vcl.TColor result = default;
            result = base.WebColor;
            return result;
        }
        set
        {
            base.WebColor = value;
        }
        
    }

    /// <summary>
    /// Republished base property with a designer default of -1.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool ParentShowHint
    {
        get
        {
            bool result = default;
            result = base.ParentShowHint;
            return result;
        }
        set
        {
            base.ParentShowHint = value;
        }
        
    }

    /// <summary>
    /// Republished base property; its storage decision is delegated to the base stored_ShowHint.
    /// </summary>
    public bool ShowHint
    {
        get
        {
            bool result = default;
            result = base.ShowHint;
            return result;
        }
        set
        {
            base.ShowHint = value;
        }
        
    }

    public bool stored_ShowHint()
    {
        bool result = default;
        result = base.stored_ShowHint();
        return result;
    }

    /// <summary>
    /// Hint is exposed through explicit get_/set_ accessor methods that read and write the base
    /// Hint. The stored_ companion delegates to the base class.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public string get_Hint()
    {
        string result = default;
        result = base.Hint;
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Hint(string Value)
    {
        base.Hint = Value;
    }

    public bool stored_Hint()
    {
        bool result = default;
        result = base.stored_Hint();
        return result;
    }

    /// <summary>
    /// Republished base cursor setting, made visible in the designer.
    /// </summary>
    [Browsable(true)]
    public IWTypes.TIWCursor WebCursor
    {
        get
        {
            IWTypes.TIWCursor result = default;
            result = base.WebCursor;
            return result;
        }
        set
        {
            base.WebCursor = value;
        }
        
    }

    /// <summary>
    /// Republished clipping switch. RenderAsync reads it to choose between a clip rectangle with
    /// scroll rules and fully visible overflow.
    /// </summary>
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public bool ClipRegion
    {
        get
        {
            bool result = default;
            result = base.ClipRegion;
            return result;
        }
        set
        {
            base.ClipRegion = value;
        }
        
    }

    /// <summary>
    /// Reads and writes the layout manager through a cast of this instance to TIWHTML40Container
    /// instead of the base keyword.
    /// </summary>
    [Browsable(true)]
    public IWContainerLayout.TIWContainerLayout LayoutMgr
    {
        get
        {
            IWContainerLayout.TIWContainerLayout result = default;
            result = ((IWHTML40Container.TIWHTML40Container)this).LayoutMgr;
            return result;
        }
        set
        {
            ((IWHTML40Container.TIWHTML40Container)this).LayoutMgr = value;
        }
        
    }

    /// <summary>
    /// Republished base list of extra tag parameters.
    /// </summary>
    [Browsable(true)]
    public Borland.Vcl.TStringList ExtraTagParams
    {
        get
        {
            Borland.Vcl.TStringList result = default;
            result = base.ExtraTagParams;
            return result;
        }
        [param: In]
        set
        {
            base.ExtraTagParams = value;
        }
        
    }

    /// <summary>
    /// Republished z-index of the region itself. The splitter grip's z-index is computed from the
    /// children in RenderHTML, not from this value.
    /// </summary>
    [Browsable(true)]
    public int ZIndex
    {
        get
        {
            int result = default;
            result = base.ZIndex;
            return result;
        }
        set
        {
            base.ZIndex = value;
        }
        
    }


///////////////////////////////////////////////////////////////////////
//  Events
///////////////////////////////////////////////////////////////////////


    [MethodImpl(MethodImplOptions.Synchronized)]
    public new IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag()
    {
        // Hides the base accessor with a synchronized wrapper. The instance lock is held only
        // while the base value is read.
        IWBaseHTMLInterfaces.TIWOnHTMLTag result = default;
        result = base.get_OnHTMLTag();
        return result;
    }

    /// <summary>
    /// Synchronized wrapper that stores the handler through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnHTMLTag(IWBaseHTMLInterfaces.TIWOnHTMLTag AValue)
    {
        base.set_OnHTMLTag(AValue);
    }

    /// <summary>
    /// Redeclared event whose add and remove are synchronized and forward to the base event, so
    /// subscribers land on the base handler list.
    /// </summary>
    public new event IWBaseHTMLInterfaces.TIWOnHTMLTag OnHTMLTag
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            base.OnHTMLTag += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            base.OnHTMLTag -= value;
        }
        
    }
    /// <summary>
    /// Synchronized wrappers and a redeclared event for OnCreate, with the same forwarding as
    /// OnHTMLTag.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TNotifyEvent get_OnCreate()
    {
        Borland.Vcl.TNotifyEvent result = default;
        result = base.get_OnCreate();
        return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnCreate(Borland.Vcl.TNotifyEvent Value)
    {
        base.set_OnCreate(Value);
    }

    public new event Borland.Vcl.TNotifyEvent OnCreate
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            base.OnCreate += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            base.OnCreate -= value;
        }
        
    }
    /// <summary>
    /// Designer-visible switch for splitter behaviour. Setting it only stores FSplitter; the effect
    /// appears at the next render and on the next posted value.
    /// </summary>
    [Browsable(true)]
    public bool Splitter
    {
        get
        {
            bool result = default;
            result = FSplitter;
            return result;
        }
        set
        {
            FSplitter = value;
        }
        
    }

    /// <summary>
    /// Forces the IWRegion unit's class constructor to run before this type is first used.
    /// </summary>
    static TIWRegion()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
    }

    /// <summary>
    /// Passes the owner to the base constructor and adds no setup; FSplitter starts false from its
    /// field initializer.
    /// </summary>
    public TIWRegion(System.ComponentModel.Component AOwner): base(AOwner)
    {
    }

}

}
