/*
 * Holds the metaclass object for TIWWMLFormLayout, which links that layout type to its parent meta
 * object and builds instances for an owner component. The static constructor creates the single
 * shared Instance and then forces the layout's own static constructor to run. That constructor in
 * turn initializes the IWWMLFormLayout unit class.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPInterfaces;
using IWStreams;
using IWWapTag;
using IWWAPRenderContext;
using IWWapContainerLayout;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace IWWMLFormLayout 
{
	public partial class TIWWMLFormLayout : IWWapContainerLayout.TIWWMLContainerLayout 
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTIWWMLFormLayout : IWWapContainerLayout.TIWWMLContainerLayout.TIWWMLContainerLayoutMeta 
		{
			public static MetaTIWWMLFormLayout Instance;
			public MetaTIWWMLFormLayout() : base()
			 {
				FInstanceTypeHandle = typeof(TIWWMLFormLayout).TypeHandle;
				// This reads the parent meta's Instance, and C# runs the base type's static
				// initialization before that field is read.
				FClassParent = IWWapContainerLayout.TIWWMLContainerLayout.TIWWMLContainerLayoutMeta.Instance;
			 }
			static MetaTIWWMLFormLayout()
			{
				Instance = new TIWWMLFormLayout.MetaTIWWMLFormLayout();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWWMLFormLayout).TypeHandle);
			}
			/// <summary>
			/// Each call builds a new TIWWMLFormLayout owned by the given component.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOnwer) { return (new TIWWMLFormLayout(AOnwer)); }
		} // Class MetaTIWWMLFormLayout

		static TIWWMLFormLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWMLFormLayout.Units.IWWMLFormLayout).TypeHandle);
		}
	} // Class TIWWMLFormLayout
} // Unit IWWMLFormLayout
