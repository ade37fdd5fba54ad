/*
 * Holds the WAP tag event for a component and renders WAP tags for it. MakeWAPTag merges the
 * component's extra tag parameters into a tag and writes the tag to a render stream, while
 * DoWAPTag lets the assigned handler inspect or change a tag. The event, its synchronized
 * accessors and the plain getter and setter all read and write the one FOnWAPTag field.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseWAPControl;
using IWBaseWAPInterfaces;
using IWStreams;
using IWWAPRenderContext;

// Exclude UnitScope names
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace IWBaseWAPComponent
{
    public partial class TIWBaseWAPComponentImplementation : IWBaseComponent.TIWBaseComponentImplementation
    {
        /// <summary>
        /// Only one handler is kept, so assigning a handler replaces any earlier one.
        /// </summary>
        internal IWBaseWAPInterfaces.TIWOnWAPTag FOnWAPTag;
        public IWBaseWAPInterfaces.TIWOnWAPTag getOnWapTag()
        {
            IWBaseWAPInterfaces.TIWOnWAPTag result;     // IWBaseWAPInterfaces.TIWOnWAPTag

            result = FOnWAPTag;
            return result;
        }

        public void setOnWapTag(IWBaseWAPInterfaces.TIWOnWAPTag AValue)
        {
            FOnWAPTag = AValue;
        }

        public void MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
        {
            // The parameters are added before Render, so they appear in the written tag; rendering
            // first would emit the tag without them.
            ATag.AddParmsList(ExtraTagParams);
            ATag.Render(ABuffer);
        }

        public void DoWAPTag(IWWapTag.TIWWAPTag ATag)
        {
            if (FOnWAPTag != null)
            {
                // The owning component, not this implementation object, is passed as the sender.
                FOnWAPTag(Component, ATag);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWBaseWAPInterfaces.TIWOnWAPTag get_OnWAPTag()
        {
            IWBaseWAPInterfaces.TIWOnWAPTag result;     // IWBaseWAPInterfaces.TIWOnWAPTag

            result = getOnWapTag();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnWAPTag(IWBaseWAPInterfaces.TIWOnWAPTag AValue)
        {
            setOnWapTag(AValue);
        }
        
        [Browsable(false)]
        public event IWBaseWAPInterfaces.TIWOnWAPTag OnWAPTag
        {
            // Adding stores the handler in place of the current one rather than chaining it, so a
            // second subscriber displaces the first.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnWAPTag(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // The field is cleared only when the given handler is the one stored; any other
                // value leaves it unchanged.
                if (get_OnWAPTag() == value)
                {
                    set_OnWAPTag(null);
                }
            }
        }

        static TIWBaseWAPComponentImplementation()
        {
            // Runs the type initializer of the IWBaseWAPComponent unit class before this type is
            // first used.
            RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseWAPComponent.Units.IWBaseWAPComponent).TypeHandle);
        }

        public TIWBaseWAPComponentImplementation(System.ComponentModel.Component AComponent)
            : base(AComponent)
        {
        }
    } // TIWBaseWAPComponentImplementation

}


namespace IWBaseWAPComponent.Units
{
    using Borland.Delphi;
    
    [TUnitName("IWBaseWAPComponent")]
    internal class IWBaseWAPComponent
    {
    }
} // Units
