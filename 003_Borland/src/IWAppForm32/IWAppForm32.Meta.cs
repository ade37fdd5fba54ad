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
		public new partial class rm : IWForm32.TIWForm32.rc
		{
			public static rm ban;
			#region Constructors

			/// <summary>
			/// Application form reference, parented on the TIWForm32 reference bad.
			/// </summary>
			public rm()
			{
				FInstanceTypeHandle = typeof(TIWAppForm32).TypeHandle;
				FClassParent = IWForm32.TIWForm32.rc.bad;
			}
			#endregion

			/// <summary>
			/// ban is also returned by EndFormClassType, so it must be set before that method is
			/// called.
			/// </summary>
			static rm()
			{
				ban = new TIWAppForm32.rm();
				RuntimeHelpers.RunClassConstructor(typeof(TIWAppForm32).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns this level's reference, ban, and not the caller's own reference; derived
			/// message forms that do not override it report TIWAppForm32 as their end form class.
			/// </summary>
			[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
			protected internal override __na21253d601aa31a4612b438b EndFormClassType()
			{
				__na21253d601aa31a4612b438b result = ban;
				return result;
			}


			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWAppForm32(AOwner);
				return result;
			}

			/// <summary>
			/// Same defaults as the TIWForm32 form: ADummy is 0 and c is the form kind's default.
			/// </summary>
			public override Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker c)
			{
				Object result = new TIWAppForm32(AOwner, ADummy, c);
				return result;
			}
			#endregion
		}
	}


	[TUnitName("IWAppForm32")]
	public partial class TIWShowMessage32 : TIWAppForm32, IIWMessageForm
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class rn : TIWAppForm32.rm
		{
			public static rn bao;
			#region Constructors

			/// <summary>
			/// Message form reference, parented on ban; through that parent it inherits
			/// EndFormClassType.
			/// </summary>
			public rn()
			{
				FInstanceTypeHandle = typeof(TIWShowMessage32).TypeHandle;
				FClassParent = TIWAppForm32.rm.ban;
			}
			#endregion

			static rn()
			{
				bao = new TIWShowMessage32.rn();
				RuntimeHelpers.RunClassConstructor(typeof(TIWShowMessage32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWShowMessage32(AOwner);
				return result;
			}

			/// <summary>
			/// Both creation forms are overridden, so either path yields a TIWShowMessage32.
			/// </summary>
			public override Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker c)
			{
				Object result = new TIWShowMessage32(AOwner, ADummy, c);
				return result;
			}
			#endregion
		}
	}


	#endregion

}
