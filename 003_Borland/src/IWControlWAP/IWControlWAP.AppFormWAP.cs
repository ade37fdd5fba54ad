using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using IWResourceStrings;
using System.ComponentModel;
using IWTypes;
using IWBaseWAPControl;
using System.Drawing;
using IWBaseInterfaces;
using IWWAPRenderContext;
using IWWapTag;
using IWMarkupLanguageTag;
using IWGlobal;
using IWWapInterfaces;
using System.Web;
using IWNETFileParser;
using IWServerControllerBase;
using IWBaseForm;
using IWTemplateProcessorWAP;
using IWCompLabelWAP;
using IWCompButtonWAP;



namespace IWAppFormWAP
{
	[TUnitName("IWAppFormWAP")]
	public class TIWAppFormWAP : IWFormWAP.TIWFormWAP
	{
    protected internal override void InitControl()
    {
      base.InitControl();
      FFormType = TIWFormType.ftApp;
      // Overridden so that the output is used in IWTemplateprocessorwap correctly.
      FFormOutput = TIWFormOutput.foUnknown;
      // Release is repeated here in case it was requested before initialization finished.
      if (FReleaseCalled)
      {
        Release();
      }
    }

    /// <summary>
    ///  Either writes the form to the template or outputs the parsed query
    /// to the response.  This is for WAP support.
    /// </summary>
    public override void GenerateForm(IWStreams.TIWRenderStream AStream)
    {
      // FormAction is copied from the application before the base render. Buttons read it from the
      // active form when they build their go href.
      FormAction = WebApplication.FormAction;
      base.GenerateForm(AStream);
    }

    public override IWBaseForm.TIWBaseForm.TIWBaseFormClass MessageForm()
    {
      IWBaseForm.TIWBaseForm.TIWBaseFormClass result;
      result = TIWShowMessageWAP.TIWShowMessageWAPClass.Instance;
      return result;
    }

    /// <summary>
    ///  This is used for setting the class the server controller will use
    /// to create a new form with the IWGlobal.ci_NEXTFORM constant
    /// </summary>
    public static void SetAsMainForm(System.Type AMainFormType)
    {
      IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET = AMainFormType;
    }

    [TMethod(4u)]
    public static void SetAsMainForm(TIWAppFormWAPClass Self)
    {
      IWGlobal.Units.IWGlobal.GMainFormWAPClass = Self;
    }

    public TIWAppFormWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    [TIdentifier("CreateNew")]
    public TIWAppFormWAP(System.ComponentModel.Component AOwner, int ADummy = 0, IWBaseForm.TIWBaseForm.TIWCreateNewOption AOption = default(IWBaseForm.TIWBaseForm.TIWCreateNewOption)) : base(AOwner, ADummy, AOption)
    {
    }

	}
}

namespace IWNETBaseContainer
{
	/// <summary>
	///  This is a base for containers that need to move around child controls
	/// based on data sent by the client such as scroll bar position.
	/// </summary>
	[TUnitName("IWNETBaseContainer")]
	public class TIWBaseContainer : IWNETBaseControl.TIWNETBaseControl, Borland.Delphi.ILoading
	{
    /// <summary>
    ///  Used in the TitlePanel class but stuck here so we can reuse existing code
    /// </summary>
    internal TColor FColor;
    internal Borland.Vcl.TColor getColor()
    {
      TColor result;
      result = FColor;
      return result;
    }

    internal void setColor(Borland.Vcl.TColor Value)
    {
      // Color and WebColor share this one field, and every set calls ColorChanged, even when the
      // value is unchanged.
      FColor = Value;
      ColorChanged();
    }

    protected override void Dispose(bool ADispose)
    {
      base.Dispose(ADispose);
    }

    /// <summary>
    ///  Returns the drawn area of the control for rendering contents
    /// </summary>
    protected internal override Rectangle GetClientRect()
    {
      Rectangle result;
      // The client area starts at 0,0 and covers the full size, with no border or padding taken
      // off. A 200x100 container gives (0,0,200,100).
      result = new Rectangle(0, 0, Width, Height);
      return result;
    }

    protected internal override void RequestAlign()
    {
      // Alignment is skipped while the control is still being created, so children are not
      // arranged against a partial layout.
      if (!IsCreating)
      {
        base.RequestAlign();
      }
    }

    /// <summary>
    ///  This function is called after request stream data has been processed - controls look 
    /// at the current position and size to compare to the new and arrange appropriately
    /// </summary>
    protected internal virtual void IWResizingContainer()
    {
    }

    public TIWBaseContainer()
    {
      // GIsLoading is a shared global counter. Here it is set to 1 rather than incremented, and
      // never in design mode.
      if (!IsDesignMode)
      {
        IWNetComponent.Units.IWNetComponent.GIsLoading = 1;
      }
    }

    public void BeginInit()
    {
      if (!IsDesignMode)
      {
        // Each BeginInit raises the shared loading counter outside design mode.
        IWNetComponent.Units.IWNetComponent.GIsLoading = IWNetComponent.Units.IWNetComponent.GIsLoading + 1;
      }
    }

    public void EndInit()
    {
      if (!IsDesignMode)
      {
        IWNetComponent.Units.IWNetComponent.GIsLoading = IWNetComponent.Units.IWNetComponent.GIsLoading - 1;
      }
      if (!IsDesignMode)
      {
        IWNetComponent.Units.IWNetComponent.GIsLoading = IWNetComponent.Units.IWNetComponent.GIsLoading - 1;
        // Loaded fires only when the counter reaches exactly zero. A counter that passes below
        // zero never triggers it.
        if (IWNetComponent.Units.IWNetComponent.GIsLoading == 0)
        {
          Loaded();
        }
      }
    }

    /// <summary>
    ///  Main IW color
    /// </summary>
    [Browsable(false)]
    public Borland.Vcl.TColor Color
    {
      get
      {
        Borland.Vcl.TColor result;
        result = getColor();
        return result;
      }

      set
      {
        setColor(value);
      }
    }

    /// <summary>
    ///  Color to be rendered.  Needed because Color can mean Windows Color or WebColor depending on the setting
    /// </summary>
    [Browsable(false)]
    public Borland.Vcl.TColor WebColor
    {
      get
      {
        Borland.Vcl.TColor result;
        result = getColor();
        return result;
      }

      set
      {
        setColor(value);
      }
    }

    public TIWBaseContainer(IWNetComponent.TPlatformComponent AOwner) : base(AOwner)
    {
    }

    protected internal void StartLoading()
    {
      base.StartLoading();
    }

    void Borland.Delphi.ILoading.StartLoading()
    {
      this.StartLoading();
    }

    protected internal override void Loaded()
    {
      base.Loaded();
    }

	}
}
