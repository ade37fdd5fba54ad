/*
 * Base data module that reports whether it is in design mode through ComponentState and offers
 * empty InitDesignTime and InitControl hooks for descendants to override. Destroy runs the base
 * teardown only once, guarded by Disposed_.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

using IWVCLComponent.Units;

#pragma warning disable 1591

namespace IWVCLComponent
{
	[TUnitName("IWVCLComponent")]
	public partial class TIWVCLDataModule : TDataModule
	{
		protected internal bool Disposed_;
		#region Unit routines
		[Browsable(false)]
		public bool IsDesignMode
		{
			get
			{
				return GetDesignMode();
			}
		}
		#endregion
		#region Unit forwards
		protected internal bool GetDesignMode()
		{
			// Tests the csDesigning bit of ComponentState; any other state flags set at the same
			// time do not affect the result.
			return (TComponentState.csDesigning & TComponentHelper.get_ComponentState(this)) != 0;
		}
		#endregion

		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TIWVCLDataModule(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(TDataModule.TDataModuleType.dtCreateOrNew)] TDataModuleType c)
			: base(AOwner, Dummy, c)
		{
		}
		
		public TIWVCLDataModule(Component AOwner)
			: base(AOwner)
		{
		}
		
		protected override void Dispose(bool ADispose)
		{
			base.Dispose(ADispose);
		}
		
		protected internal virtual void InitDesignTime()
		{
		}
		
		public virtual void InitControl()
		{
		}
		
		/// <summary>
		/// A repeated call skips base.Destroy because Disposed_ is already true.
		/// </summary>
		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				base.Destroy();
				this.Disposed_ = true;
			}
		}
		#region Type initializer


		static TIWVCLDataModule()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
		}
		#endregion
	}
}
