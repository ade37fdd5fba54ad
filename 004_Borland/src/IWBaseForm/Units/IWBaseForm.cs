/*
 * Helpers for walking a tree of controls and components. FindParentForm climbs Parent links upward
 * to the nearest TIWBaseForm, and GetParentForm wraps it so that a missing form raises an error.
 * MessageFormInterface and TestFrameWorkInterface ask GetIWInterface for one interface each and
 * give null when the object is null or lacks that interface. LocateComponent searches downward
 * through containers and frames, recursing with a depth counter. It gathers every component that
 * matches a name into an array that grows by one slot per match.
 */
namespace IWBaseForm.Units
{
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWApplication.Units;
    using IWBaseControl.Units;
    using IWColor.Units;
    using IWContainer.Units;
    using IWFormDsn.Units;
    using IWGlobal.Units;
    using IWResourceStrings.Units;
    using IWStreams.Units;
    using IWTypes.Units;
    using IWVCLBaseContainer.Units;
    using IWVCLClasses.Units;
    using IWVCLComponent.Units;
    using System;
    using System.Runtime.InteropServices;
    using SWSystem.Units;

    public sealed class IWBaseForm
    {
        /// <summary>
        /// AControl must be non-null, because its Parent is read before any check. The control
        /// itself counts, so a form passed in is returned as is.
        /// </summary>
        internal static TIWBaseForm FindParentForm(TControl AControl)
        {
            // The loop stops at the first form found or at the top of the tree, where Parent is
            // null.
            while ((AControl.Parent != null) && !(AControl is TIWBaseForm))
            {
                AControl = AControl.Parent;
            }
            TIWBaseForm form1 = null;
            // The top control reached need not be a form, and in that case null is returned.
            if (AControl is TIWBaseForm)
            {
                return (AControl as TIWBaseForm);
            }
            return form1;
        }

        internal static TIWBaseForm GetParentForm(TControl AControl)
        {
            TIWBaseForm form1 = FindParentForm(AControl);
            // Null means neither the control nor any of its ancestors is a form. The format text
            // comes from a resource string and is filled with the control's Name.
            if (form1 == null)
            {
                string text1 = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.Consts), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("ជằ▱Ⲩ㎚㪤䆗䡞侃嚍嶓摒此犍禉肋螉躅镉鱟ꍙꩧ녵롥뽫왮쵉푙\uDB62\uE263\uE954\uF05A\uF74A﹆", 1596462917)));
                object[] objArray1 = new object[] { AControl.Name };
                throw EInvalidOperation.CreateFmt(EInvalidOperation.MetaEInvalidOperation.Instance, text1, objArray1);
            }
            return form1;
        }

        public static IIWMessageForm MessageFormInterface(object AInstance)
        {
            IIWMessageForm form1 = null;
            if (AInstance != null)
            {
                object obj1;
                // GetIWInterface fills obj1, and the cast turns anything that does not implement
                // the interface into null.
                IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AInstance, typeof(IIWMessageForm).TypeHandle, out obj1);
                form1 = obj1 as IIWMessageForm;
            }
            return form1;
        }

        public static IIWTestFrameWork TestFrameWorkInterface(object AObject)
        {
            IIWTestFrameWork iwframeWork1 = null;
            if (AObject != null)
            {
                object obj1;
                IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWTestFrameWork).TypeHandle, out obj1);
                iwframeWork1 = obj1 as IIWTestFrameWork;
            }
            return iwframeWork1;
        }

        /// <summary>
        /// Returns null, not an empty array, when nothing matches. ALevel is 0 on the outer call
        /// and goes up by one on each recursion.
        /// </summary>
        public static System.ComponentModel.Component[] LocateComponent(string AName, System.ComponentModel.Component ARoot, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] int ALevel)
        {
            System.ComponentModel.Component[] result = null;
            System.ComponentModel.Component[] found;
            int index;
            // A hidden base control cuts off its whole subtree, unless it supports
            // IIWSubmitInvisible.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(ARoot)
                && !IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(ARoot, typeof(IWBaseInterfaces.IIWSubmitInvisible).TypeHandle)
                && !IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(ARoot).Visible)
            {
                return result;
            }
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(ARoot))
            {
                IWBaseInterfaces.IIWBaseContainer container = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot);
                // A direct name hit in the container ends the search there, so its children are
                // not visited and the result holds only that component.
                if (container.FindComponentByName(AName) == null)
                {
                    int count = container.IWComponentsCount;
                    for (int i = 0; i < count; i++)
                    {
                        // Child containers and frames are searched recursively, and their matches
                        // are appended one at a time.
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(container[i]) || (container[i] is TFrame))
                        {
                            found = LocateComponent(AName, container[i], ALevel + 1);
                            int foundCount = (found != null) ? found.Length : 0;
                            for (int j = 0; j < foundCount; j++)
                            {
                                index = (result != null) ? result.Length : 0;
                                System.Array.Resize(ref result, index + 1);
                                result[index] = found[j];
                            }
                        }
                        // An input control is also added when it reports that AName belongs to it,
                        // even if its Name differs.
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(container[i]) && IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(container[i]).IsForThisControl(AName))
                        {
                            index = (result != null) ? result.Length : 0;
                            System.Array.Resize(ref result, index + 1);
                            result[index] = container[i];
                        }
                    }
                }
                else
                {
                    index = (result != null) ? result.Length : 0;
                    System.Array.Resize(ref result, index + 1);
                    result[index] = container.FindComponentByName(AName);
                }
            }
            else if ((ARoot is TFrame) && (ARoot as TFrame).Visible)
            {
                // Only visible frames are searched, by walking the components the frame owns.
                int count = Borland.Vcl.TComponentHelper.get_ComponentCount(ARoot);
                for (int i = 0; i < count; i++)
                {
                    System.ComponentModel.Component component = Borland.Vcl.TComponentHelper.get_Components(ARoot, i);
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(component))
                    {
                        found = LocateComponent(AName, component, ALevel + 1);
                        int foundCount = (found != null) ? found.Length : 0;
                        for (int j = 0; j < foundCount; j++)
                        {
                            // A nested match is kept only at the outermost level, and only when
                            // its name followed by the frame's name equals AName, ignoring case.
                            // For example, "Edit1" inside "Frame1" is kept only if AName is
                            // "Edit1Frame1".
                            if (ALevel <= 0)
                            {
                                Borland.Delphi.AnsiString qualifiedName = new Borland.Delphi.AnsiString();
                                Borland.Delphi.AnsiString searchName = new Borland.Delphi.AnsiString();
                                qualifiedName.Data = Borland.Delphi.Units.System.StringToAnsiString(Borland.Vcl.TComponentHelper.get_Name(found[j]) + Borland.Vcl.TComponentHelper.get_Name(ARoot));
                                searchName.Data = Borland.Delphi.Units.System.StringToAnsiString(AName);
                                if (!Borland.Vcl.Units.SysUtils.AnsiSameText(qualifiedName, searchName))
                                {
                                    continue;
                                }
                            }
                            index = (result != null) ? result.Length : 0;
                            System.Array.Resize(ref result, index + 1);
                            result[index] = found[j];
                        }
                        // Once result holds anything after a container's recursion, the loop ends
                        // and the frame's later components are not examined.
                        if (result != null)
                        {
                            break;
                        }
                    }
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(component))
                    {
                        // The input control is tested against only part of AName: the leading
                        // characters, up to a count set by the frame name's length, are removed
                        // before the test.
                        string rootName = Borland.Vcl.TComponentHelper.get_Name(ARoot);
                        int rootNameLength = (rootName != null) ? rootName.Length : 0;
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(component).IsForThisControl(Borland.Delphi.Units.System.Copy(AName, rootNameLength, int.MaxValue)))
                        {
                            index = (result != null) ? result.Length : 0;
                            System.Array.Resize(ref result, index + 1);
                            result[index] = component;
                        }
                    }
                }
            }
            return result;
        }
    }
}
