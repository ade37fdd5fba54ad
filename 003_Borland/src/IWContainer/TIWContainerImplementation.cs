/*
 * Constructor of the disposable container implementation, which takes its container component and
 * has an empty body.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;

using Borland.Vcl;
using InExceptionCore;
using IWAppForm;
using IWApplication;
using IWBaseControl;
using IWHTML40Interfaces;

namespace IWContainer
{
	[TUnitNameAttribute("IWContainer")]
	public partial class TIWContainerImplementation : IDisposable
	{
		public TIWContainerImplementation(Component AContainer)
		{
		}
	}
}
