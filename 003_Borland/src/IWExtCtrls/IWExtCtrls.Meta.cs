using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseInterfaces;
using IWHTML40Interfaces;

using Borland.Delphi;

namespace IWExtCtrls
{
	#region Class declarations

	public partial class TIWCustomRadioGroup : IWControl.TIWCustomControl, IIWInputControl, IIWSubmitControl, IIWTabOrder, IIWInputControl40
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class ro : IWControl.TIWCustomControl.kv
		{
			public static ro bap;
			#region Constructors

			/// <summary>
			/// Radio group base reference, parented on the control base aty.
			/// </summary>
			public ro()
			{
				FInstanceTypeHandle = typeof(TIWCustomRadioGroup).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.kv.aty;
			}
			#endregion

			/// <summary>
			/// bap is the parent link for TIWRadioGroup.
			/// </summary>
			static ro()
			{
				bap = new TIWCustomRadioGroup.ro();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRadioGroup).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWCustomRadioGroup(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWRadioGroup : TIWCustomRadioGroup
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class rp : TIWCustomRadioGroup.ro
		{
			public static rp baq;
			#region Constructors

			/// <summary>
			/// The chain is TIWRadioGroup, then TIWCustomRadioGroup, then the control base.
			/// </summary>
			public rp()
			{
				FInstanceTypeHandle = typeof(TIWRadioGroup).TypeHandle;
				FClassParent = TIWCustomRadioGroup.ro.bap;
			}
			#endregion

			static rp()
			{
				baq = new TIWRadioGroup.rp();
				RuntimeHelpers.RunClassConstructor(typeof(TIWRadioGroup).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWRadioGroup(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWCustomImage : IWControl.TIWCustomControl, IIWSubmitControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class rq : IWControl.TIWCustomControl.kv
		{
			public static rq bar;
			#region Constructors

			/// <summary>
			/// Image base reference; every image reference below descends from bar.
			/// </summary>
			public rq()
			{
				FInstanceTypeHandle = typeof(TIWCustomImage).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.kv.aty;
			}
			#endregion

			/// <summary>
			/// bar must be assigned before the dynamic image reference is built.
			/// </summary>
			static rq()
			{
				bar = new TIWCustomImage.rq();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomImage).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWCustomImage(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWDynamicImage : TIWCustomImage
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class rr : TIWCustomImage.rq
		{
			public static rr bas;
			#region Constructors

			/// <summary>
			/// Dynamic image sits under bar; both the file image and the plain image use bas as
			/// their parent.
			/// </summary>
			public rr()
			{
				FInstanceTypeHandle = typeof(TIWDynamicImage).TypeHandle;
				FClassParent = TIWCustomImage.rq.bar;
			}
			#endregion

			/// <summary>
			/// bas is read as a parent link by two subclasses, so it is created first.
			/// </summary>
			static rr()
			{
				bas = new TIWDynamicImage.rr();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicImage).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWDynamicImage(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWDynamicImageFile : TIWDynamicImage
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class rs : TIWDynamicImage.rr
		{
			public static rs bat;
			#region Constructors

			/// <summary>
			/// The file image derives from the dynamic image, not from TIWImage.
			/// </summary>
			public rs()
			{
				FInstanceTypeHandle = typeof(TIWDynamicImageFile).TypeHandle;
				FClassParent = TIWDynamicImage.rr.bas;
			}
			#endregion

			/// <summary>
			/// bat is created once, then the file image's static constructor runs.
			/// </summary>
			static rs()
			{
				bat = new TIWDynamicImageFile.rs();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicImageFile).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWDynamicImageFile(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWImage : TIWDynamicImage
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class rt : TIWDynamicImage.rr
		{
			public static rt bau;
			#region Constructors

			/// <summary>
			/// TIWImage links to bas, beside TIWDynamicImageFile, so a check for the file image
			/// reference rejects a TIWImage.
			/// </summary>
			public rt()
			{
				FInstanceTypeHandle = typeof(TIWImage).TypeHandle;
				FClassParent = TIWDynamicImage.rr.bas;
			}
			#endregion

			/// <summary>
			/// bau is the single shared reference for TIWImage.
			/// </summary>
			static rt()
			{
				bau = new TIWImage.rt();
				RuntimeHelpers.RunClassConstructor(typeof(TIWImage).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns a new image owned by AOwner.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWImage(AOwner);
				return result;
			}
			#endregion
		}
	}


	#endregion

}
