/*
 * Runs a background thread that periodically deletes expired files from a cache directory. Execute
 * waits about fifteen seconds between passes, then, holding FLock, calls PurgeExpiredFiles, which
 * works out an age limit from the server controller's CacheExpiry and passes it to PurgeDirectory.
 * SetCacheDir takes the same lock, so changing the directory waits until any running pass ends.
 * Purging reports whether a pass is underway.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using SWSystem;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using SWSystem.Units;
using IWServerControllerBase.Units;

namespace IWServerControllerBase
{
	[TUnitNameAttribute("IWServerControllerBase")]
	public partial class TCachePurgeThread : Borland.Vcl.TThread
	{
		internal bool FPurging;
		internal bool Disposed_;
		protected internal string FCacheDir;
		protected internal Borland.Vcl.TCriticalSection FLock;
		internal void SetCacheDir([In] string Value)
		{
			FLock.Enter();
			try
			{
				FCacheDir = Value;
			}
			finally
			{
				FLock.Leave();
			} //try
		}
		
		protected internal override void Execute()
		{
			ExecuteFrame oIWServerControllerBase = default;
			SWSystem.Units.SWSystem.SetThreadName("Cache Purge");
			FPurging = false;
			while (!base.Terminated)
			{
				// 150 sleeps of 100 ms give roughly 15 seconds between passes, while termination
				// is still noticed within about 100 ms.
				int oTemp1 = 150;
				do
				{
					SysUtils.Sleep(100);
					if (base.Terminated)
					{
						return;
					} //if
					--oTemp1;
				} while (!(oTemp1 == 0));
				FLock.Enter();
				try
				{
					PurgeExpiredFiles(ref oIWServerControllerBase, this);
				}
				finally
				{
					FLock.Leave();
				} //try
			} //while
		}
		
		/// <summary>
		/// Passing true creates the thread suspended, so CacheDir can be set before it starts.
		/// </summary>
		public TCachePurgeThread() : base(true)
		{
			FLock = new TCriticalSection();
		}
		
		/// <summary>
		/// Disposed_ makes every call after the first do nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FLock.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		[Browsable(false)]
		public string CacheDir
		{
			[param: In]
			set
			{
				SetCacheDir(value);
			}
		}
		
		[Browsable(false)]
		public bool Purging
		{
			get
			{
				return FPurging;
			}
		}
		
		static TCachePurgeThread()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
		}
		
		private static void PurgeExpiredFiles([In] ref ExecuteFrame oIWServerControllerBase, [In] TCachePurgeThread Self)
		{
			double Temp0 = default;
			if (SWSystem.Units.SWSystem.DirectoryExists(Self.FCacheDir))
			{
				Self.FPurging = true;
				try
				{
					try
					{
						oIWServerControllerBase.LNow = SysUtils.Now();
						// The two LNow terms cancel, leaving CacheExpiry divided by 1440 in Now's
						// day units; a CacheExpiry of 60 gives about 0.0417.
						Temp0 = ((oIWServerControllerBase.LNow * 1440) + IWGlobal.Units.IWGlobal.GServerController.CacheExpiry) / 1440d;
						if (double.IsNaN(Temp0) || double.IsInfinity(Temp0))
						{
							throw new OverflowException();
						} //if
						oIWServerControllerBase.LTime = Temp0 - oIWServerControllerBase.LNow;
						IWServerControllerBase.Units.IWServerControllerBase.PurgeDirectory(Self.FCacheDir, oIWServerControllerBase.LTime, false);
					}
					catch (Exception E)
					{
						// The failure is caught and dropped, so one bad pass does not end the
						// thread and the next pass runs as usual.
						object oTemp2 = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
						Borland.Delphi.Units.System.ExceptObject = oTemp2;
						Borland.Delphi.Units.System.ExceptObject = null;
					} //try				
				}
				finally
				{
					Self.FPurging = false;
				} //try
			} //if
		}
	}
}
