/*
 * Design-time component editor for the tab control that adds two context-menu verbs. GetVerb and
 * GetVerbCount describe them. ExecuteVerb either creates a uniquely named page, sizes it below a
 * 20-pixel top strip and selects it in the designer, or frees the active page. Both paths tell the
 * designer the form changed and repaint the tab control.
 */
using System;
using System.ComponentModel;
using Borland.Vcl.Design.DesignEditors;
using Borland.Delphi;
using Borland.Vcl;
namespace IWDsnTabControl
{
    [Borland.Delphi.TUnitNameAttribute("IWDsnTabControl")]
    public class TIWDsnTabControl : Borland.Vcl.Design.TDefaultEditor
    {
        /// <summary>
        /// Returns null for any index other than 0 or 1.
        /// </summary>
        public override string GetVerb(int AIndex)
        {
            string result = default(string);
            switch (AIndex)
            {
                case 0:
                    result = "Add page";
                    break;
                case 1:
                    result = "Remove page";
                    break;
            }
            return result;
        }
        public override int GetVerbCount()
        {
            int result = default(int);
            result = 2;
            return result;
        }
        public override void ExecuteVerb(int Index)
        {
            IWCompTabControl.TIWTabControl ATabControl;
            IWCompTabControl.TIWTabPage LPage;
            int LCount;
            bool LFound;
            int LIxPage;
            object FreeOnRelease;
            // Component is the tab control this editor was created for.
            ATabControl = ((IWCompTabControl.TIWTabControl)(Component));
            switch (Index)
            {
                case 0:
                    // The page is owned by the tab control's owner, not by the tab control itself.
                    LPage = new IWCompTabControl.TIWTabPage(ATabControl.Owner);
                    LCount = 0;
                    // Finds the smallest N for which no page is named Name + "Page" + N,
                    // rescanning every page each time N grows; with TabControl1Page0 and
                    // TabControl1Page1 present, N ends at 2.
                    do
                    {
                        LFound = false;
                        for (LIxPage = 0; LIxPage < ATabControl.Pages.Count; LIxPage++)
                        {
                            LFound = LFound || (((IWHTMLContainer.TIWHTMLContainer)(ATabControl.Pages.get_Items(LIxPage) as IWCompTabControl.TIWTabPage)).Name == ATabControl.Name + "Page" + Borland.Vcl.Units.SysUtils.IntToStr(LCount));
                        }
                        if (LFound)
                        {
                            LCount = checked(LCount + 1);
                        }
                    } while (LFound);
                    ((IWHTMLContainer.TIWHTMLContainer)LPage).Name = ATabControl.Name + "Page" + Borland.Vcl.Units.SysUtils.IntToStr(LCount);
                    LPage.Parent = ((Borland.Vcl.TWinControl)(ATabControl));
                    ((IWRegion.TIWCustomRegion)LPage).TabOrder = ((Borland.Vcl.TTabOrder)(checked(ATabControl.Pages.Count - 1)));
                    LPage.Title = "Page" + Borland.Vcl.Units.SysUtils.IntToStr((int)((IWRegion.TIWCustomRegion)LPage).TabOrder);
                    // The page sits below a 20-pixel strip at the top, spans the full width, and
                    // is anchored on all sides so it resizes with the control.
                    LPage.Height = checked(ATabControl.Height - 20);
                    LPage.Width = ATabControl.Width;
                    LPage.Top = 20;
                    LPage.Anchors = (Borland.Vcl.TAnchors)((Borland.Vcl.TAnchorKind.akLeft | Borland.Vcl.TAnchorKind.akTop | Borland.Vcl.TAnchorKind.akRight | Borland.Vcl.TAnchorKind.akBottom));
                    // After bringing the page to the front, the designer is told the form changed
                    // and the new page is selected.
                    LPage.BringToFront();
                    ((Borland.Vcl.Design.IDesigner60)Designer).Modified();
                    ((Borland.Vcl.Design.IDesigner60)Designer).SelectComponent(((System.MarshalByRefObject)(LPage)));
                    ATabControl.Repaint();
                    break;
                case 1:
                    // Only an ActivePage inside the Pages range is removed. pageRemoved is told
                    // about the page before it is freed, and FreeAndNil goes through an object
                    // variable because it takes a ref object.
                    if (ATabControl.Pages.Count > 0 && ATabControl.ActivePage < ATabControl.Pages.Count)
                    {
                        LPage = ATabControl.Pages.get_Items(ATabControl.ActivePage) as IWCompTabControl.TIWTabPage;
                        ATabControl.pageRemoved(LPage);
                        FreeOnRelease = LPage;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeOnRelease);
                        LPage = FreeOnRelease as IWCompTabControl.TIWTabPage;
                        ((Borland.Vcl.Design.IDesigner60)Designer).Modified();
                        ATabControl.Repaint();
                    }
                    break;
                default:
                    break;
            }
            // Repaints after every verb, including unknown indexes.
            ATabControl.Repaint();
        }
        static TIWDsnTabControl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnTabControl.Units.IWDsnTabControl).TypeHandle);
        }
        public TIWDsnTabControl(System.ComponentModel.Component AComponent, Borland.Vcl.Design.IDesigner ADesigner) : base(AComponent, ADesigner)
        { }
    }
}
