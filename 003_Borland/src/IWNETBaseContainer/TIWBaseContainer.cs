/*
 * Supplies the run-time class reference for TIWBaseContainer, a control on the TIWNETBaseControl
 * base that also implements ILoading. The static constructor creates one shared nested class type
 * instance. That instance records the container's type handle and links to the TIWNETBaseControl
 * class type. It offers two factories: one with no owner and one taking a TPlatformComponent
 * owner.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IWNETBaseControl;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IWNetComponent;
using IW.Browser;

namespace IWNETBaseContainer
{
	[Borland.Delphi.TUnitNameAttribute("IWNETBaseContainer")]
	public partial class TIWBaseContainer : TIWNETBaseControl, ILoading
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWBaseContainerClassType : TIWNETBaseControl.TIWNETBaseControlClassType
		{
			public TIWBaseContainerClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWBaseContainer).TypeHandle;
				// Parent link to the NET base control's class type, so walking FClassParent
				// follows the container's base class.
				FClassParent = TIWNETBaseControl.TIWNETBaseControlClassType.ClassInstance;
			}
			
			static TIWBaseContainerClassType()
			{
				ClassInstance = new TIWBaseContainerClassType();
				// Forces TIWBaseContainer's static constructor to run once the class type exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseContainer).TypeHandle);
			}
			
			/// <summary>
			/// Builds a container with no owner, typed as object.
			/// </summary>
			public override System.Object Create()
			{
				System.Object Result = new TIWBaseContainer();
				return Result;
			}
			
			/// <summary>
			/// Builds a container owned by a TPlatformComponent, not by a
			/// System.ComponentModel.Component as the WAP factories here do.
			/// </summary>
			public override System.Object Create(IWNetComponent.TPlatformComponent AOwner)
			{
				System.Object Result = new TIWBaseContainer(AOwner);
				return Result;
			}
		}
	}
}
