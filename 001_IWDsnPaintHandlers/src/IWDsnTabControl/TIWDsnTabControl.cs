/*
 * Adds two design-time verbs to a tab control, Add page and Remove page, by reporting a count of
 * 2, naming each index in GetVerb and acting on it in ExecuteVerb. Each verb changes the control's
 * Pages, tells the Designer that the form changed and repaints the control.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;

namespace IWDsnTabControl
{
	using IWForm;
	using IWCompTabControl;
	using IWHTMLContainer;
	using IWTypes;
	using IWRegion;

	[TUnitNameAttribute("IWDsnTabControl")]
		public class TIWDsnTabControl : TDefaultEditor
	{
		public override void ExecuteVerb(int Index)
		{
			IWCompTabControl.TIWTabControl vTabControl;
			bool vPageExists;
			int tempPageNameIndex;
			int vPageNameIndex;
			IWCompTabControl.TIWTabPage vNewPage;
			int vTempIndex;
			object vTempObject;
			vTabControl = (IWCompTabControl.TIWTabControl) Component;
			switch (Index)
			{
				case 0:
				{
					vNewPage = new IWCompTabControl.TIWTabPage(vTabControl.Owner);
					// Finds the lowest N for which no page is named after the control plus PageN,
					// scanning all pages again for each N; with Page0 and Page2 present, N is 1.
					vPageNameIndex = 0;

					do
					{
						vPageExists = false;
						tempPageNameIndex = 0;
						vTempIndex = checked(vTabControl.Pages.Count - 1);

						if (tempPageNameIndex <= vTempIndex)
						{
							do
							{
								if (vPageExists || (vTabControl.Pages[tempPageNameIndex] as IWCompTabControl.TIWTabPage).Name == vTabControl.Name + "Page" + Borland.Vcl.Units.SysUtils.IntToStr(vPageNameIndex))
								{
									vPageExists = true;
								}

								tempPageNameIndex = checked(tempPageNameIndex + 1);
							}
							while (tempPageNameIndex != checked(vTempIndex + 1));
						}

						if (vPageExists)
						{
							vPageNameIndex = checked(vPageNameIndex + 1);
						}
					}
					while (!(!vPageExists));

					vNewPage.Name = vTabControl.Name + "Page" + Borland.Vcl.Units.SysUtils.IntToStr(vPageNameIndex);
					vNewPage.Parent = vTabControl;
					// TabOrder and Title come from Pages.Count - 1, read after Parent is set, and
					// the page sits 20 pixels down, leaving the top 20 pixels of the control
					// uncovered.
					vNewPage.TabOrder = checked((short)((short)(vTabControl.Pages.Count - 1)));
					vNewPage.Title = "Page" + Borland.Vcl.Units.SysUtils.IntToStr((int)vNewPage.TabOrder);
					vNewPage.Height = checked(vTabControl.Height - 20);
					vNewPage.Width = vTabControl.Width;
					vNewPage.Top = 20;
					vNewPage.Anchors = checked((TAnchors)((1 << (int)TAnchorKind.akLeft) | (1 << (int)TAnchorKind.akTop) | (1 << (int)TAnchorKind.akRight) | (1 << (int)TAnchorKind.akBottom)));
					vNewPage.BringToFront();
					Designer.Modified();
					Designer.SelectComponent(vNewPage);
					vTabControl.Repaint();

					break;
				}
				case 1:
				{
					// Removes the active page only when ActivePage indexes an existing page; the
					// control is told through pageRemoved before the page is freed.
					if (vTabControl.Pages.Count > 0 && vTabControl.ActivePage < vTabControl.Pages.Count)
					{
						vNewPage = vTabControl.Pages[vTabControl.ActivePage] as IWCompTabControl.TIWTabPage;
						vTabControl.pageRemoved(vNewPage);
						vTempObject = vNewPage;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref vTempObject);
						vNewPage = vTempObject as IWCompTabControl.TIWTabPage;
						Designer.Modified();
						vTabControl.Repaint();
					}

					break;
				}
			}

			// Runs for every index, including indices with no matching case, which only repaint.
			vTabControl.Repaint();
		}

		public override string GetVerb(int AIndex)
		{
			// Indices other than 0 and 1 return null.
			string vVerb = default;

			switch (AIndex)
			{
				case 0:
				{
					vVerb = "Add page";
					break;
				}

				case 1:
				{
					vVerb = "Remove page";
					break;
				}
			}

			return vVerb;
		}

		public override int GetVerbCount()
		{
			int vCount = 2;
			return vCount;
		}

		static TIWDsnTabControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnTabControl.Units.IWDsnTabControl).TypeHandle);
		}

		public TIWDsnTabControl(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base (AComponent, ADesigner)
		{
		}
	}
}
