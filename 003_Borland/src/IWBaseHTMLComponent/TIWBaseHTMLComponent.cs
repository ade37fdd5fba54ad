/*
 * Abstract base component that sends HTML tag rendering through an HTML-specific helper object,
 * which InitControl stores in the inherited FBaseComponentImplementation field. Each interface
 * member calls a protected method of the same name, and that method forwards either to the base
 * class or to the helper returned by BaseHTMLComponentImplementation. MakeHTMLTag, DoHTMLTag,
 * get_HTMLName and the OnHTMLTag accessors all depend on that field holding the helper. If it
 * holds anything else, the as-cast yields null and the call fails. RenderMarkupLanguageTag passes
 * control to RenderHTML, which returns null unless a subclass overrides it.
 */
namespace IWBaseHTMLComponent {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	[TUnitNameAttribute(@"IWBaseHTMLComponent")]
	public abstract partial class TIWBaseHTMLComponent : IWBaseComponent.TIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseInterfaces.IIWBaseComponent
	{
		
		/// <summary>
		/// Runs the unit's class constructor so that unit-level setup is done before this type is
		/// first used.
		/// </summary>
		static TIWBaseHTMLComponent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
		}
		
		public TIWBaseHTMLComponent(Component AOwner) : 
				base(AOwner)
		{
			
		}
		
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			// Assigned after base.InitControl returns, so the field holds the HTML helper once
			// this method finishes, whatever the base call stored there.
			FBaseComponentImplementation = new TIWBaseHTMLComponentImplementation(this);
		}
		
		/// <summary>
		/// Writes the tag into a caller-owned stream; the caller keeps the stream and must free it.
		/// </summary>
		protected internal void MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			BaseHTMLComponentImplementation().MakeHTMLTag(ATag, ABuffer);
		}
		void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			this.MakeHTMLTag(ATag, ABuffer);
		}
		
		/// <summary>
		/// Renders the tag into a temporary stream and returns its text. The finally block frees
		/// the stream even if rendering throws, so no stream outlives the call.
		/// </summary>
		protected internal string MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
		{
			string Result = default(string);
			IWStreams.TIWRenderStream S = default(IWStreams.TIWRenderStream);
			S = new IWStreams.TIWRenderStream();
			try
			{
				MakeHTMLTag(ATag, S);
				// The text is extracted before the finally block runs, because the stream is freed
				// there.
				Result = S.Extract();
				return Result;
			}
			finally
			{
				S.Free();
			}
		}
		string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
		{
			string Result = default(string);
			Result = this.MakeHTMLTag(ATag);
			return Result;
		}
		
		protected internal void DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
		{
			BaseHTMLComponentImplementation().DoHTMLTag(ATag);
		}
		void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
		{
			this.DoHTMLTag(ATag);
		}
		
		protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag Result = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
			// The as-cast passes null to RenderHTML when the context is not a
			// TIWBaseHTMLComponentContext.
			Result = RenderHTML(AContext as IWRenderContext.TIWBaseHTMLComponentContext);
			return Result;
		}
		
		/// <summary>
		/// Returns null when the stored implementation is not an HTML helper, for example before
		/// InitControl has run.
		/// </summary>
		protected internal TIWBaseHTMLComponentImplementation BaseHTMLComponentImplementation()
		{
			TIWBaseHTMLComponentImplementation Result = default(TIWBaseHTMLComponentImplementation);
			Result = FBaseComponentImplementation as TIWBaseHTMLComponentImplementation;
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public virtual string get_HTMLName()
		{
			string Result = default(string);
			Result = BaseHTMLComponentImplementation().getHTMLName();
			return Result;
		}
		
		/// <summary>
		/// Reports the FNeedsFormTag flag exactly as stored.
		/// </summary>
		public bool NeedsFormTag()
		{
			bool Result = default(bool);
			Result = FNeedsFormTag;
			return Result;
		}
		
		/// <summary>
		/// The default result is null (no tag); subclasses override this to produce their markup.
		/// </summary>
		public virtual IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result = default(IWHTMLTag.TIWHTMLTag);
			Result = default(IWHTMLTag.TIWHTMLTag);
			return Result;
		}
		
		public IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag()
		{
			IWBaseHTMLInterfaces.TIWOnHTMLTag Result = default(IWBaseHTMLInterfaces.TIWOnHTMLTag);
			Result = BaseHTMLComponentImplementation().FOnHTMLTag;
			return Result;
		}
		public void set_OnHTMLTag(IWBaseHTMLInterfaces.TIWOnHTMLTag Value)
		{
			BaseHTMLComponentImplementation().setOnHTMLTag(Value);
		}
		/// <summary>
		/// The event holds one handler only. Adding a handler replaces the previous one, and
		/// removing clears it only when the given delegate equals the current one; otherwise the
		/// current handler stays.
		/// </summary>
		public event IWBaseHTMLInterfaces.TIWOnHTMLTag OnHTMLTag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnHTMLTag(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnHTMLTag() == value)
				{
					set_OnHTMLTag(null);
				}
			}
		}
		
		/// <summary>
		/// These members keep the base behaviour and only re-expose it through the IIWBaseComponent
		/// interface.
		/// </summary>
		protected internal Component InterfaceInstance()
		{
			Component Result = default(Component);
			Result = base.InterfaceInstance();
			return Result;
		}
		Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance()
		{
			Component Result = default(Component);
			Result = this.InterfaceInstance();
			return Result;
		}
		
		public override TStringList get_ExtraTagParams()
		{
			TStringList Result = default(TStringList);
			Result = base.ExtraTagParams;
			return Result;
		}
		public override void set_ExtraTagParams([System.Runtime.InteropServices.InAttribute()] TStringList Value)
		{
			base.ExtraTagParams = Value;
		}
		
		protected internal bool SupportsSubmit()
		{
			bool Result = default(bool);
			Result = base.SupportsSubmit();
			return Result;
		}
		bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit()
		{
			bool Result = default(bool);
			Result = this.SupportsSubmit();
			return Result;
		}
		
		protected internal bool SupportsInput()
		{
			bool Result = default(bool);
			Result = base.SupportsInput();
			return Result;
		}
		bool IWBaseInterfaces.IIWBaseComponent.SupportsInput()
		{
			bool Result = default(bool);
			Result = this.SupportsInput();
			return Result;
		}
		
		protected internal void AddFreeNotifier(object AObject)
		{
			base.AddFreeNotifier(AObject);
		}
		void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(object AObject)
		{
			this.AddFreeNotifier(AObject);
		}
		
		protected internal void RemoveFreeNotifier(object AObject)
		{
			base.RemoveFreeNotifier(AObject);
		}
		void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(object AObject)
		{
			this.RemoveFreeNotifier(AObject);
		}
		
		protected internal override string get_ComponentName()
		{
			string Result = default(string);
			Result = base.get_ComponentName();
			return Result;
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class nw : IWBaseComponent.TIWBaseComponent.MetaTIWBaseComponent
		{
			
			static nw()
			{
				awz = new nw();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseHTMLComponent).TypeHandle);
			}
			
			public nw() : 
					base()
			{
				// Links this class reference to TIWBaseHTMLComponent instances and names the base
				// class's awj reference as its parent.
				FInstanceTypeHandle = typeof(TIWBaseHTMLComponent).TypeHandle;
				FClassParent = IWBaseComponent.TIWBaseComponent.MetaTIWBaseComponent.awj;
			}
			
			/// <summary>
			/// Returns null instead of an instance, since the described type is abstract.
			/// </summary>
			public override object Create(Component AOwner)
			{
				object Result = default(object);
				Result = default(object);
				return Result;
			}
		}
	}
}
