/*
 * Persistent border settings, a colour and a width, that announce every real change. Both setters
 * ignore a value equal to the current one; otherwise they store it and call DoChange. DoChange
 * raises OnChange and then invalidates the attached Control, so a Control must be assigned before
 * either value changes. AssignTo copies through the public properties, so the destination sends
 * its own notifications. Streaming, owner and naming calls go to TPersistentHelper and
 * object-level calls to TObjectHelper. The nested np class is the class reference that creates
 * instances.
 */
namespace IWContainerBorderOptions {
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	[TUnitNameAttribute(@"IWContainerBorderOptions")]
	public partial class TIWBorderOptions : MarshalByRefObject, IPersistentVirtuals
	{
		
		/// <summary>
		/// The equality check avoids a handler call and a repaint when the value does not change.
		/// </summary>
		protected internal void SetColor([System.Runtime.InteropServices.InAttribute()] TColor Value)
		{
			if (FColor != Value)
			{
				FColor = Value;
				DoChange();
			}
		}
		
		protected internal void SetWidth([System.Runtime.InteropServices.InAttribute()] int Value)
		{
			if (FWidth != Value)
			{
				FWidth = Value;
				DoChange();
			}
		}
		
		/// <summary>
		/// For another TIWBorderOptions the copy goes through the Color and Width setters, so the
		/// destination runs DoChange once for each differing value and needs its own Control set.
		/// For any other destination type the work falls to TPersistentHelper.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWBorderOptions)
			{
				TIWBorderOptions ADestBorder = ADest as TIWBorderOptions;
				ADestBorder.Color = Color;
				ADestBorder.Width = Width;
			}
			else
			{
				TPersistentHelper.AssignTo(this, ADest);
			}
		}
		void IPersistentVirtuals.AssignTo(MarshalByRefObject ADest)
		{
			this.AssignTo(ADest);
		}
		
		/// <summary>
		/// The handler runs before the repaint is requested. Invalidate is called on FControl
		/// without a null check, so Control must be set before any change reaches here.
		/// </summary>
		protected internal void DoChange()
		{
			if (FOnChange != null)
			{
				FOnChange(this);
			}
			FControl.Invalidate();
		}
		
		/// <summary>
		/// Runs the persistence setup first and then writes the starting colour straight to the
		/// field, so no change notification fires during construction.
		/// </summary>
		public TIWBorderOptions() : 
				base()
		{
			TPersistentHelper.Create(this);
			FColor = IWColor.Units.IWColor.fromTColor(536870911);
		}
		
		/// <summary>
		/// Chains to the parameterless constructor so the persistence setup and default colour are
		/// applied first and then overwritten. The fields are set directly, bypassing DoChange,
		/// which means no Control is needed yet.
		/// </summary>
		public TIWBorderOptions(TColor AColor, int AWidth) : 
				this()
		{
			FColor = AColor;
			FWidth = AWidth;
		}
		
		/// <summary>
		/// Not initialised by either constructor; the owning code must assign it before a colour or
		/// width changes.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TControl Control
		{
			get
			{
				TControl Result = default(TControl);
				Result = FControl;
				return Result;
			}
			set
			{
				FControl = value;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent Result = default(TNotifyEvent);
			Result = FOnChange;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		/// <summary>
		/// Single-handler event: add replaces the current handler, and remove clears it only when
		/// the delegate matches.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnChange() == value)
				{
					set_OnChange(null);
				}
			}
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
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				SetColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public int Width
		{
			get
			{
				int Result = default(int);
				Result = FWidth;
				return Result;
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				SetWidth(value);
			}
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
		
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class np : TClassReference
		{
			
			/// <summary>
			/// Creates the shared aws reference, then runs the outer type's static constructor,
			/// which in turn runs the unit's.
			/// </summary>
			static np()
			{
				aws = new np();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBorderOptions).TypeHandle);
			}
			
			public np() : 
					base()
			{
				FInstanceTypeHandle = typeof(TIWBorderOptions).TypeHandle;
			}
			
			public virtual object Create()
			{
				object Result = default(object);
				Result = new TIWBorderOptions();
				return Result;
			}
			
			/// <summary>
			/// Factory overload that creates an instance already holding the given colour and
			/// width, without raising a change.
			/// </summary>
			public virtual object Create(TColor AColor, int AWidth)
			{
				object Result = default(object);
				Result = new TIWBorderOptions(AColor, AWidth);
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
		/// Class-level methods take the class reference as Self and forward it to TObjectHelper.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(np Self)
		{
			string Result = default(string);
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static bool ClassNameIs(np Self, [System.Runtime.InteropServices.InAttribute()] string Name)
		{
			bool Result = default(bool);
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[TMethodAttribute(4)]
		[return: TAliasTypeAttribute(typeof(TClassReference))]
		public static TClassReference ClassParent(np Self)
		{
			TClassReference Result = default(TClassReference);
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static Type ClassInfo(np Self)
		{
			Type Result = default(Type);
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static bool InheritsFrom(np Self, TClassReference AClass)
		{
			bool Result = default(bool);
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(np Self, [System.Runtime.InteropServices.InAttribute()] string AName)
		{
			System.Reflection.MemberInfo Result = default(System.Reflection.MemberInfo);
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static string MethodName(np Self, System.Reflection.MemberInfo ACode)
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
		/// Ensures the IWContainerBorderOptions unit is initialised before this type is used.
		/// </summary>
		static TIWBorderOptions()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
		}
	}
}
