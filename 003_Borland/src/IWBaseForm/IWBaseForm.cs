using System;
using System.Runtime.InteropServices;
using IWBaseInterfaces;
using IWTypes;

namespace IWBaseForm
{
  /// <summary>
  /// Implemented by <see cref="TIWMessageForm" /> to receive message information.
  /// Should be defined in the forms that descend from <see cref="TIWMessageForm" />.
  /// </summary>
  [Borland.Delphi.TUnitName("IWBaseForm")]
  [Guid("CA5F1404-2AF2-4E57-8119-058D53E2E8E2")]
  public interface IIWMessageForm
  {
    /// <summary>
    /// Used to pass the message information to the form.
    /// The form will use this to paint the information and show it to the user.
    /// </summary>
    /// <param name="AMsg"> text to show to the user </param>
    /// <param name="ATemplate"> template to pass to the form </param>
    /// <param name="AType"> message type </param>
    void InitializeAndShow(string AMsg, string ATemplate, TIWShowMessageType AType) ;
  }
  /// <summary>
  /// Records submits and value sets while recording is on, and turns them into a generated test
  /// unit.
  /// </summary>
  [Borland.Delphi.TUnitName("IWBaseForm")]
  [Guid("3E8E2BDC-5021-42D0-AF8B-94A5A86EB5E1")]
  public interface IIWTestFrameWork
  {
    /// <summary>
    /// Registers a submit record to the test framework.
    /// </summary>
    /// <param name="AForm"> the current form submitted. </param>
    /// <param name="AControl"> the current control used to submit the form. </param>
    void SubmitForm(TIWBaseForm AForm, IIWSubmitControl AControl) ;
    /// <summary>
    /// Registers a value set to the test framework.
    /// </summary>
    /// <param name="AFormClassName"> the name of the form where the control is. </param>
    /// <param name="AControlName"> the name of the control to set. </param>
    /// <param name="AValue"> the value set to the control. </param>
    void RecordValueSet(string AFormClassName, string AControlName, string AValue) ;
    /// <summary>
    /// Registers a form submit to the test framework.
    /// </summary>
    /// <param name="AFormClassName"> the name of the form that is going to be submited. </param>
    /// <param name="AControlName"> the name of the control used to submit the form. </param>
    /// <param name="ASubmitParam"> Extra parameter to the submited control. </param>
    void RecordFormSubmit(string AFormClassName, string AControlName, string ASubmitParam) ;
    /// <summary>
    /// Starts recording.
    /// </summary>
    void StartRecording() ;
    /// <summary>
    /// Stops recording.
    /// </summary>
    void StopRecording() ;
    /// <summary>
    /// Clears all the records.
    /// </summary>
    void ClearRecording() ;
    /// <summary>
    /// Retrieve if the test framework is recording.
    /// </summary>
    bool IsRecording() ;
    /// <summary>
    /// Generate the test unit for a session using the records.
    /// </summary>
    /// <param name="AUnitName"> the name of the test unit to generate. </param>
    /// <returns>
    /// The generated unit.
    /// </returns>
    string GenereateTestUnit(string AUnitName) ;
  }
}
