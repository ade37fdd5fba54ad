/*
 * Defines the abstract base of a markup element tree: each element knows its parent, renders
 * itself into a TIWRenderStream through the abstract RenderElement, and exposes persistence and
 * class-reference helpers that forward to TPersistentHelper and TObjectHelper. Render on any
 * element first climbs to the topmost ancestor and renders from there, with FInRender guarding
 * re-entry. Subclasses create their own members in InitializeElement, which runs from the
 * constructor before any subclass constructor body. ElementMeta and its subclasses are
 * Delphi-style class references whose Create builds an instance of a given element type, which
 * Assign uses to copy parents.
 */
namespace IWMarkupLanguageTag
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using IWStreams;

    [TUnitName("IWMarkupLanguageTag")]
    public abstract partial class TIWMarkupLanguageElement : MarshalByRefObject, IDisposable, IPersistentVirtuals
    {
        protected internal TIWMarkupLanguageElement FParentElement;
        /// <summary>
        /// Set once Dispose starts; while it is true, Dispose does not free the parent again.
        /// </summary>
        protected internal bool FDestroying;
        /// <summary>
        /// Re-entry guard: Render sets it while delegating to the parent, tag rendering clears it,
        /// and tag Assign sets it on the source for the duration of a copy.
        /// </summary>
        protected internal bool FInRender;
        protected internal bool Disposed_ = false;

        protected internal abstract void RenderElement(TIWRenderStream ABuffer, [DefaultParameterValue(0)] int AIndent);

        protected internal virtual void SetParentElement([In] TIWMarkupLanguageElement Value)
        {
            FParentElement = Value;
        }

        protected internal virtual void InitializeElement(TIWMarkupLanguageElement AParentElement)
        {
        }

        public TIWMarkupLanguageElement(TIWMarkupLanguageElement AParentElement)
        {
            TPersistentHelper.Create(this);
            // InitializeElement is virtual and runs before the fields below are set and before any
            // subclass constructor body, so overrides may create their own members but cannot rely
            // on FParentElement yet; it is assigned last.
            InitializeElement(AParentElement);
            FParentElement = null;
            FDestroying = false;
            FInRender = false;
            FParentElement = AParentElement;
        }

        public virtual void Assign(MarshalByRefObject ASource)
        {
            if (ASource is TIWMarkupLanguageElement)
            {
                TIWMarkupLanguageElement t = (TIWMarkupLanguageElement)(object)ASource;
                if (t.FParentElement != null)
                {
                    // The copy gets its own parent: a new instance of the source parent's runtime
                    // class, built through its class reference with no parent and then filled from
                    // the source's parent, so the two elements do not share one parent object.
                    ParentElement = (t.FParentElement.ClassType() as TIWMarkupLanguageElement.ElementMeta).Create(null) as TIWMarkupLanguageElement;
                    FParentElement.Assign(t.FParentElement);
                }
                else
                {
                    FParentElement = null;
                }
            }
            else
            {
                TPersistentHelper.Assign(this, ASource);
            }
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (!FDestroying)
                {
                    FDestroying = true;
                    // Disposing an element also frees its parent element; FDestroying is set first
                    // so a repeated Dispose on this element skips that step.
                    if (FParentElement != null)
                    {
                        FParentElement.Free();
                    }
                }
                Disposed_ = true;
            }
        }

        /// <summary>
        /// With a parent, the element flags itself and asks the parent to render, which climbs
        /// further until an element with no parent calls its own RenderElement. A call made on this
        /// element while the flag is set renders only itself, and the finally clears the flag even
        /// when rendering throws.
        /// </summary>
        public void Render(TIWRenderStream ABuffer)
        {
            if (FParentElement != null)
            {
                if (!FInRender)
                {
                    FInRender = true;
                    try
                    {
                        FParentElement.Render(ABuffer);
                    }
                    finally
                    {
                        FInRender = false;
                    }
                }
                else
                {
                    RenderElement(ABuffer, 0);
                }
            }
            else
            {
                RenderElement(ABuffer, 0);
            }
        }

        public string Render()
        {
            // A temporary stream collects the output; its text is extracted before the finally
            // frees the stream.
            TIWRenderStream Result = new TIWRenderStream();
            try
            {
                Render(Result);
                return Result.Extract();
            }
            finally
            {
                Result.Free();
            }
        }

        [Browsable(false)]
        public bool Destroying
        {
            get
            {
                return FDestroying;
            }
        }

        [Browsable(false)]
        public TIWMarkupLanguageElement ParentElement
        {
            get
            {
                return FParentElement;
            }

            [param: In]
            set
            {
                SetParentElement(value);
            }
        }

        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        /// <summary>
        /// The explicit interface members forward to the protected virtuals, so overrides are also
        /// reached through IPersistentVirtuals.
        /// </summary>
        void IPersistentVirtuals.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        void IPersistentVirtuals.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistentVirtuals.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TClass.ForType(GetType());
        }

        /// <summary>
        /// These static class methods take a class reference as Self and forward to TObjectHelper.
        /// </summary>
        [TMethod(4)]
        public static string ClassName(TIWMarkupLanguageElement.ElementMeta Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(TIWMarkupLanguageElement.ElementMeta Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TIWMarkupLanguageElement.ElementMeta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(TIWMarkupLanguageElement.ElementMeta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(TIWMarkupLanguageElement.ElementMeta Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TIWMarkupLanguageElement.ElementMeta Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(TIWMarkupLanguageElement.ElementMeta Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TIWMarkupLanguageElement()
        {
            // Forces the unit's class constructor to run before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        }

        [CLSCompliant(false), ComVisible(false)]
        public partial class ElementMeta : TClass
        {
            /// <summary>
            /// A single shared class reference, created in the static constructor; subclass
            /// metaclasses set it as their FClassParent.
            /// </summary>
            public static ElementMeta ElementClassRef;
            public ElementMeta()
            {
                FInstanceTypeHandle = typeof(TIWMarkupLanguageElement).TypeHandle;
            }

            static ElementMeta()
            {
                ElementClassRef = new TIWMarkupLanguageElement.ElementMeta();
                // Creates the shared reference first, then makes sure the element type's own
                // static initialization has run.
                RuntimeHelpers.RunClassConstructor(typeof(TIWMarkupLanguageElement).TypeHandle);
            }

            /// <summary>
            /// Subclass metaclasses override this to build their own element type with the given
            /// parent.
            /// </summary>
            public virtual object Create(TIWMarkupLanguageElement AParentElement)
            {
                return Activator.CreateInstance(typeof(TIWMarkupLanguageElement), AParentElement);
            }
        }
    }
}
