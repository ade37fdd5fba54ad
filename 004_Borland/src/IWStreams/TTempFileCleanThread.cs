/*
 * Background thread that keeps retrying deletion of queued file names: Add appends a name under
 * the critical section, and Execute, about every 1.5 seconds, tries to delete each listed file
 * under the same lock. Entries leave the list only once the file no longer exists, so failed
 * deletions are retried on later passes.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web;
using System.Security;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWStreams
{
	[TUnitName("IWStreams")]
	public class TTempFileCleanThread : TThread
	{
		protected internal bool Disposed_;
		protected internal TCriticalSection FCS;
		protected internal TStringList FFileList;

		protected internal override void Execute()
		{
			while (!Terminated)
			{
				// Fifteen sleeps of 100 ms give about 1.5 s between passes while still noticing
				// termination within roughly 100 ms.
				int I = 15;
				do
				{
					Borland.Vcl.Units.SysUtils.Sleep(100);
					if (Terminated)
					{
						return;
					}
					I--;
				}
				while (I != 0);
				FCS.Enter();
				try
				{
					// Walks the list from the end so Delete(I) never shifts an entry not yet
					// visited; errors from DeleteFile are swallowed and the file's existence alone
					// decides removal.
					I = checked(FFileList.Count - 1);
					if (I >= 0)
					{
						do
						{
							try
							{
								Borland.Vcl.Units.SysUtils.DeleteFile(FFileList.get_Strings(I));
							}
							catch (Exception TempException)
							{
								object E = TempException is RuntimeWrappedException ? (TempException as RuntimeWrappedException).WrappedException : TempException;
								Borland.Delphi.Units.System.ExceptObject = E;
								Borland.Delphi.Units.System.ExceptObject = null;
							}
							if (!Borland.Vcl.Units.SysUtils.FileExists(FFileList.get_Strings(I)))
							{
								FFileList.Delete(I);
							}
							I--;
						}
						while (I != -1);
					}
				}
				finally
				{
					FCS.Leave();
				}
			}
		}

		public TTempFileCleanThread() : base(true)
		{
			FCS = new TCriticalSection();
			FFileList = new TStringList();
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				object FFileList_ = FFileList;
				SysUtils.FreeAndNil(ref FFileList_);
				FFileList = FFileList_ as TStringList;
				object FCS_ = FCS;
				SysUtils.FreeAndNil(ref FCS_);
				FCS = FCS_ as TCriticalSection;
				Disposed_ = true;
			}
		}

		public void Add([In] string AFilename)
		{
			// Names added after termination, or after Destroy has freed the list, are dropped.
			if (!Terminated && FFileList != null)
			{
				FCS.Enter();
				try
				{
					FFileList.Add(AFilename);
				}
				finally
				{
					FCS.Leave();
				}
			}
		}

		static TTempFileCleanThread()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
		}
	}
}
