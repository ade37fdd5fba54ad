/*
 * A URL control that adds no behaviour to TIWCustomURLWAP. It re-declares Caption and URL so they
 * show as browsable properties, and every accessor, along with stored_Caption, forwards to the
 * base member.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace IWWAPControls
{
#region Type Definitions
	public class TIWURLWAP : TIWCustomURLWAP
	{
		#region Property stored_Caption
		public new String Caption
		{
			[return: TCaption]
			get
			{
				return base.Caption;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Caption = value;
			}
		} // Caption
		//---------------------------------------------------------------------
		public new bool stored_Caption()
		{
			// Leaves the decision on whether Caption is stored to the base implementation.
			return base.stored_Caption();
		} // stored_Caption
		//---------------------------------------------------------------------
		#endregion //PROPERTY stored_Caption
		#region Property URL
		[Browsable(true)]
		public new String URL
		{
			// Browsable(true) is the only change; reads and writes go to the base URL.
			get
			{
				return base.URL;
			}
			set
			{
				base.URL = value;
			}
		} // URL
		//---------------------------------------------------------------------
		#endregion //PROPERTY URL
		#region Constructor Create
		public TIWURLWAP(Component AOwner)
			:base(AOwner)
		{
		} // Create
		//---------------------------------------------------------------------
		#endregion //Constructor Create
	} // TIWURLWAP
	//------------------------------------------------------------------------
	#endregion //CLASS TIWURLWAP
} // IWWAPControls
