/*
 * Supplies the run-time class reference for TIWNETBaseControl, built on TPlatformComponent. Its
 * class type derives from MetaTPlatformComponent and takes its parent from that type's Instance
 * field. Its own ClassInstance is read by TIWBaseContainer's class type. Controls can be built
 * with or without a platform owner.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;
using IWNetComponent;
using IWExtCtrls;
using System.ComponentModel;

namespace IWNETBaseControl
{
	public partial class TIWNETBaseControl : TPlatformComponent
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWNETBaseControlClassType : TPlatformComponent.MetaTPlatformComponent
		{
			/// <summary>
			/// Shared singleton assigned by the static constructor; the container class type reads
			/// it as its parent.
			/// </summary>
			public static TIWNETBaseControlClassType ClassInstance;
			public TIWNETBaseControlClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWNETBaseControl).TypeHandle;
				// The parent is MetaTPlatformComponent.Instance, because this class type derives
				// from that meta class.
				FClassParent = TPlatformComponent.MetaTPlatformComponent.Instance;
			}
			
			static TIWNETBaseControlClassType()
			{
				ClassInstance = new TIWNETBaseControlClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWNETBaseControl).TypeHandle);
			}
			
			public override System.Object Create()
			{
				// Builds a control with no owner, typed as object.
				return new TIWNETBaseControl();
			}
			
			public override System.Object Create(IWNetComponent.TPlatformComponent AOwner)
			{
				// Builds a control owned by the given TPlatformComponent.
				return new TIWNETBaseControl(AOwner);
			}
		}
	}
	
}
