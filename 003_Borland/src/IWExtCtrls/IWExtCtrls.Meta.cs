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
		public new partial class MetaTIWCustomRadioGroup : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			public static MetaTIWCustomRadioGroup Instance;
			#region Constructors

			/// <summary>
			/// Radio group base reference, parented on the control base MetaTIWCustomControl.Instance.
			/// </summary>
			public MetaTIWCustomRadioGroup()
			{
				FInstanceTypeHandle = typeof(TIWCustomRadioGroup).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomRadioGroup.Instance is the parent link for TIWRadioGroup.
			/// </summary>
			static MetaTIWCustomRadioGroup()
			{
				Instance = new TIWCustomRadioGroup.MetaTIWCustomRadioGroup();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRadioGroup).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWCustomRadioGroup(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWRadioGroup : TIWCustomRadioGroup
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWRadioGroup : TIWCustomRadioGroup.MetaTIWCustomRadioGroup
		{
			public static MetaTIWRadioGroup Instance;
			#region Constructors

			/// <summary>
			/// The chain is TIWRadioGroup, then TIWCustomRadioGroup, then the control base.
			/// </summary>
			public MetaTIWRadioGroup()
			{
				FInstanceTypeHandle = typeof(TIWRadioGroup).TypeHandle;
				FClassParent = TIWCustomRadioGroup.MetaTIWCustomRadioGroup.Instance;
			}
			#endregion

			static MetaTIWRadioGroup()
			{
				Instance = new TIWRadioGroup.MetaTIWRadioGroup();
				RuntimeHelpers.RunClassConstructor(typeof(TIWRadioGroup).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWRadioGroup(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWCustomImage : IWControl.TIWCustomControl, IIWSubmitControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWCustomImage : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			public static MetaTIWCustomImage Instance;
			#region Constructors

			/// <summary>
			/// Image base reference; every image reference below descends from MetaTIWCustomImage.Instance.
			/// </summary>
			public MetaTIWCustomImage()
			{
				FInstanceTypeHandle = typeof(TIWCustomImage).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomImage.Instance must be assigned before the dynamic image reference is built.
			/// </summary>
			static MetaTIWCustomImage()
			{
				Instance = new TIWCustomImage.MetaTIWCustomImage();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomImage).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWCustomImage(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWDynamicImage : TIWCustomImage
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWDynamicImage : TIWCustomImage.MetaTIWCustomImage
		{
			public static MetaTIWDynamicImage Instance;
			#region Constructors

			/// <summary>
			/// Dynamic image sits under MetaTIWCustomImage.Instance; both the file image and the plain image use MetaTIWDynamicImage.Instance as
			/// their parent.
			/// </summary>
			public MetaTIWDynamicImage()
			{
				FInstanceTypeHandle = typeof(TIWDynamicImage).TypeHandle;
				FClassParent = TIWCustomImage.MetaTIWCustomImage.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWDynamicImage.Instance is read as a parent link by two subclasses, so it is created first.
			/// </summary>
			static MetaTIWDynamicImage()
			{
				Instance = new TIWDynamicImage.MetaTIWDynamicImage();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicImage).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWDynamicImage(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWDynamicImageFile : TIWDynamicImage
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWDynamicImageFile : TIWDynamicImage.MetaTIWDynamicImage
		{
			public static MetaTIWDynamicImageFile Instance;
			#region Constructors

			/// <summary>
			/// The file image derives from the dynamic image, not from TIWImage.
			/// </summary>
			public MetaTIWDynamicImageFile()
			{
				FInstanceTypeHandle = typeof(TIWDynamicImageFile).TypeHandle;
				FClassParent = TIWDynamicImage.MetaTIWDynamicImage.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWDynamicImageFile.Instance is created once, then the file image's static constructor runs.
			/// </summary>
			static MetaTIWDynamicImageFile()
			{
				Instance = new TIWDynamicImageFile.MetaTIWDynamicImageFile();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicImageFile).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWDynamicImageFile(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWImage : TIWDynamicImage
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWImage : TIWDynamicImage.MetaTIWDynamicImage
		{
			public static MetaTIWImage Instance;
			#region Constructors

			/// <summary>
			/// TIWImage links to MetaTIWDynamicImage.Instance, beside TIWDynamicImageFile, so a check for the file image
			/// reference rejects a TIWImage.
			/// </summary>
			public MetaTIWImage()
			{
				FInstanceTypeHandle = typeof(TIWImage).TypeHandle;
				FClassParent = TIWDynamicImage.MetaTIWDynamicImage.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWImage.Instance is the single shared reference for TIWImage.
			/// </summary>
			static MetaTIWImage()
			{
				Instance = new TIWImage.MetaTIWImage();
				RuntimeHelpers.RunClassConstructor(typeof(TIWImage).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns a new image owned by AOwner.
			/// </summary>
			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWImage(AOwner);
			}
			#endregion
		}
	}


	#endregion

}
