/*
 * Stores the names of HTML template files, a default plus one per browser family, as five plain
 * string properties. It also copies them between instances for the persistence framework. The
 * properties read and write their fields with no checks or side effects. The typed copy happens in
 * AssignTo, while Assign passes every case to TPersistentHelper. The meta class mirrors both
 * constructors so instances can be made through a class reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseRenderContext;
using IWBaseHTMLInterfaces;
using IWTypes;
using IWHTML40Interfaces;

namespace IWTemplateProcessorHTML
{
	public partial class TIWTemplateFiles : MarshalByRefObject, IPersistentVirtuals
	{
		/// <summary>
		/// When the destination is another TIWTemplateFiles, all five strings are copied through
		/// its properties. Any other destination goes to the generic helper.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWTemplateFiles)
			{
				TIWTemplateFiles LDest = ADest as TIWTemplateFiles;
				LDest.Default = Default;
				LDest.IE = IE;
				LDest.Netscape6 = Netscape6;
				LDest.Netscape7 = Netscape7;
				LDest.Opera = Opera;
			}
			else
			{
				TPersistentHelper.AssignTo(this, ADest);
			}
		}
		void IPersistentVirtuals.AssignTo(MarshalByRefObject ADest)
		{
			AssignTo(ADest);
		}

		/// <summary>
		/// Fills every field straight from the arguments. No argument is checked, so null or empty
		/// names are stored as given.
		/// </summary>
		public TIWTemplateFiles(string ADefault, string AIE, string ANetscape6, string ANetscape7, string AOpera)
		{
			TPersistentHelper.Create(this);
			FDefault = ADefault;
			FIE = AIE;
			FNetscape6 = ANetscape6;
			FNetscape7 = ANetscape7;
			FOpera = AOpera;
		}

		[CLSCompliant(false),
		ComVisible(false)]
		public partial class MetaTIWTemplateFiles : TClassReference
		{
			public static MetaTIWTemplateFiles Instance;
			static MetaTIWTemplateFiles()
			{
				Instance = new MetaTIWTemplateFiles();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateFiles).TypeHandle);
			}

			public MetaTIWTemplateFiles()
			{
				FInstanceTypeHandle = typeof(TIWTemplateFiles).TypeHandle;
			}

			/// <summary>
			/// The two Create overloads match the two constructors, so a class reference can build
			/// either an unfilled instance or one with all five names.
			/// </summary>
			public virtual object Create(string ADefault, string AIE, string ANetscape6, string ANetscape7, string AOpera)
			{
				return new TIWTemplateFiles(ADefault, AIE, ANetscape6, ANetscape7, AOpera);
			}
			
			public virtual object Create()
			{
				return new TIWTemplateFiles();
			}
		}

		[Browsable(true)]
		public string Default
		{
			get
			{
				string _result = FDefault;
				return _result;
			}
			set
			{
				FDefault = value;
			}
		}

		[Browsable(true)]
		public string IE
		{
			get
			{
				string _result = FIE;
				return _result;
			}
			set
			{
				FIE = value;
			}
		}

		[Browsable(true)]
		public string Netscape6
		{
			get
			{
				string _result = FNetscape6;
				return _result;
			}
			set
			{
				FNetscape6 = value;
			}
		}

		[Browsable(true)]
		public string Netscape7
		{
			get
			{
				string _result = FNetscape7;
				return _result;
			}
			set
			{
				FNetscape7 = value;
			}
		}

		[Browsable(true)]
		public string Opera
		{
			get
			{
				string _result = FOpera;
				return _result;
			}
			set
			{
				FOpera = value;
			}
		}

		/// <summary>
		/// Each persistence hook forwards to TPersistentHelper. The explicit interface members call
		/// these virtuals, so subclass overrides apply through the interface too.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void IPersistentVirtuals.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject _result = TPersistentHelper.GetOwner(this);
			return _result;
		}
		MarshalByRefObject IPersistentVirtuals.GetOwner()
		{
			MarshalByRefObject _result = GetOwner();
			return _result;
		}

		/// <summary>
		/// Sets none of the five names. Fill them later through the properties or by copying from
		/// another instance.
		/// </summary>
		public TIWTemplateFiles()
		{
			TPersistentHelper.Create(this);
		}

		/// <summary>
		/// Has no case of its own for TIWTemplateFiles; the field-by-field copy lives in AssignTo.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		public virtual string GetNamePath()
		{
			string _result = TPersistentHelper.GetNamePath(this);
			return _result;
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify _result = TPersistentHelper.GetRootDesigner(this);
			return _result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClassReference))]
		public TClassReference ClassType()
		{
			TClassReference _result = TObjectHelper.ClassType(this);
			return _result;
		}

		/// <summary>
		/// The class-level queries take the meta class reference as Self and pass it to
		/// TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaTIWTemplateFiles Self)
		{
			string _result = TObjectHelper.ClassName(Self);
			return _result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTIWTemplateFiles Self, [In] string Name)
		{
			bool _result = TObjectHelper.ClassNameIs(Self, Name);
			return _result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClassReference))]
		public static TClassReference ClassParent(MetaTIWTemplateFiles Self)
		{
			TClassReference _result = TObjectHelper.ClassParent(Self);
			return _result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTIWTemplateFiles Self)
		{
			Type _result = TObjectHelper.ClassInfo(Self);
			return _result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTIWTemplateFiles Self, TClassReference AClass)
		{
			bool _result = TObjectHelper.InheritsFrom(Self, AClass);
			return _result;
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaTIWTemplateFiles Self, [In] string AName)
		{
			MemberInfo _result = TObjectHelper.MethodAddress(Self, AName);
			return _result;
		}

		[TMethod(4u)]
		public static string MethodName(MetaTIWTemplateFiles Self, MemberInfo ACode)
		{
			string _result = TObjectHelper.MethodName(Self, ACode);
			return _result;
		}

		public object FieldAddress([In] string AName)
		{
			object _result = TObjectHelper.FieldAddress(this, AName);
			return _result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Initializes the IWTemplateProcessorHTML unit before this class is first used.
		/// </summary>
		static TIWTemplateFiles()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWTemplateProcessorHTML).TypeHandle);
		}
	}
}
