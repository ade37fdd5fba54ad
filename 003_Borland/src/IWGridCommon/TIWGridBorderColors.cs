/*
 * Persistent holder for three border colours, Color, Light and Dark, whose property setters store
 * values with no check or notification. Persistence, including AssignTo, goes wholly to
 * TPersistentHelper, so this class adds no copy logic of its own. Object-level services go to
 * TObjectHelper. MetaTIWGridBorderColors is the class reference, with a shared Instance and Create
 * overloads that match the two constructors.
 */
namespace IWGridCommon {
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	[TUnitNameAttribute(@"IWGridCommon")]
	public partial class TIWGridBorderColors : MarshalByRefObject, IPersistentVirtuals
	{
		/// <summary>
		/// Backing fields for the three colour properties; they are read and written directly, with
		/// no side effects.
		/// </summary>
		protected internal TColor FColor;
		protected internal TColor FLight;
		protected internal TColor FDark;
		
		/// <summary>
		/// Sets all three colours, through their properties, to the value IWColor.fromTColor gives
		/// for clNone.
		/// </summary>
		public TIWGridBorderColors() : 
				base()
		{
			TPersistentHelper.Create(this);
			Color = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			Light = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			Dark = IWColor.Units.IWColor.fromTColor(TColor.clNone);
		}
		
		/// <summary>
		/// Does not chain to the parameterless constructor, so it runs TPersistentHelper.Create
		/// itself; without that call this path would skip the persistence setup the other
		/// constructor does. Values are stored as given.
		/// </summary>
		public TIWGridBorderColors(TColor AColor, TColor ALight, TColor ADark) : 
				base()
		{
			TPersistentHelper.Create(this);
			FColor = AColor;
			FLight = ALight;
			FDark = ADark;
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor Color
		{
			get
			{
				TColor Result = default(TColor);
				Result = FColor;
				return Result;
			}
			// Plain store: any TColor is accepted, and nothing is notified or repainted.
			set
			{
				FColor = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor Light
		{
			get
			{
				TColor Result = default(TColor);
				Result = FLight;
				return Result;
			}
			set
			{
				FLight = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor Dark
		{
			get
			{
				TColor Result = default(TColor);
				Result = FDark;
				return Result;
			}
			set
			{
				FDark = value;
			}
		}
		
		/// <summary>
		/// No field-by-field copy happens here; copying to any destination is left entirely to
		/// TPersistentHelper.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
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
			MarshalByRefObject Result = default(MarshalByRefObject);
			Result = TPersistentHelper.GetOwner(this);
			return Result;
		}
		MarshalByRefObject IPersistentVirtuals.GetOwner()
		{
			MarshalByRefObject Result = default(MarshalByRefObject);
			Result = this.GetOwner();
			return Result;
		}
		
		/// <summary>
		/// Assigning from a source is also handed to TPersistentHelper, with no type-specific
		/// handling in this class.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaTIWGridBorderColors : TClassReference
		{
			/// <summary>
			/// Set once by the static constructor and shared by all callers.
			/// </summary>
			public static MetaTIWGridBorderColors Instance;
			
			static MetaTIWGridBorderColors()
			{
				Instance = new MetaTIWGridBorderColors();
				// Forces the outer type's static constructor to run, which runs the IWGridCommon
				// unit's initialisation in turn.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWGridBorderColors).TypeHandle);
			}
			
			public MetaTIWGridBorderColors() : 
					base()
			{
				FInstanceTypeHandle = typeof(TIWGridBorderColors).TypeHandle;
			}
			
			public virtual object Create()
			{
				object Result = default(object);
				Result = new TIWGridBorderColors();
				return Result;
			}
			
			/// <summary>
			/// Factory that matches the three-colour constructor; the colours are stored unchanged.
			/// </summary>
			public virtual object Create(TColor AColor, TColor ALight, TColor ADark)
			{
				object Result = default(object);
				Result = new TIWGridBorderColors(AColor, ALight, ADark);
				return Result;
			}
		}
		
		public virtual string GetNamePath()
		{
			string Result = default(string);
			Result = TPersistentHelper.GetNamePath(this);
			return Result;
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify Result = default(IDesignerNotify);
			Result = TPersistentHelper.GetRootDesigner(this);
			return Result;
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(TClassReference))]
		public TClassReference ClassType()
		{
			TClassReference Result = default(TClassReference);
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		
		/// <summary>
		/// Class-level queries take the class reference as Self and return whatever TObjectHelper
		/// reports.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(MetaTIWGridBorderColors Self)
		{
			string Result = default(string);
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static bool ClassNameIs(MetaTIWGridBorderColors Self, [System.Runtime.InteropServices.InAttribute()] string Name)
		{
			bool Result = default(bool);
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[TMethodAttribute(4)]
		[return: TAliasTypeAttribute(typeof(TClassReference))]
		public static TClassReference ClassParent(MetaTIWGridBorderColors Self)
		{
			TClassReference Result = default(TClassReference);
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static Type ClassInfo(MetaTIWGridBorderColors Self)
		{
			Type Result = default(Type);
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static bool InheritsFrom(MetaTIWGridBorderColors Self, TClassReference AClass)
		{
			bool Result = default(bool);
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTIWGridBorderColors Self, [System.Runtime.InteropServices.InAttribute()] string AName)
		{
			System.Reflection.MemberInfo Result = default(System.Reflection.MemberInfo);
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static string MethodName(MetaTIWGridBorderColors Self, System.Reflection.MemberInfo ACode)
		{
			string Result = default(string);
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		
		public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
		{
			object Result = default(object);
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Ensures the IWGridCommon unit is initialised before this type is first used.
		/// </summary>
		static TIWGridBorderColors()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
		}
	}
}
