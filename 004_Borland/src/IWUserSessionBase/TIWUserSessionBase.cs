/*
 * Base data module for a user session. When destroyed, it runs the OnDestroy handler without
 * letting that handler throw: DoDestroy calls the handler only when one is assigned and discards
 * any exception it raises. The two constructors only pass their arguments on to TDataModule.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace IWUserSessionBase
{
	#region Class TIWUserSessionBase
	public class TIWUserSessionBase : TDataModule
	{
		#region Method DoDestroy
		protected internal override void DoDestroy()
		{
			// Skipped when no handler is assigned.
			if (this.OnDestroy != null)
				try
				{
					// Any exception from the handler is caught and dropped, so a failing handler
					// cannot abort destruction.
					OnDestroy(this);
				}
				catch (Exception)
				{
				}
		} // DoDestroy
		#endregion //Method DoDestroy
		#region Constructor Create
		/// <summary>
		/// The second constructor passes Dummy and CreateMode through unchanged, with 0 and ctNew
		/// as their defaults.
		/// </summary>
		public TIWUserSessionBase(Component AOwner)
			:base(AOwner)
		{
		} // Create
		//---------------------------------------------------------------------
		public TIWUserSessionBase(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(__nc9517ec8e1f70ab85f638fd0.ctNew)] __nc9517ec8e1f70ab85f638fd0 CreateMode)
			:base(AOwner, Dummy, CreateMode)
		{
		} // Create
		//---------------------------------------------------------------------
		#endregion //Constructor Create
	} // TIWUserSessionBase
	//------------------------------------------------------------------------
	#endregion //CLASS TIWUserSessionBase
} // IWUserSessionBase
