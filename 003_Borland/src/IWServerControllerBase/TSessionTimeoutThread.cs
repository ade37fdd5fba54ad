using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWServerControllerBase
{
	/// <summary>
	/// Background thread of the server controller that ends idle sessions: every 15 seconds it
	/// takes the sessions idle longer than their SessionTimeOut out of the session store and frees
	/// them. The controller starts it with the first new session and terminates it when destroyed.
	/// </summary>
	[TUnitNameAttribute("IWServerControllerBase")]
	public class TSessionTimeoutThread : Borland.Vcl.TThread
	{
		public TSessionTimeoutThread([In] bool ACreateSuspended) : base(ACreateSuspended)
		{
		}
		
		protected internal override void Execute()
		{
			SWSystem.Units.SWSystem.SetThreadName("Session Timeout");
			while (!base.Terminated)
			{
				// Sleeps 150 times for 100 ms and checks Terminated each time, so a stop takes
				// effect within about 100 ms.
				int LCount = 150;
				do
				{
					SysUtils.Sleep(100);
					if (base.Terminated)
					{
						return;
					}
					--LCount;
				} while (LCount != 0);
				FreeExpiredSessions();
			}
		}
		
		/// <summary>
		/// Expired sessions are only taken out of the store by RemoveExpiredSessions; they are
		/// freed here, each as the current thread's web application, the way TIWSessions.Clear
		/// frees them. A session that fails to free does not stop the others.
		/// </summary>
		private void FreeExpiredSessions()
		{
			IWApplication.TIWSessions LSessions = IWApplication.Units.IWApplication.GSessions;
			if (LSessions == null)
			{
				return;
			}
			TList LExpired = new TList();
			try
			{
				LSessions.RemoveExpiredSessions(LExpired);
				for (int i = 0; i < LExpired.Count; i++)
				{
					object LSession = LExpired.get_Items(i);
					try
					{
						IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(LSession as IWApplication.TIWApplication);
						try
						{
							SysUtils.FreeAndNil(ref LSession);
						}
						finally
						{
							IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(null);
						}
					}
					catch (Exception)
					{
					}
				}
			}
			finally
			{
				LExpired.Free();
			}
		}
		
		static TSessionTimeoutThread()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
		}
	}
}
