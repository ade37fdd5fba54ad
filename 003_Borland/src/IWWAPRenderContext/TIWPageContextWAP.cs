/*
 * Holds the page-level settings for WAP output: the title, URL base, post fields and output tag
 * type are plain read-write properties. FBodyTag and FFormTag are exposed read-only through
 * BodyTag and FormTag. The constructor and AppendContext only defer to the base class. The static
 * constructor forces the IWWAPRenderContext unit's class constructor to run first.
 */
namespace IWWAPRenderContext
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	
	using Borland.Delphi;
	
	[Borland.Delphi.TUnitName("IWWAPRenderContext")]
	public partial class TIWPageContextWAP : IWBaseRenderContext.TIWBasePageContext
	{
		
		internal IWTypes.TIWWAPOutputTagType FOutputTagType;
		internal System.String FTitle;
		internal System.String FURLBase;
		/// <summary>
		/// Only stored and returned here; no code in this class reads or builds it.
		/// </summary>
		internal System.String FPostFields;
		
		public TIWPageContextWAP(IWApplication.TIWApplication AWebApplication) : base(AWebApplication)
		{
		}
		
		/// <summary>
		/// Adds nothing to the base behaviour; it gives subclasses an override point.
		/// </summary>
		public override void AppendContext(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			base.AppendContext(AContext);
		}
		
		/// <summary>
		/// Browsable(false) keeps this and the properties below out of designer property lists.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String Title
		{
			get
			{
				System.String Result = default(System.String);
				Result = FTitle;
				return Result;
			}
			set
			{
				FTitle = value;
			}
		}
		
		/// <summary>
		/// Has no setter, so the tag can only be replaced through the field itself.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IWWapTag.TIWWAPTag BodyTag
		{
			get
			{
				IWWapTag.TIWWAPTag Result = default(IWWapTag.TIWWAPTag);
				Result = FBodyTag;
				return Result;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IWWapTag.TIWWAPTag FormTag
		{
			get
			{
				IWWapTag.TIWWAPTag Result = default(IWWapTag.TIWWAPTag);
				Result = FFormTag;
				return Result;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public System.String PostFields
		{
			get
			{
				System.String Result = default(System.String);
				Result = FPostFields;
				return Result;
			}
			set
			{
				FPostFields = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public System.String URLBase
		{
			get
			{
				System.String Result = default(System.String);
				Result = FURLBase;
				return Result;
			}
			set
			{
				FURLBase = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IWTypes.TIWWAPOutputTagType OutputTagType
		{
			get
			{
				IWTypes.TIWWAPOutputTagType Result = default(IWTypes.TIWWAPOutputTagType);
				Result = FOutputTagType;
				return Result;
			}
			set
			{
				FOutputTagType = value;
			}
		}
		
		/// <summary>
		/// Runs the IWWAPRenderContext unit's class constructor, at most once, before this type is
		/// first used.
		/// </summary>
		static TIWPageContextWAP() 
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
		}
	}
}
