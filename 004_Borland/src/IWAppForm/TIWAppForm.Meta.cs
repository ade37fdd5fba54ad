// The piece of IWServerForAspNet40.cs (kept out of the build) whose class is built from part 004
// (its other copy in 003 is kept out), moved here unchanged: the companion (metaclass) piece of IWAppForm.TIWAppForm.
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWAppForm
{
        public partial class TIWAppForm : IWForm.TIWForm
        {
                /// <summary>
                /// Companion for TIWAppForm, chained to TIWForm's companion MetaTIWForm.Instance.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWAppForm : IWForm.TIWForm.MetaTIWForm
                {
                        /// <summary>
                        /// The one companion object for TIWAppForm; the static constructor below
                        /// sets it, and EndFormClassType hands it out.
                        /// </summary>
                        public static MetaTIWAppForm Instance;
                        public MetaTIWAppForm()
                        {
                                // The companion records the type handle of the class it stands for
                                // and links to the companion of the parent class, TIWForm's here,
                                // so a walk up the class parents goes from TIWAppForm to TIWForm.
                                FInstanceTypeHandle = typeof(TIWAppForm).TypeHandle;
                                FClassParent = IWForm.TIWForm.MetaTIWForm.Instance;
                        }
                        
                        static MetaTIWAppForm()
                        {
                                // Instance is assigned before TIWAppForm's static constructor is
                                // forced to run, so any code reached from that constructor that
                                // reads Instance already finds it set.
                                Instance = new TIWAppForm.MetaTIWAppForm();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWAppForm).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Returns Instance, so the class reference handed out is TIWAppForm's own
                        /// companion.
                        /// </summary>
                        [return: TAliasType(typeof(TClassReference))]
                        protected internal override TClassReference EndFormClassType()
                        {
                                TClassReference classType = Instance;
                                return classType;
                        }
                        
                        /// <summary>
                        /// Lets code that holds only this companion make a TIWAppForm with the
                        /// given owner; the new form comes back typed as object.
                        /// </summary>
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                object instance = new TIWAppForm(AOwner);
                                return instance;
                        }
                        
                        /// <summary>
                        /// ADummy and AOptions go unchanged to TIWAppForm's three-argument
                        /// constructor, and both default to zero.
                        /// </summary>
                        public override object CreateNew(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue((IWBaseForm.TIWBaseFormCreateMarker)0)] IWBaseForm.TIWBaseFormCreateMarker AOptions)
                        {
                                object instance = new TIWAppForm(AOwner, ADummy, AOptions);
                                return instance;
                        }
                }
        }
}
