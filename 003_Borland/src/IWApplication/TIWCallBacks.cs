/*
 * Keeps a registry of named callbacks in a string list. For each name it stores a TIWCallback
 * object built with the session given to the constructor. Registering a name that already exists
 * frees its old object and puts a new one in the same slot. Performing a name runs its stored
 * callback, and Dispose frees the stored objects once.
 */
using System;
using System.Runtime.InteropServices;
using IWApplication.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace IWApplication
{
	#pragma warning disable 1591
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[TUnitNameAttribute("IWApplication")]
	public partial class TIWCallBacks : Borland.Vcl.TStringList, System.IDisposable
	{
		protected internal bool Disposed_;
		protected internal IWApplication.TIWApplication FSession;
		
		[TMethodAttribute(35u)]
		public TIWCallBacks([TAliasTypeAttribute(typeof(IWApplication.TIWApplication))] [THiddenArgAttribute()] IWApplication.TIWApplication ASession) { FSession = ASession; }

		[TMethodAttribute(34u)]
		public virtual void Dispose()
		{
			int AItemNumber = 0;
			if ((!(Disposed_)))
			{
				// Disposed_ stops the stored objects from being freed twice if Dispose is called
				// again.
				for (AItemNumber = 0; AItemNumber < Count; AItemNumber += 1)
				{
					TObjectHelper.Free(get_Objects(AItemNumber));
				}
				Disposed_ = true;
			}
		}
		
		[TMethodAttribute(2u)]
		public void RegisterCallBack([In()] string AName, [In()] IWApplication.TIWCallbackFunction ACallbackFunction)
		{
			if ((IndexOf(AName) == -1))
			{
				AddObject(AName, new TIWCallback(FSession, AName, ACallbackFunction));
			}
			else
			{
				TObjectHelper.Free(get_Objects(IndexOf(AName)));
				set_Objects(IndexOf(AName), new TIWCallback(FSession, AName, ACallbackFunction));
			}
		}
		
		[TMethodAttribute(2u)]
		public void PerformCallBack([In()] string AName)
		{
			int Item = IndexOf(AName);
			// An unknown name does nothing: IndexOf returns -1 and no callback runs.
			if (Item >= 0)
			{
				System.Object AObject = get_Objects(Item);
				if (AObject != null)
					((TIWCallback) AObject).PerformCallBack();
			}
		}
		
		static TIWCallBacks()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
		}
	}
	
	#pragma warning restore 1591
}
