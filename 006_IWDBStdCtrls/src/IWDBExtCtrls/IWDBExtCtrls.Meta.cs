/*
 * Supplies class-reference objects for an image data link and a database image control. Each Meta
 * links its type handle to its parent's shared Instance. It creates its own Instance in a static
 * constructor, then runs the outer type's static constructor. It also offers a Create that builds
 * the outer type.
 */
namespace IWDBExtCtrls
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Resources;
	using Borland.Delphi;
	using Borland.Vcl;
	using intraweb;
	using IWBaseControl;
	using IWControl;
	using IWBaseHTML40Interfaces;
	using IWVCLComponent;
	using IWBaseInterfaces;
	using IWBaseHTMLControl;
	using IWHTMLControls;
	using IWHTML40Controls;
	using IWBaseHTML40Control;
	using IWHTMLTag;
	using IWHTML40Tag;
	using IWExtCtrls;
	using IWDBStdCtrls;
	using IWCompEdit;
	using IWCompListbox;
	using Db;
	using DBCtrls;
	using IWResourceStrings.Units;
	[TUnitName("IWDBExtCtrls")]
	public partial class TIWImageDataLink : IWDBStdCtrls.TIWDataLink
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWDBStdCtrls.TIWDataLink.Meta
		{
			/// <summary>
			/// The parent is TIWDataLink.Meta.Instance, so this class reference sits below the base
			/// IntraWeb data link in the chain.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWImageDataLink).TypeHandle;
				FClassParent = IWDBStdCtrls.TIWDataLink.Meta.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWImageDataLink.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWImageDataLink).TypeHandle);
			}
			
			/// <summary>
			/// A data link is created for a TIWBaseControl, not a Component owner, so this override
			/// matches the AControl signature declared by TIWDataLink.Meta.
			/// </summary>
			public override object Create(IWBaseControl.TIWBaseControl AControl)
			{
				object result = new TIWImageDataLink(AControl);
				return result;
			}
		}
	}

	[TUnitName("IWDBExtCtrls")]
	public partial class TIWDBImage : IWExtCtrls.TIWDynamicImage
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWExtCtrls.TIWDynamicImage.__ne7155535d7ce23cd5d1d58b7
		{
			/// <summary>
			/// The parent class reference is the TIWDynamicImage one named
			/// __ne7155535d7ce23cd5d1d58b7, so TIWDBImage is treated as a kind of dynamic image.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBImage).TypeHandle;
				FClassParent = IWExtCtrls.TIWDynamicImage.__ne7155535d7ce23cd5d1d58b7.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBImage.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBImage).TypeHandle);
			}
			
			/// <summary>
			/// Builds a TIWDBImage owned by AOwner when called through TIWDBImage.Meta.Instance or
			/// a base-typed reference to it.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWDBImage(AOwner);
				return result;
			}
		}
	}
}
