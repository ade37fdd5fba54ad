/*
 * Lock-guarded value holders for bool, uint, long, string, string list, TDateTime and double, each
 * deriving from TInThreadSafe. Every read, write and compound update takes the base lock, works on
 * FValue and releases the lock in a finally block, so an exception such as an overflow still frees
 * the lock. Increment and Decrement return the value from before the change, so reading and
 * updating happen as one step for other threads. The string list holder also lets callers keep the
 * lock themselves through Lock and Unlock to run several list operations together.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;

namespace InThreadSafe
{
	[TUnitName("InThreadSafe")]
	public class TInThreadSafeBoolean : TInThreadSafe
	{
		/// <summary>
		/// Guarded only when reached through GetValue, SetValue and Toggle; code that reads the
		/// field directly bypasses the lock.
		/// </summary>
		protected internal bool FValue;
		protected internal bool GetValue()
		{
			Lock();
			try
			{
				return FValue;
			}
			finally
			{
				Unlock();
			}
		}

		protected internal void SetValue([In] bool AValue)
		{
			Lock();
			try
			{
				FValue = AValue;
			}
            finally
			{
				Unlock();
			}
        }

		/// <summary>
		/// Flips the value and returns the new one under a single lock, so two concurrent toggles
		/// return opposite results and leave the value where it started.
		/// </summary>
		public bool Toggle()
		{
			Lock();
            try
			{
                FValue = !FValue;
				return FValue;
            }
			finally
			{
				Unlock();
			}
        }

		[Browsable(false)]
		public bool Value
		{
			get
			{
				return GetValue();
			}

			[param: In]
			set => SetValue(value);
		}

		static TInThreadSafeBoolean()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
		}

		public TInThreadSafeBoolean() : base()
		{
		}
	}

    [TUnitName("InThreadSafe")]
	public class TInThreadSafeCardinal : TInThreadSafe
	{
		protected internal uint FValue;
		protected internal uint GetValue()
		{
			Lock();
            try
			{
				return FValue;
			}
			finally
			{
				Unlock();
			}
        }

        protected internal void SetValue([In] uint AValue)
		{
			Lock();
            try
			{
				FValue = AValue;
			}
            finally
			{
				Unlock();
			}
        }

		/// <summary>
		/// Returns the value from before the subtraction: 5 returns 5 and leaves 4. At 0 the
		/// checked subtraction throws OverflowException before FValue is assigned, so it stays 0
		/// and the finally block still unlocks.
		/// </summary>
		public uint Decrement()
		{
			Lock();
			try
			{
				var c = FValue;
				FValue = checked(FValue - 1u);
				return c;
			}
			finally
			{
				Unlock();
			}
		}

		/// <summary>
		/// Same pattern with a step: FValue 10 and AValue 3 returns 10 and stores 7; an AValue
		/// larger than FValue throws and changes nothing.
		/// </summary>
		public uint Decrement([In] uint AValue)
		{
			Lock();
			try
			{
				var c = FValue;
				FValue = checked(FValue - AValue);
				return c;
			}
			finally
			{
				Unlock();
			}
		}

		/// <summary>
		/// Returns the old value; at uint.MaxValue the checked addition throws and FValue keeps its
		/// value.
		/// </summary>
		public uint Increment()
		{
			Lock();
			try
			{
				var c = FValue;
				FValue = checked(FValue + 1u);
				return c;
			}
			finally
			{
				Unlock();
			}
		}

		public uint Increment([In] uint AValue)
		{
			Lock();
			try
			{
				var c = FValue;
				FValue = checked(FValue + AValue);
				return c;
			}
            finally
			{
				Unlock();
			}
		}

		[Browsable(false)]
		public uint Value
		{
			get
			{
				return GetValue();
			}

			[param: In]
			set => SetValue(value);
		}

		static TInThreadSafeCardinal()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
		}

		public TInThreadSafeCardinal() : base()
		{
		}
	}

    [TUnitName("InThreadSafe")]
	public class TInThreadSafeInt64 : TInThreadSafe
	{
        protected internal long FValue;
		protected internal long GetValue()
		{
			Lock();
            try
			{
                return FValue;
            }
			finally
			{
				Unlock();
			}
        }

		protected internal void SetValue([In] long AValue)
		{
			Lock();
            try
			{
				FValue = AValue;
			}
			finally
			{
				Unlock();
			}
        }

		/// <summary>
		/// Signed counterpart: the old value is returned, and the checked arithmetic throws only
		/// when it passes long.MinValue or long.MaxValue, so negative values are allowed.
		/// </summary>
		public long Decrement()
		{
			Lock();
			try
			{
				var c = FValue;
				FValue = checked(FValue - 1L);
				return c;
			}
            finally
			{
				Unlock();
			}
		}

		public long Decrement([In] long AValue)
		{
			Lock();
            try
			{
				var c = FValue;
				FValue = checked(FValue - AValue);
				return c;
			}
			finally
			{
				Unlock();
			}
		}

		public long Increment()
		{
			Lock();
			try
			{
				var c = FValue;
				FValue = checked(FValue + 1L);
				return c;
			}
			finally
			{
				Unlock();
			}
		}

		/// <summary>
		/// A negative step subtracts: FValue 100 and AValue -30 returns 100 and stores 70.
		/// </summary>
		public long Increment([In] long AValue)
		{
			Lock();
			try
			{
				var c = FValue;
				FValue = checked(FValue + AValue);
				return c;
			}
			finally
			{
				Unlock();
			}

		}

		[Browsable(false)]
		public long Value
		{
			get
			{
				return GetValue();
			}

			[param: In]
			set => SetValue(value);
		}

		static TInThreadSafeInt64()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
		}

		public TInThreadSafeInt64() : base()
		{
		}
	}

    [TUnitName("InThreadSafe")]
	public class TInThreadSafeString : TInThreadSafe
	{
        protected internal string FValue;
		protected internal string GetValue()
		{
			Lock();
            try
			{
				return FValue;
			}
            finally
			{
				Unlock();
			}
        }

		protected internal void SetValue([In] string AValue)
		{
			Lock();
            try
			{
				FValue = AValue;
			}
            finally
			{
				Unlock();
			}
        }

		/// <summary>
		/// C# concatenation treats a null FValue as empty, so the first Append on an unset holder
		/// stores only AValue.
		/// </summary>
		public void Append([In] string AValue)
		{
			Lock();
            try
			{
				FValue += AValue;
            }
			finally
			{
				Unlock();
			}
        }

		/// <summary>
		/// Puts AValue in front of the current text, under the same lock.
		/// </summary>
		public void Prepend([In] string AValue)
		{
			Lock();
			try
			{
				FValue = AValue + FValue;
			}
			finally
			{
				Unlock();
			}
		}

		[Browsable(false)]
		public string Value
		{
			get
			{
				return GetValue();
			}

			[param: In]
			set => SetValue(value);
		}

		static TInThreadSafeString()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
		}

		public TInThreadSafeString() : base()
		{
		}
	}

    [TUnitName("InThreadSafe")]
	public class TInThreadSafeStringList : TInThreadSafe
	{
		/// <summary>
		/// Created in the constructor and freed in Dispose; other threads reach it safely only
		/// between Lock and Unlock.
		/// </summary>
		protected internal TStringList FValue;
		/// <summary>
		/// Looks up the value of a name=value line through the list's Values lookup while the lock
		/// is held.
		/// </summary>
		protected internal string GetValue([In] string AName)
		{
			var FValueList = Lock();
			try
			{
				return FValueList.get_Values(AName);
			}
			finally
			{
				Unlock();
			}
		}

		protected internal void SetValue([In] string AName, [In] string AValue)
		{
			var FValueList = Lock();
			try
			{
				FValueList.set_Values(AName, AValue);
			}
			finally
			{
				Unlock();
			}
		}

		public TInThreadSafeStringList() : base()
		{
			FValue = new TStringList();
		}

		/// <summary>
		/// Disposed_ makes any later call do nothing. The list is freed and FValue set to null
		/// while the lock is held, and the base is disposed only after the lock is released.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Lock();
				try
				{
                    // FreeAndNil takes an object by ref, so the field goes through a local
                    // variable and the null result is written back to FValue.
                    object LValue = FValue;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref LValue);
                    FValue = LValue as TStringList;
                }
				finally
				{
					base.Unlock();
                }
				base.Dispose();
                Disposed_ = true;
			}
		}

		public void Add([In] string AItem)
		{
			var FValueList = Lock();
			try
			{
				FValueList.Add(AItem);
			}
            finally
			{
				Unlock();
			}
        }

        public void AddObject([In] string AItem, object AObject)
		{
			var FValueList = Lock();
			try
			{
                FValueList.AddObject(AItem, AObject);
			}
			finally
			{
				Unlock();
			}
		}

		public void Clear()
		{
			var FValueList = Lock();
			try
			{
				FValueList.Clear();
            }
			finally
			{
				Unlock();
			}
		}

		public bool Empty()
		{
			var FValueList = Lock();
			try
			{
				bool Result = FValueList.Count == 0;
				return Result;
			}
            finally
			{
				Unlock();
			}
        }

		/// <summary>
		/// Takes the base lock and returns the inner list; every member here pairs it with Unlock
		/// in a finally block, and outside callers need the same pairing.
		/// </summary>
		public TStringList Lock()
		{
			base.Lock();
            TStringList Result = FValue;
			return Result;
        }

		/// <summary>
		/// Returns the object paired with the first matching item, or null when the item is not in
		/// the list.
		/// </summary>
		public object ObjectByItem([In] string AItem)
		{
			object Result = null;
			var FValueList = Lock();
			try
			{
				int LIndex = FValueList.IndexOf(AItem);
				if (LIndex > -1)
				{
					Result = FValueList.get_Objects(LIndex);
				}
			}
			finally
			{
				Unlock();
			}
			return Result;
		}

		/// <summary>
		/// An item that is not in the list is ignored; only the first match is deleted.
		/// </summary>
		public void Remove([In] string AItem)
		{
			var FValueList = Lock();
			try
			{
				int LIndex = FValueList.IndexOf(AItem);
				if (LIndex > -1)
				{
					FValueList.Delete(LIndex);
				}
			}
			finally
			{
				Unlock();
			}
		}

		/// <summary>
		/// Public, so a caller that took the list through Lock can release it.
		/// </summary>
		public void Unlock()
		{
			base.Unlock();
		}

		/// <summary>
		/// Named Values for other .NET languages; both get and set go through the name=value lookup
		/// under the lock.
		/// </summary>
		[IndexerName("Values")]
		[Browsable(false)]
		public string this[[In] string AName]
		{
			get
			{
				return GetValue(AName);
			}

			[param: In]
			set => SetValue(AName, value);
		}

		static TInThreadSafeStringList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
		}
	}

    [TUnitName("InThreadSafe")]
	public class TInThreadSafeDateTime : TInThreadSafe
	{
		protected internal TDateTime FValue;
		protected internal TDateTime GetValue()
		{
			Lock();
            try
			{
				return FValue;
			}
			finally
			{
				Unlock();
			}
		}

		protected internal void SetValue([In] TDateTime AValue)
		{
			Lock();
            try
			{
				FValue = AValue;
			}
            finally
			{
				Unlock();
			}
        }

		public void Add([In] TDateTime AValue)
		{
			Lock();
			try
			{
                // Applies TDateTime's + operator while the lock is held.
                FValue += AValue;
			}
			finally
			{
				Unlock();
			}
		}

		public void Subtract([In] TDateTime AValue)
		{
			Lock();
            try
			{
                FValue -= AValue;
			}
			finally
			{
				Unlock();
			}
		}

		[Browsable(false)]
		public TDateTime Value
		{
			get
			{
				return GetValue();
			}

			[param: In]
			set => SetValue(value);
		}

		static TInThreadSafeDateTime()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
		}

		public TInThreadSafeDateTime() : base()
		{
		}
	}

    [TUnitName("InThreadSafe")]
	public class TInThreadSafeDouble : TInThreadSafe
	{
		protected internal double FValue;
		protected internal double GetValue()
		{
			Lock();
			try
			{
				return FValue;
			}
			finally
			{
				Unlock();
			}
        }

		protected internal void SetValue([In] double AValue)
		{
			Lock();
            try
			{
				FValue = AValue;
			}
			finally
			{
				Unlock();
			}
        }

		/// <summary>
		/// Computes the sum first and stores it only if it is finite and not NaN; otherwise it
		/// throws OverflowException and FValue is unchanged. For example, double.MaxValue plus
		/// double.MaxValue is infinity, so it throws, and a NaN argument throws too.
		/// </summary>
		public void Add([In] double AValue)
		{
			Lock();
			try
			{
				double r;
				if (!double.IsInfinity(r = FValue + AValue) && !double.IsNaN(r))
					FValue = r;
				else throw new OverflowException();
            }
			finally
			{
				Unlock();
			}
		}

		/// <summary>
		/// Same check for subtraction: a result that is infinity or NaN throws and leaves FValue as
		/// it was.
		/// </summary>
		public void Subtract([In] double AValue)
		{
			Lock();
			try
			{
                double r;
				if (!double.IsInfinity(r = FValue - AValue) && !double.IsNaN(r))
					FValue = r;
                else throw new OverflowException();
            }
			finally
			{
				Unlock();
			}
		}

		[Browsable(false)]
		public double Value
		{
			get
			{
				return GetValue();
			}

			[param: In]
			set => SetValue(value);
		}

		static TInThreadSafeDouble()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
		}

		public TInThreadSafeDouble() : base()
		{
		}
	}
}
