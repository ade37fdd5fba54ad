/*
 * Gives each of a long list of control class names a design-time paint handler through
 * IWBaseControl.IWRegisterPaintHandler, keyed by a class-name string. The static constructor first
 * forces the type initializers of the units this code depends on, in a fixed order. Only then does
 * it call init, so the static setup of those units has run before init reads their Meta and
 * MetaClass members. init makes no decisions of its own: it is a flat table of name-and-handler
 * pairs. Many names share one argument, for example the plain, data-bound, 32 and WAP forms of the
 * same control.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing;

using Borland.Delphi;

using Borland.Studio.ToolsAPI;

using IWHTMLControls;
using IWFont;
using IWHTMLControls32;
using IWDsnPaint;
using IWDsnPaintHandlers.Units;
using IWBaseControl;
using IWBaseWAPControl;
using IWBaseHTMLControl;
using IWControl;
using IWWAPControls;
using IWExtCtrlsWAP;
using IWCompButtonWAP;
using IWCompCheckBoxWAP;
using IWCompEditWAP;
using IWCompLabel32;
using IWCompTabControl;
using IWContainerBorderOptions;
using IWCompLabelWAP;
using IWCompListBoxWAP;
using IWCompRadioButtonWAP;
using IWDBStdCtrls;
using IWDBExtCtrlsWAP;
using IWExtCtrls;
using IWFormDsn;
using IWGrids;
using IWColor;
using IWGridCommon;
using IWBaseHTMLForm;
using SWSystem;


namespace IWDsnPaintHandlers.Units
{
	/// <summary>
	/// The class holds no state of its own; all of its work happens during type initialization.
	/// Because it declares an explicit static constructor, that work runs when this class is first
	/// touched, for example by a call to init, and not earlier.
	/// </summary>
	public static class IWDsnPaintHandlers
	{
        /// <summary>
        /// Runs at most once per application domain. The forced initializations below run in the
        /// order listed, so a unit listed earlier finishes its static setup before any unit listed
        /// after it begins, unless its initializer had already run by then.
        /// </summary>
        static IWDsnPaintHandlers()
		{
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers).TypeHandle);
            // RunClassConstructor returns at once for a type whose initializer has already run.
            // Listing a unit that was initialized elsewhere is therefore harmless. For a unit not
            // yet initialized, this is the point where its static setup executes.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // After the base runtime units come the font, design-paint and color units. init
            // refers to IWDsnPaint for the shared TIWPaintHandlerComponent argument, so that unit
            // has been initialized before init runs.
            RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaint.Units.IWDsnPaint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            // init calls IWRegisterPaintHandler on this unit for every entry, so its type
            // initializer has completed before the first registration.
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWFormDsn.Units.IWFormDsn).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLForm.Units.IWBaseHTMLForm).TypeHandle);
            // Several units from here on, such as IWCompLabel, IWCompButton and IWCompText, have
            // no using directive above. The fully qualified typeof expressions still reach them,
            // so their initializers run all the same.
            RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel.Units.IWCompLabel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompButton.Units.IWCompButton).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompText.Units.IWCompText).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRectangle.Units.IWCompRectangle).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompProgressBar.Units.IWCompProgressBar).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckbox.Units.IWCompCheckbox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo.Units.IWCompMemo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButton.Units.IWCompRadioButton).TypeHandle);
            // This block covers the 32 forms of the control units, matching the 32 class names
            // registered near the end of init.
            RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel32.Units.IWCompLabel32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompButton32.Units.IWCompButton32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit32.Units.IWCompEdit32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompText32.Units.IWCompText32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRectangle32.Units.IWCompRectangle32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo32.Units.IWCompMemo32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGrids32.Units.IWGrids32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButton32.Units.IWCompRadioButton32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckbox32.Units.IWCompCheckbox32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox32.Units.IWCompListbox32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompMenu.Units.IWCompMenu).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrlsWAP.Units.IWDBExtCtrlsWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCSStdCtrls.Units.IWCSStdCtrls).TypeHandle);
            // This block covers the WAP forms of the control units, matching the WAP class names
            // registered at the end of init.
            RuntimeHelpers.RunClassConstructor(typeof(IWCompLabelWAP.Units.IWCompLabelWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompEditWAP.Units.IWCompEditWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckBoxWAP.Units.IWCompCheckBoxWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompButtonWAP.Units.IWCompButtonWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrlsWAP.Units.IWExtCtrlsWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButtonWAP.Units.IWCompRadioButtonWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWWAPControls.Units.IWWAPControls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRegion32.Units.IWRegion32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompTabControl.Units.IWCompTabControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPControl.Units.IWBaseWAPControl).TypeHandle);
            // init is called last, after every forced initializer above. If any of those throws,
            // nothing is registered. An exception escaping a static constructor surfaces as
            // TypeInitializationException and leaves this class unusable for the rest of the
            // application domain.
            init();
		}
		/// <summary>
		/// Each call passes a class-name literal and a handler argument. The strings are not
		/// derived from any type, so nothing at compile time checks them against the control
		/// classes they name, and a renamed control class needs its string changed here by hand.
		/// The method is public, so it can also be called outside the static constructor. Such a
		/// call repeats the same sequence of registrations.
		/// </summary>
		public static void init()
		{
			// The tab control and the tab page each take their own dedicated handler. Both are
			// reached through their Meta classes' Instance member.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWTabControl", TIWPaintHandlerTabControl.MetaTIWPaintHandlerTabControl.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWTabPage", TIWPaintHandlerTabPage.MetaTIWPaintHandlerTabPage.Instance);
			// Names from here through TIWTreeView all share the generic TIWPaintHandlerComponent
			// instance from IWDsnPaint. That covers the applet, both chart forms, the chart
			// legend, both flash forms, the grid, the timer and the tree view. The same instance
			// is passed again later for TIWDBGrid, TIWHTMLDynamicChart, TIWDynamicChartLegend and
			// TIWGrid32.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWApplet", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDynamicChart", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWHTMLDynamicChartLegend", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWFlash", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWHTMLFlash", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWGrid", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWTimer", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWTreeView", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			// The radio group gets a dedicated handler, separate from the one used for single
			// radio buttons further down.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRadioGroup", TIWPaintHandlerRadioGroup.MetaTIWPaintHandlerRadioGroup.Instance);
			// The plain rectangle and its HTML form pass the same argument, so both are drawn by
			// one handler.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRectangle", TIWPaintHandlerRectangle.MetaTIWPaintHandlerRectangle.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWHTMLRectangle", TIWPaintHandlerRectangle.MetaTIWPaintHandlerRectangle.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWLabel", TIWPaintHandlerLabel.MetaTIWPaintHandlerLabel.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWButton", TIWPaintHandlerButton.MetaTIWPaintHandlerButton.Instance);
			// TIWEdit and TIWTimeEdit pass the same argument, TIWPaintHandlerEdit.Meta.er. The
			// data-bound TIWDBEdit below passes it as well.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWEdit", TIWPaintHandlerEdit.Meta.er);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWTimeEdit", TIWPaintHandlerEdit.Meta.er);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWMemo", TIWPaintHandlerMemo.Meta.es);
			// TIWLink and TIWURL share TIWPaintHandlerLink.Meta.et.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWLink", TIWPaintHandlerLink.Meta.et);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWURL", TIWPaintHandlerLink.Meta.et);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWText", TIWPaintHandlerText.Meta.eu);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWList", TIWPaintHandlerList.Meta.ev);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWHRule", TIWPaintHandlerHRule.Meta.ew);
			// Three image names, for a plain image, an image file and an image button, share
			// TIWPaintHandlerImage.Meta.ex.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWImage", TIWPaintHandlerImage.Meta.ex);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWImageFile", TIWPaintHandlerImage.Meta.ex);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWImageButton", TIWPaintHandlerImage.Meta.ex);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRadioButton", TIWPaintHandlerRadioButton.Meta.ey);
			// TIWFile is reached through Meta.Instance instead of a short-named Meta member. The
			// same argument is used again for TIWDBFile below.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWFile", TIWPaintHandlerFile.Meta.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWComboBox", TIWPaintHandlerComboBox.Meta.ez);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWListBox", TIWPaintHandlerListBox.Meta.fa);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWCheckBox", TIWPaintHandlerCheckBox.Meta.fb);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWProgressBar", TIWPaintHandlerProgressBar.Meta.fc);
			// From here the CS and DB forms mostly pass the same argument as their plain
			// counterparts registered above. For example, TIWCSLabel and TIWDBLabel take the
			// TIWLabel handler, and TIWDBCheckBox takes the TIWCheckBox one. The lookup combo and
			// list boxes take the ordinary combo and list box arguments.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWCSLabel", TIWPaintHandlerLabel.MetaTIWPaintHandlerLabel.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBFile", TIWPaintHandlerFile.Meta.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBGrid", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBEdit", TIWPaintHandlerEdit.Meta.er);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLabel", TIWPaintHandlerLabel.MetaTIWPaintHandlerLabel.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBCheckBox", TIWPaintHandlerCheckBox.Meta.fb);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBComboBox", TIWPaintHandlerComboBox.Meta.ez);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLookupComboBox", TIWPaintHandlerComboBox.Meta.ez);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBListBox", TIWPaintHandlerListBox.Meta.fa);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLookupListBox", TIWPaintHandlerListBox.Meta.fa);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBText", TIWPaintHandlerText.Meta.eu);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBMemo", TIWPaintHandlerMemo.Meta.es);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBImage", TIWPaintHandlerImage.Meta.ex);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBImage", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			// The DB navigator gets a handler of its own, with no plain counterpart in this list.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBNavigator", TIWPaintHandlerDBNavigator.Meta.fd);
			// The DB 32 entries pass the same arguments as the plain 32 entries further down. For
			// example, TIWDBEdit32 and TIWEdit32 both take TIWPaintHandlerEdit32.Meta.fe, and
			// TIWDBRadioGroup32 and TIWRadioGroup32 both take TIWPaintHandlerRadioGroup32.Meta.fm.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBEdit32", TIWPaintHandlerEdit32.Meta.fe);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBComboBox32", TIWPaintHandlerComboBox32.Meta.ff);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBCheckBox32", TIWPaintHandlerCheckBox32.Meta.fg);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLabel32", TIWPaintHandlerLabel32.Meta.fh);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBListBox32", TIWPaintHandlerListBox32.Meta.fi);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLookupComboBox32", TIWPaintHandlerComboBox32.Meta.ff);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLookupListBox32", TIWPaintHandlerListBox32.Meta.fi);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBMemo32", TIWPaintHandlerMemo32.Meta.fj);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBText32", TIWPaintHandlerText32.Meta.fk);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBImage32", TIWPaintHandlerImage32.Meta.fl);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBRadioGroup32", TIWPaintHandlerRadioGroup32.Meta.fm);
			// The DB WAP entries mirror the WAP entries at the end of init. For example,
			// TIWDBEditWAP and TIWEditWAP both take TIWPaintHandlerEditWAP.Meta.fo, and the lookup
			// forms reuse the combo and list box WAP arguments.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLabelWAP", TIWPaintHandlerLabelWAP.Meta.fn);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBEditWAP", TIWPaintHandlerEditWAP.Meta.fo);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBCheckBoxWAP", TIWPaintHandlerCheckBoxWAP.Meta.fp);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBComboBoxWAP", TIWPaintHandlerComboBoxWAP.Meta.fq);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBListBoxWAP", TIWPaintHandlerListBoxWAP.Meta.fr);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLookupComboBoxWAP", TIWPaintHandlerComboBoxWAP.Meta.fq);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBLookupListBoxWAP", TIWPaintHandlerListBoxWAP.Meta.fr);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDBImageWAP", TIWPaintHandlerImageWAP.Meta.fs);
			// The CS navigator has its own handler, separate from the DB navigator's.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWCSNavigator", TIWPaintHandlerCSNavigator.Meta.ft);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWHTMLDynamicChart", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWDynamicChartLegend", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			// This block covers the plain 32 controls. Most of them take a 32-specific handler,
			// but TIWHRule32 passes the same TIWPaintHandlerHRule.Meta.ew argument as the non-32
			// TIWHRule.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWLabel32", TIWPaintHandlerLabel32.Meta.fh);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWButton32", TIWPaintHandlerButton32.Meta.fu);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWEdit32", TIWPaintHandlerEdit32.Meta.fe);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWHRule32", TIWPaintHandlerHRule.Meta.ew);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWList32", TIWPaintHandlerList32.Meta.fv);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWComboBox32", TIWPaintHandlerComboBox32.Meta.ff);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWListBox32", TIWPaintHandlerListBox32.Meta.fi);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWImage32", TIWPaintHandlerImage32.Meta.fl);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWImageFile32", TIWPaintHandlerImage32.Meta.fl);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRadioGroup32", TIWPaintHandlerRadioGroup32.Meta.fm);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWGrid32", IWDsnPaint.TIWPaintHandlerComponent.MetaTIWPaintHandlerComponent.Instance);
			// TIWURL32 and TIWHyperLink32 further down share TIWPaintHandlerLink32.Meta.fw.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWURL32", TIWPaintHandlerLink32.Meta.fw);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWMemo32", TIWPaintHandlerMemo32.Meta.fj);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWText32", TIWPaintHandlerText32.Meta.fk);
			// The entries from here through TIWRegion32 that take dedicated handlers are reached
			// through a MetaClass member instead of Meta. These are the radio button 32, rectangle
			// 32, file 32, region and region 32 entries. TIWCheckBox32 and TIWHyperLink32 in
			// between reuse Meta arguments from above.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRadioButton32", TIWPaintHandlerRadioButton32.MetaClass.hm);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRectangle32", TIWPaintHandlerRectangle32.MetaClass.hn);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWCheckBox32", TIWPaintHandlerCheckBox32.Meta.fg);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWHyperLink32", TIWPaintHandlerLink32.Meta.fw);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWFile32", TIWPaintHandlerFile32.MetaClass.ho);
			// The region and region 32 entries take separate handlers, unlike most plain and 32
			// pairs, which also differ. The region handlers are reached only by these two names.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRegion", TIWPaintHandlerRegion.MetaClass.hp);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRegion32", TIWPaintHandlerRegion32.MetaClass.hq);
			// This block covers the WAP controls. The label, edit, check box, list box, combo box
			// and image entries take the same arguments as their DB WAP forms registered above.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWLabelWAP", TIWPaintHandlerLabelWAP.Meta.fn);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWEditWAP", TIWPaintHandlerEditWAP.Meta.fo);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWCheckBoxWAP", TIWPaintHandlerCheckBoxWAP.Meta.fp);
			// The WAP radio button uses a MetaClass member, while the WAP button uses
			// Meta.Instance.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWRadioButtonWAP", TIWPaintHandlerRadioButtonWAP.MetaClass.hr);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWButtonWAP", TIWPaintHandlerButtonWAP.Meta.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWListBoxWAP", TIWPaintHandlerListBoxWAP.Meta.fr);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWComboBoxWAP", TIWPaintHandlerComboBoxWAP.Meta.fq);
			// Three WAP link names, for hyperlink, link and URL, share
			// TIWPaintHandlerLinkWAP.Meta.Instance.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWHyperLinkWAP", TIWPaintHandlerLinkWAP.Meta.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWLinkWAP", TIWPaintHandlerLinkWAP.Meta.Instance);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWURLWAP", TIWPaintHandlerLinkWAP.Meta.Instance);
			// TIWImageWAP and TIWImageFileWAP share TIWPaintHandlerImageWAP.Meta.fs with
			// TIWDBImageWAP registered above.
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWImageWAP", TIWPaintHandlerImageWAP.Meta.fs);
			IWBaseControl.Units.IWBaseControl.IWRegisterPaintHandler("TIWImageFileWAP", TIWPaintHandlerImageWAP.Meta.fs);
		}
	}
}
