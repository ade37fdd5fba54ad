/*
 * Yarn for thread-based scheduling that ties a scheduler to a thread with task through the TInYarn
 * base.
 */
using System;

using Borland.Delphi;
using InScheduler;
using InThread;
using InYarn;

namespace InSchedulerOfThread
{
	[TUnitNameAttribute("InSchedulerOfThread")]
	public class TInYarnOfThread : TInYarn, IDisposable
	{
		public TInYarnOfThread(TInScheduler AScheduler, TInThreadWithTask AThread) : base(AScheduler, AThread)
		{
		}
	}
}
