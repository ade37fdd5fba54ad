/*
 * Defines the application-form type for WAP output and the class-level hooks that pick the main
 * form. InitControl fixes the form type and output mode when the form is set up. GenerateForm
 * copies the application's FormAction onto the form before rendering. TIWCustomButtonWAP later
 * builds its post target from that value. The two SetAsMainForm overloads store the main form
 * either as a .NET Type or as a metaclass in IWGlobal. MessageForm names TIWShowMessageWAP as the
 * form used for messages.
 */
namespace IWAppFormWAP
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	

	public partial class TIWAppFormWAP : IWFormWAP.TIWFormWAP
	{
		/// <summary>
		/// Calls base.InitControl first so that the type and output values set here override
		/// whatever the base assigned. If FReleaseCalled is already set, the form releases itself
		/// at the end of initialization.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FFormType = IWTypes.TIWFormType.ftApp;
			this.FFormOutput = IWTypes.TIWFormOutput.foUnknown;
			if (this.FReleaseCalled)
			{
				this.Release();
			}
		}
		
		public override void GenerateForm(IWStreams.TIWRenderStream AStream)
		{
			// Must run before base.GenerateForm so the rendered markup and each button's post href
			// use the application's current action.
			this.FormAction = this.WebApplication.FormAction;
			base.GenerateForm(AStream);
		}
		
		/// <summary>
		/// Returns the metaclass of TIWShowMessageWAP, so message dialogs for WAP app forms are
		/// built from that class.
		/// </summary>
		public override IWBaseForm.TIWBaseForm.MetaTIWBaseForm MessageForm()
		{
			return TIWShowMessageWAP.MetaTIWShowMessageWAP.Instance;
		}
		
		/// <summary>
		/// Stores the Type that TIWShowMessageWAP.ShowMessageOnClickWAP instantiates through
		/// Activator when no active form remains. It must be set before a message is dismissed in
		/// that state.
		/// </summary>
		public static void SetAsMainForm(System.Type AMainFormType)
		{
			IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET = AMainFormType;
		}
		
		/// <summary>
		/// Metaclass overload. It writes GMainFormWAPClass, a different global from the Type
		/// overload, so setting one does not set the other.
		/// </summary>
		[TMethod(4u)]
		public static void SetAsMainForm(TIWAppFormWAP.MetaTIWAppFormWAP Self)
		{
			IWGlobal.Units.IWGlobal.GMainFormWAPClass = Self;
		}

		/// <summary>
		/// Forces the unit-level class constructor to run, so unit initialization finishes before
		/// this type is first used.
		/// </summary>
		static TIWAppFormWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppFormWAP.Units.IWAppFormWAP).TypeHandle);
		}

		public TIWAppFormWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Marked as the CreateNew constructor. ADummy and Create are passed straight to the base.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TIWAppFormWAP(System.ComponentModel.Component AOwner, [In] [System.Runtime.InteropServices.DefaultParameterValue(0)] int ADummy, [In] [System.Runtime.InteropServices.DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker Create) : base(AOwner, ADummy, Create)
		{
		}
	}
}
