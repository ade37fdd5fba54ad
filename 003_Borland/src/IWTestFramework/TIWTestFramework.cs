// The test framework of the IWTestFramework unit, which the unit's Initialization publishes as
// IWGlobal.GTestFramework (003 IWTestFramework/Units/IWTestFramework.cs) but no file of the parts
// held. While recording is on, the forms report each control value set and each form submit
// (TIWForm.ExecuteForm / ApplyParamsToControls); the standalone main window starts and stops the
// recording and saves GenereateTestUnit as a Pascal unit for the user's test application. The
// unit replays the steps in order on a test session (IWTestFramework.NewSession): it shows the
// main form as a new session does, checks the active form of each step, sets the control values
// and submits through the control, the same calls the form makes for a posted request.
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm;
using IWBaseInterfaces;

namespace IWTestFramework
{
	[TUnitName("IWTestFramework")]
	public class TIWTestFramework : IIWTestFrameWork
	{
		// Requests run on the server's threads, so the steps and the flag are only touched under
		// this lock.
		private readonly object FLock = new object();
		private readonly List<string> FSteps = new List<string>();
		private bool FRecording;

		/// <summary>
		/// Records the submit of AForm through AControl: the form's class, the control's name and
		/// the parameter the control was submitted with (GetSubmitParam).
		/// </summary>
		public void SubmitForm(TIWBaseForm AForm, IIWSubmitControl AControl)
		{
			IIWBaseComponent LComponent = IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(AControl);
			string LControlName = "";
			if (LComponent != null)
			{
				LControlName = LComponent.ComponentName;
			}
			else if (AControl is Component)
			{
				LControlName = TComponentHelper.get_Name((Component)AControl);
			}
			RecordFormSubmit(AForm.GetType().Name, LControlName, AControl.GetSubmitParam());
		}

		/// <summary>
		/// While recording, adds the step that sets AControlName (the posted parameter name) of
		/// the form of class AFormClassName to AValue.
		/// </summary>
		public void RecordValueSet(string AFormClassName, string AControlName, string AValue)
		{
			lock (FLock)
			{
				if (FRecording)
				{
					FSteps.Add("SetValue(" + PascalString(AFormClassName) + ", " + PascalString(AControlName) + ", " + PascalString(AValue) + ");");
				}
			}
		}

		/// <summary>
		/// While recording, adds the step that submits the form of class AFormClassName through
		/// the control AControlName with ASubmitParam.
		/// </summary>
		public void RecordFormSubmit(string AFormClassName, string AControlName, string ASubmitParam)
		{
			lock (FLock)
			{
				if (FRecording)
				{
					FSteps.Add("SubmitForm(" + PascalString(AFormClassName) + ", " + PascalString(AControlName) + ", " + PascalString(ASubmitParam) + ");");
				}
			}
		}

		/// <summary>
		/// Turns recording on; steps recorded before are kept until ClearRecording.
		/// </summary>
		public void StartRecording()
		{
			lock (FLock)
			{
				FRecording = true;
			}
		}

		public void StopRecording()
		{
			lock (FLock)
			{
				FRecording = false;
			}
		}

		public void ClearRecording()
		{
			lock (FLock)
			{
				FSteps.Clear();
			}
		}

		public bool IsRecording()
		{
			lock (FLock)
			{
				return FRecording;
			}
		}

		/// <summary>
		/// The Pascal unit AUnitName: a test case class T + AUnitName whose one test starts a
		/// test session and replays the recorded steps in the order they were recorded.
		/// </summary>
		public string GenereateTestUnit(string AUnitName)
		{
			string[] LSteps;
			lock (FLock)
			{
				LSteps = FSteps.ToArray();
			}
			string LClass = "T" + AUnitName;
			StringBuilder S = new StringBuilder();
			S.Append("unit ").Append(AUnitName).Append(";\r\n");
			S.Append("\r\n");
			S.Append("interface\r\n");
			S.Append("\r\n");
			S.Append("uses\r\n");
			S.Append("  SysUtils, Classes, Controls, TestFramework, IWBaseForm, IWBaseInterfaces, IWTestFramework;\r\n");
			S.Append("\r\n");
			S.Append("type\r\n");
			S.Append("  ").Append(LClass).Append(" = class(TTestCase)\r\n");
			S.Append("  private\r\n");
			S.Append("    FApplication: TIWTestApplication;\r\n");
			S.Append("    function FindControl(const AFormClassName, AControlName: string): TComponent;\r\n");
			S.Append("    procedure SetValue(const AFormClassName, AControlName, AValue: string);\r\n");
			S.Append("    procedure SubmitForm(const AFormClassName, AControlName, ASubmitParam: string);\r\n");
			S.Append("  protected\r\n");
			S.Append("    procedure SetUp; override;\r\n");
			S.Append("    procedure TearDown; override;\r\n");
			S.Append("  published\r\n");
			S.Append("    procedure TestRecordedSession;\r\n");
			S.Append("  end;\r\n");
			S.Append("\r\n");
			S.Append("implementation\r\n");
			S.Append("\r\n");
			S.Append("procedure ").Append(LClass).Append(".SetUp;\r\n");
			S.Append("begin\r\n");
			S.Append("  inherited;\r\n");
			S.Append("  // A new session shows its main form first.\r\n");
			S.Append("  FApplication := NewSession('');\r\n");
			S.Append("  FApplication.MainForm.Show;\r\n");
			S.Append("end;\r\n");
			S.Append("\r\n");
			S.Append("procedure ").Append(LClass).Append(".TearDown;\r\n");
			S.Append("begin\r\n");
			S.Append("  FreeAndNil(FApplication);\r\n");
			S.Append("  inherited;\r\n");
			S.Append("end;\r\n");
			S.Append("\r\n");
			S.Append("function ").Append(LClass).Append(".FindControl(const AFormClassName, AControlName: string): TComponent;\r\n");
			S.Append("var\r\n");
			S.Append("  LForm: TIWBaseForm;\r\n");
			S.Append("  LComponents: TComponentArray;\r\n");
			S.Append("begin\r\n");
			S.Append("  LForm := FApplication.ActiveForm as TIWBaseForm;\r\n");
			S.Append("  CheckNotNull(LForm, 'No active form');\r\n");
			S.Append("  CheckEquals(AFormClassName, LForm.ClassName, 'Active form');\r\n");
			S.Append("  LComponents := LocateComponent(AControlName, LForm, 0);\r\n");
			S.Append("  Check(Length(LComponents) > 0, AControlName + ' not found on ' + AFormClassName);\r\n");
			S.Append("  Result := LComponents[0];\r\n");
			S.Append("end;\r\n");
			S.Append("\r\n");
			S.Append("procedure ").Append(LClass).Append(".SetValue(const AFormClassName, AControlName, AValue: string);\r\n");
			S.Append("var\r\n");
			S.Append("  LControl: TComponent;\r\n");
			S.Append("begin\r\n");
			S.Append("  // As the form applies a posted value to its control.\r\n");
			S.Append("  LControl := FindControl(AFormClassName, UpperCase(AControlName));\r\n");
			S.Append("  InputInterface(LControl).SetValue(AValue);\r\n");
			S.Append("  if MultiInputInterface(LControl) <> nil then\r\n");
			S.Append("    MultiInputInterface(LControl).SetValueByName(AControlName, AValue);\r\n");
			S.Append("end;\r\n");
			S.Append("\r\n");
			S.Append("procedure ").Append(LClass).Append(".SubmitForm(const AFormClassName, AControlName, ASubmitParam: string);\r\n");
			S.Append("var\r\n");
			S.Append("  LControl: TComponent;\r\n");
			S.Append("begin\r\n");
			S.Append("  // As the form submits through its control: a disabled control does nothing.\r\n");
			S.Append("  LControl := FindControl(AFormClassName, AControlName);\r\n");
			S.Append("  if not (LControl is TControl) or TControl(LControl).Enabled then\r\n");
			S.Append("  try\r\n");
			S.Append("    SubmitInterface(LControl).Submit(ASubmitParam);\r\n");
			S.Append("  except\r\n");
			S.Append("    on EAbort do;\r\n");
			S.Append("  end;\r\n");
			S.Append("end;\r\n");
			S.Append("\r\n");
			S.Append("procedure ").Append(LClass).Append(".TestRecordedSession;\r\n");
			S.Append("begin\r\n");
			foreach (string LStep in LSteps)
			{
				S.Append("  ").Append(LStep).Append("\r\n");
			}
			S.Append("end;\r\n");
			S.Append("\r\n");
			S.Append("initialization\r\n");
			S.Append("  RegisterTest(").Append(LClass).Append(".Suite);\r\n");
			S.Append("end.\r\n");
			return S.ToString();
		}

		/// <summary>
		/// AValue as a Pascal string literal: quotes doubled, control characters (line breaks of a
		/// memo) written as #nn outside the quotes.
		/// </summary>
		private static string PascalString(string AValue)
		{
			StringBuilder S = new StringBuilder();
			bool LQuoted = false;
			foreach (char C in AValue ?? "")
			{
				if (C < ' ')
				{
					if (LQuoted)
					{
						S.Append('\'');
						LQuoted = false;
					}
					S.Append('#').Append((int)C);
				}
				else
				{
					if (!LQuoted)
					{
						S.Append('\'');
						LQuoted = true;
					}
					if (C == '\'')
					{
						S.Append('\'');
					}
					S.Append(C);
				}
			}
			if (LQuoted)
			{
				S.Append('\'');
			}
			if (S.Length == 0)
			{
				S.Append("''");
			}
			return S.ToString();
		}
	}
}
