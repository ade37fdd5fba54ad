/*
 * Declares a creation marker enum with one member and two COM-identified interfaces. One shows a
 * message from text, a template and a show type. The other submits forms and starts, stops, clears
 * and queries a recording of value sets and submits.
 */
using System;
using System.Runtime.InteropServices;

namespace IWBaseForm {
    public enum TIWBaseFormCreateMarker : byte {
        cam,
    }
    [Guid("ca5f1404-2af2-4e57-8119-058d53e2e8e2")]
    public interface IIWMessageForm {
    void InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType);
    }
    [Guid("3e8e2bdc-5021-42d0-af8b-94a5a86eb5e1")]
    public interface IIWTestFrameWork {
    void SubmitForm(TIWBaseForm AForm, IWBaseInterfaces.IIWSubmitControl AControl);
    void RecordValueSet(string AFormClassName, string AControlName, string AValue);
    void RecordFormSubmit(string AFormClassName, string AControlName, string ASubmitParam);
    void StartRecording();
    void StopRecording();
    void ClearRecording();
    bool IsRecording();
    /// <summary>
    /// Takes the unit name and returns the generated result as a string.
    /// </summary>
    string GenereateTestUnit(string AUnitName);
    }
}
