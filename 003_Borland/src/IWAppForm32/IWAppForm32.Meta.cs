using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseForm;
using IWForm32;

using Borland.Delphi;

namespace IWAppForm32
{
	#region Class declarations

	[TUnitName("IWAppForm32")]
	public partial class TIWAppForm32 : IWForm32.TIWForm32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWAppForm32 : IWForm32.TIWForm32.MetaTIWForm32
		{
			public static MetaTIWAppForm32 Instance;
			#region Constructors

			/// <summary>
			/// Application form reference, parented on the TIWForm32 reference MetaTIWForm32.Instance.
			/// </summary>
			public MetaTIWAppForm32()
			{
				FInstanceTypeHandle = typeof(TIWAppForm32).TypeHandle;
				FClassParent = IWForm32.TIWForm32.MetaTIWForm32.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWAppForm32.Instance is also returned by EndFormClassType, so it must be set before that method is
			/// called.
			/// </summary>
			static MetaTIWAppForm32()
			{
				Instance = new TIWAppForm32.MetaTIWAppForm32();
				RuntimeHelpers.RunClassConstructor(typeof(TIWAppForm32).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns this level's reference, MetaTIWAppForm32.Instance, and not the caller's own reference; derived
			/// message forms that do not override it report TIWAppForm32 as their end form class.
			/// </summary>
			[return: TAliasType(typeof(TClassReference))]
			protected internal override TClassReference EndFormClassType()
			{
				TClassReference result = Instance;
				return result;
			}


			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWAppForm32(AOwner);
			}

			/// <summary>
			/// Same defaults as the TIWForm32 form: ADummy is 0 and c is the form kind's default.
			/// </summary>
			public override Object CreateNew(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker c)
			{
				return new TIWAppForm32(AOwner, ADummy, c);
			}
			#endregion
		}
	}


	[TUnitName("IWAppForm32")]
	public partial class TIWShowMessage32 : TIWAppForm32, IIWMessageForm
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWShowMessage32 : TIWAppForm32.MetaTIWAppForm32
		{
			public static MetaTIWShowMessage32 Instance;
			#region Constructors

			/// <summary>
			/// Message form reference, parented on MetaTIWAppForm32.Instance; through that parent it inherits
			/// EndFormClassType.
			/// </summary>
			public MetaTIWShowMessage32()
			{
				FInstanceTypeHandle = typeof(TIWShowMessage32).TypeHandle;
				FClassParent = TIWAppForm32.MetaTIWAppForm32.Instance;
			}
			#endregion

			static MetaTIWShowMessage32()
			{
				Instance = new TIWShowMessage32.MetaTIWShowMessage32();
				RuntimeHelpers.RunClassConstructor(typeof(TIWShowMessage32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWShowMessage32(AOwner);
			}

			/// <summary>
			/// Both creation forms are overridden, so either path yields a TIWShowMessage32.
			/// </summary>
			public override Object CreateNew(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker c)
			{
				return new TIWShowMessage32(AOwner, ADummy, c);
			}
			#endregion
		}
	}


	#endregion

}
