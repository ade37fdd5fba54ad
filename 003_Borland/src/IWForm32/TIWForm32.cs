/*
 * Builds the class reference for TIWForm32, parented on MetaTIWBaseHTMLForm.Instance. Its static
 * constructor stores the single Instance before running the form's class constructor. It offers
 * two factories: Create takes an owner, and CreateNew takes an owner, a dummy value and a create
 * marker. Each factory reaches a different TIWForm32 constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseForm;
using IWBaseHTMLForm;
using IWBaseInterfaces;
using IWHTML32Interfaces;

using Borland.Delphi;

namespace IWForm32
{
	#region Class declarations

	public partial class TIWForm32 : IWBaseHTMLForm.TIWBaseHTMLForm, IIWHTML32Container, IIWHTML32Form, IIWBaseContainer
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWForm32 : IWBaseHTMLForm.TIWBaseHTMLForm.MetaTIWBaseHTMLForm
		{
			public static MetaTIWForm32 Instance;
			#region Constructors

			public MetaTIWForm32()
			{
				FInstanceTypeHandle = typeof(TIWForm32).TypeHandle;
				FClassParent = IWBaseHTMLForm.TIWBaseHTMLForm.MetaTIWBaseHTMLForm.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWForm32.Instance is the parent link for TIWAppForm32's reference and must exist before that
			/// reference is built.
			/// </summary>
			static MetaTIWForm32()
			{
				Instance = new TIWForm32.MetaTIWForm32();
				RuntimeHelpers.RunClassConstructor(typeof(TIWForm32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWForm32(AOwner);
			}

			/// <summary>
			/// All three arguments go unchanged to TIWForm32's three-argument constructor, unlike
			/// Create, which passes only the owner.
			/// </summary>
			public override Object CreateNew(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker c)
			{
				return new TIWForm32(AOwner, ADummy, c);
			}
			#endregion
		}
	}


	#endregion

}
