/*
 * A persistent object that carries a single string value, Default, and fits into the VCL
 * persistence model. AssignTo copies Default when the target is the same kind of object and
 * otherwise hands the work to TPersistentHelper. The explicit IPersistentVirtuals members forward
 * to the class's virtual methods, so a subclass override is what the framework reaches through the
 * interface. The nested meta class creates instances through a class reference, with or without a
 * Default value. The static methods that take a meta instance as Self forward to TObjectHelper for
 * class-level queries such as name, parent, inheritance and method lookup.
 */
using IWStreams;

using Borland.Vcl;
using Borland.Delphi;


namespace IWTemplateProcessorHTML32
{
	[TUnitNameAttribute("IWTemplateProcessorHTML32")]
	public partial class TIWTemplateFiles32: System.MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
	{
		/// <summary>
		/// Only Default is copied, and the target may be any TIWTemplateFiles32 or subclass; a
		/// target of any other type goes to TPersistentHelper.AssignTo.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject ADest)
		{
			if ((ADest) is TIWTemplateFiles32)
			{
				TIWTemplateFiles32 c = ADest as TIWTemplateFiles32;
				c.Default = this.Default;
			}
			else
			{
				TPersistentHelper.AssignTo(this, ADest);
			}
		} // AssignTo
		
		/// <summary>
		/// The explicit interface member routes to the virtual method, so an override in a subclass
		/// takes effect when AssignTo is called through IPersistentVirtuals.
		/// </summary>
		void Borland.Vcl.IPersistentVirtuals.AssignTo(System.MarshalByRefObject ADest)
        {
            this.AssignTo(ADest);
        }
        
		public TIWTemplateFiles32(string ADefault)
		{
			// Persistent setup runs before the field is stored, matching the parameterless
			// constructor, which runs the same setup but leaves Default unset.
			TPersistentHelper.Create(this);
			this.FDefault = ADefault;
		}
		
		/// <summary>
		/// Stays null when the parameterless constructor is used.
		/// </summary>
		string FDefault;
		
		[System.ComponentModel.Browsable(true)]
		public string Default
		{
			get
			{
				string c = this.FDefault;
				return c;
			}
			set
			{
				this.FDefault = value;
			}
		} // Default
		
		/// <summary>
		/// The class declares no extra streamed properties of its own and leaves all filer handling
		/// to TPersistentHelper.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		} // DefineProperties
		
		void Borland.Vcl.IPersistentVirtuals.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
		
		/// <summary>
		/// Forwards the interface call to the class's own GetOwner, so whatever that method returns
		/// is what the persistence framework sees.
		/// </summary>
		System.MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
        {
            System.MarshalByRefObject c = this.GetOwner();
            return c;
        }
        
		/// <summary>
		/// Class reference for TIWTemplateFiles32; it has no FClassParent assignment, unlike the
		/// collection and layout meta classes.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTIWTemplateFiles32: Borland.Delphi.TClassReference
		{
			public static MetaTIWTemplateFiles32 Instance;

			public MetaTIWTemplateFiles32()
			{
				this.FInstanceTypeHandle = typeof(TIWTemplateFiles32).TypeHandle;
			}
			
			static MetaTIWTemplateFiles32()
			{
				Instance = new TIWTemplateFiles32.MetaTIWTemplateFiles32();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateFiles32).TypeHandle);
			}

			/// <summary>
			/// Mirrors the one-argument constructor, so a creator that holds only the class
			/// reference can still supply the Default value.
			/// </summary>
			public virtual object Create(string ADefault)
			{
				object c = new TIWTemplateFiles32(ADefault);
				return c;
			}

			
			/// <summary>
			/// Mirrors the parameterless constructor; Default stays null on the object this
			/// returns.
			/// </summary>
			public virtual object Create()
			{
				object c = new TIWTemplateFiles32();
				return c;
			}
		}
		
		public TIWTemplateFiles32()
		{
			TPersistentHelper.Create(this);
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self)
		{
			string c = TObjectHelper.ClassName((TClassReference)Self);
			return c;
		}
		
		[TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self, [System.Runtime.InteropServices.In]string Name)
		{
			bool c = TObjectHelper.ClassNameIs((TClassReference)Self, Name);
			return c;
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClassReference))]
		public static TClassReference ClassParent(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self)
		{
			TClassReference c = TObjectHelper.ClassParent((TClassReference)Self);
			return c;
		}
		
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self)
		{
			System.Type c = TObjectHelper.ClassInfo((TClassReference)Self);
			return c;
		}
		
		[TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self, TClassReference AClass)
		{
			bool c = TObjectHelper.InheritsFrom((TClassReference)Self, AClass);
			return c;
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self, [System.Runtime.InteropServices.In]string AName)
		{
			System.Reflection.MemberInfo c = TObjectHelper.MethodAddress((TClassReference)Self, AName);
			return c;
		}
		
		[TMethodAttribute(4u)]
		public static System.String MethodName(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self, System.Reflection.MemberInfo ACode)
		{
			string c = TObjectHelper.MethodName((TClassReference)Self, ACode);
			return c;
		}
		
		/// <summary>
		/// The message is passed by ref, so a handler reached through TObjectHelper.Dispatch can
		/// replace it for the caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TIWTemplateFiles32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML32.Units.IWTemplateProcessorHTML32).TypeHandle);
		}
	}
}
