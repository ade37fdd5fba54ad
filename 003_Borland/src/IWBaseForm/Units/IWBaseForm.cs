/*
 * Finds the components that a name refers to inside a tree of IntraWeb containers and frames, and
 * finds the form that a VCL control sits on. The static constructor initializes every unit this
 * one depends on before calling the empty InitializeUnit. MessageFormInterface and
 * TestFrameWorkInterface ask IWBaseInterfaces for an interface by type handle, and return null
 * when the object is null or lacks it. LocateComponent recurses through containers and frames and
 * collects matches in an array that grows by one entry per hit. ValidParentIWForm wraps
 * GetParentIWForm and throws when no form is found.
 */
using System;
using System.Runtime.CompilerServices;

namespace IWBaseForm.Units
{
    public sealed class IWBaseForm
    {
        /// <summary>
        /// Each RunClassConstructor call runs that unit's static constructor unless it has already
        /// run, so the listed units are set up in this order before InitializeUnit. A unit whose
        /// initializer is already running on this thread, as with the mutual references between
        /// this unit and IWFormDsn, returns at once.
        /// </summary>
        static IWBaseForm()
        { RuntimeHelpers.RunClassConstructor(typeof (IWBaseForm).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Controls).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLComponent.Units.IWVCLComponent).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLClasses.Units.IWVCLClasses).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.TypInfo).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWFormDsn.Units.IWFormDsn).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWContainer.Units.IWContainer).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWColor.Units.IWColor).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWTypes.Units.IWTypes).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWStreams.Units.IWStreams).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWApplication.Units.IWApplication).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWRenderContext.Units.IWRenderContext).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Consts).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWException.Units.IWException).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWResourceStrings.Units.IWResourceStrings).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWGlobal.Units.IWGlobal).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (SWSystem.Units.SWSystem).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseControl.Units.IWBaseControl).TypeHandle);
          InitializeUnit();
        }

        private static class UnitTypes
        { private static TIWBaseForm TIWBaseForm;

          private static System.ComponentModel.Component[] TComponentArray;

          private static IIWMessageForm IIWMessageForm;

          private static IIWTestFrameWork IIWTestFrameWork;
        }

        /// <summary>
        /// A null AInstance gives null without any lookup. Otherwise the as cast turns a missing or
        /// non-matching result into null too.
        /// </summary>
        public static IIWMessageForm MessageFormInterface(object AInstance)
        { IIWMessageForm result = null;
          if (AInstance != null)
          { object found;
            IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AInstance, typeof (IIWMessageForm).TypeHandle, out found);
            result = found as IIWMessageForm;
          }

          return result;
        }

        /// <summary>
        /// Works like MessageFormInterface but for IIWTestFrameWork, and a null AObject gives null.
        /// </summary>
        public static IIWTestFrameWork TestFrameWorkInterface(object AObject)
        { IIWTestFrameWork result = null;
          if (AObject != null)
          { object found;
            IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof (IIWTestFrameWork).TypeHandle, out found);
            result = found as IIWTestFrameWork;
          }

          return result;
        }

        /// <summary>
        /// Returns the matching components under ARoot, or null, never an empty array, when there
        /// are none. ALevel is the recursion depth, raised by 1 on each recursive call. Only at
        /// ALevel 0 or below are matches from inside a frame filtered by the combined-name rule.
        /// </summary>
        public static System.ComponentModel.Component[] LocateComponent(string AName, System.ComponentModel.Component ARoot, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] int ALevel)
        { System.ComponentModel.Component[] childInputs = new System.ComponentModel.Component[0];
          System.ComponentModel.Component[] rootInputs = null;

          // A hidden base control that does not support IIWSubmitInvisible cuts off its whole
          // subtree.
          if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(ARoot) && !IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(ARoot, typeof (IWBaseInterfaces.IIWSubmitInvisible).TypeHandle) && !IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(ARoot).Visible)
          { return rootInputs; }

          if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(ARoot))
          { IWBaseInterfaces.IIWBaseContainer ARootContainer = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot);
            // A direct hit by name takes the else branch. The children are scanned only when the
            // container has no component of that name.
            if (ARootContainer.FindComponentByName(AName) == null)
            { int componentCount = ARootContainer.IWComponentsCount;
              for (int ChildIndex = 0; ChildIndex < componentCount; ChildIndex++)
              { if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(ARootContainer[ChildIndex]) || ARootContainer[ChildIndex] is Borland.Vcl.TFrame)
                { childInputs = LocateComponent(AName, ARootContainer[ChildIndex], ALevel + 1);
                  int childCount = childInputs == null ? 0 : childInputs.Length;
                  for (int x = 0; x < childCount; x++)
                  { System.Array.Resize(ref rootInputs, (rootInputs == null ? 0 : rootInputs.Length) + 1);
                    rootInputs[rootInputs.Length - 1] = childInputs[x]; }
                }

                // Input controls match through IsForThisControl rather than by component name, so
                // one name can yield several controls.
                if (IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(ARootContainer[ChildIndex]) && IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(ARootContainer[ChildIndex]).IsForThisControl(AName))
                { System.Array.Resize(ref rootInputs, (rootInputs == null ? 0 : rootInputs.Length) + 1);
                  rootInputs[rootInputs.Length - 1] = ARootContainer[ChildIndex]; }
              }
            }

            else
            { System.Array.Resize(ref rootInputs, (rootInputs == null ? 0 : rootInputs.Length) + 1);
              rootInputs[rootInputs.Length - 1] = ARootContainer.FindComponentByName(AName); }
          }

          else if (ARoot is Borland.Vcl.TFrame && (ARoot as Borland.Vcl.TFrame).Visible)
          { int componentCount = Borland.Vcl.TComponentHelper.get_ComponentCount(ARoot);
            for (int ChildIndex = 0; ChildIndex < componentCount; ChildIndex++)
            { System.ComponentModel.Component child = Borland.Vcl.TComponentHelper.get_Components(ARoot, ChildIndex);
              if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(child))
              { childInputs = LocateComponent(AName, child, ALevel + 1);
                int childCount = childInputs == null ? 0 : childInputs.Length;
                for (int x = 0; x < childCount; x++)
                { if (ALevel <= 0 && !Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Vcl.TComponentHelper.get_Name(childInputs[x]) + Borland.Vcl.TComponentHelper.get_Name(ARoot), AName))
                  { continue; }
                  System.Array.Resize(ref rootInputs, (rootInputs == null ? 0 : rootInputs.Length) + 1);
                  rootInputs[rootInputs.Length - 1] = childInputs[x]; }

                // After any container child, the loop ends as soon as rootInputs holds an entry,
                // even one from an earlier child, so later components go unexamined.
                if (rootInputs != null)
                break;
              }

              if (IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(child))
              { IWBaseInterfaces.IIWInputControl childInput = IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(child);
                string rootName = Borland.Vcl.TComponentHelper.get_Name(ARoot);
                // AName is cut at a position given by the frame name's length, with a null name
                // counting as 0, and the rest of the string is passed on.
                if (childInput.IsForThisControl(Borland.Delphi.Units.System.Copy(AName, (rootName == null ? 0 : rootName.Length), int.MaxValue)))
                { System.Array.Resize(ref rootInputs, (rootInputs == null ? 0 : rootInputs.Length) + 1);
                  rootInputs[rootInputs.Length - 1] = child; }
              }
            }
          }

          return rootInputs;
        }

        /// <summary>
        /// Climbs Parent until it meets a TIWBaseForm or a control with no parent. A result of null
        /// means the topmost ancestor is not a form. Control must not be null.
        /// </summary>
        internal static TIWBaseForm GetParentIWForm(Borland.Vcl.TControl Control)
        { while (Control.Parent != null && !(Control is TIWBaseForm))
          Control = Control.Parent;
          return Control as TIWBaseForm;
        }

        /// <summary>
        /// With no form ancestor this throws EInvalidOperation, with the SParentRequired resource
        /// string formatted with the control's Name.
        /// </summary>
        internal static TIWBaseForm ValidParentIWForm(Borland.Vcl.TControl Control)
        { TIWBaseForm result = GetParentIWForm(Control);
          if (result == null)
          { Borland.Vcl.EInvalidOperation.MetaEInvalidOperation createKind = Borland.Vcl.EInvalidOperation.MetaEInvalidOperation.Instance;
            string message = Borland.Delphi.Units.System.LoadResString(typeof (Borland.Vcl.Units.Consts), "Borland.Vcl.Consts:SParentRequired");
            object[] args = new object[1];
            args[0] = Control.Name;
            throw Borland.Vcl.EInvalidOperation.CreateFmt(createKind, message, args); }

          return result;
        }

        /// <summary>
        /// The static constructor calls this last, so anything placed here sees all the listed
        /// units already initialized.
        /// </summary>
        public static void InitializeUnit()
        { }
    }
}
