/*
 * Holds a single string, Default, and hands persistence, naming, ownership and class queries to
 * TPersistentHelper and TObjectHelper; only AssignTo does work of its own, copying Default into
 * another instance of this type. Each protected virtual persistence method has an explicit
 * IVisualPersistentVirtuals implementation that only forwards to it, so a subclass override is
 * what runs when called through the interface. The nested metaclass keeps one static Instance
 * built in its static constructor, which also forces the outer type's class constructor to run,
 * and its two Create methods mirror the two constructors.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace IWTemplateProcessorHTML32
{
	[TUnitNameAttribute("IWTemplateProcessorHTML32")]
	public class TIWTemplateFiles32 : System.MarshalByRefObject, Borland.Vcl.IVisualPersistentVirtuals
	{
		private string FDefault;

		protected internal virtual void AssignTo(System.MarshalByRefObject ADest)
		{
			// Only a destination of this type or a subclass receives the value; any other
			// destination goes to the helper's AssignTo instead.
			if((object)ADest is TIWTemplateFiles32)
			{
				TIWTemplateFiles32 c = (object)ADest as TIWTemplateFiles32;
				// Default is the only state this class keeps, so copying it is the whole transfer.
				c.Default = Default;
			}
			else
			{
				TPersistentHelper.AssignTo((System.MarshalByRefObject)this, ADest);
			}
		}
		
		/// <summary>
		/// Forwarding to the virtual method lets a subclass override of AssignTo take effect when
		/// the framework calls through the interface.
		/// </summary>
		void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(System.MarshalByRefObject ADest)
		{
			this.AssignTo(ADest);
		}
		
		public TIWTemplateFiles32(string ADefault)
		{
			// The helper's Create runs before the field is set, the same setup the parameterless
			// constructor performs.
			TPersistentHelper.Create((System.MarshalByRefObject)this);
			FDefault = ADefault;
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public string Default
		{
			get
			{
				string result = FDefault;
				return result;
			}
			set
			{
				FDefault = value;
			}
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties((System.MarshalByRefObject)this, Filer);
		}
		
		void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner((System.MarshalByRefObject)this);
		}
		
		System.MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner()
		{
			return this.GetOwner();
		}
		
		public TIWTemplateFiles32()
		{
			// FDefault stays null here until Default is set or an Assign copies a value in.
			TPersistentHelper.Create((System.MarshalByRefObject)this);
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign((System.MarshalByRefObject)this, Source);
		}
		
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath((System.MarshalByRefObject)this);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner((System.MarshalByRefObject)this);
		}
		
		public void Free()
		{
			TObjectHelper.Free((object)this);
		}
		
		[return: TAliasType(typeof(Borland.Delphi.TClassReference))]
		public Borland.Delphi.TClassReference ClassType()
		{
			return TObjectHelper.ClassType((object)this);
		}
		
		/// <summary>
		/// These static class queries take the metaclass as Self and cast it to TClassReference,
		/// its base type, so the helper answers for this class rather than for an instance.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self)
		{
			return TObjectHelper.ClassName((Borland.Delphi.TClassReference)Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference)Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.TClassReference))]
		public static Borland.Delphi.TClassReference ClassParent(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self)
		{
			return TObjectHelper.ClassParent((Borland.Delphi.TClassReference)Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self)
		{
			return TObjectHelper.ClassInfo((Borland.Delphi.TClassReference)Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self, Borland.Delphi.TClassReference AClass)
		{
			return TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference)Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress((Borland.Delphi.TClassReference)Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TIWTemplateFiles32.MetaTIWTemplateFiles32 Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((Borland.Delphi.TClassReference)Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress((object)this, AName);
		}
		
		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch((object)this, ref Message);
		}
		
		static TIWTemplateFiles32()
		{
			// The static constructor is used to initialize the unit.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML32.Units.IWTemplateProcessorHTML32).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTIWTemplateFiles32 : Borland.Delphi.TClassReference
		{
			/// <summary>
			/// Assigned once by the static constructor below; nothing else in this class writes it.
			/// </summary>
			public static MetaTIWTemplateFiles32 Instance;

			public MetaTIWTemplateFiles32() : base()
			{
				FInstanceTypeHandle = typeof(TIWTemplateFiles32).TypeHandle;
			}
			
			static MetaTIWTemplateFiles32() 
			{
				// Register the metaclass instance
				Instance = new TIWTemplateFiles32.MetaTIWTemplateFiles32();
				// Running the outer type's class constructor here means its unit initialization
				// has happened by the time the metaclass is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateFiles32).TypeHandle);
			}
			
			/// <summary>
			/// The result is typed object, so callers must cast it back to TIWTemplateFiles32.
			/// </summary>
			public virtual object Create(string ADefault)
			{
				// 		** Call the Constructor
				object result = new TIWTemplateFiles32(ADefault);
				return result;
			}
			
			/// <summary>
			/// Produces an instance whose Default is null, matching the parameterless constructor.
			/// </summary>
			public virtual object Create()
			{
				// 		** Call the Constructor
				object result = new TIWTemplateFiles32();
				return result;
			}
		}
	}
}
