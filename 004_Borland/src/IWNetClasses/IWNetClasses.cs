/*
 * Adapts the VCL string list to the .NET IList and ICollection interfaces, wraps TPicture so its
 * image can be serialized, and defines an attribute that carries a tool palette name. The IList
 * members convert each object argument with "as string", so a non-string argument becomes null
 * before it reaches the base list. The picture's GetObjectData saves the graphic to an in-memory
 * stream and stores the bytes under ImageData. Every static constructor runs the unit's class
 * constructor first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using IWTypes;

namespace IWNetClasses
{
	[Editor("Atozed.Intraweb.Design.StringListEditor, Atozed.Intraweb.Design", typeof(System.Drawing.Design.UITypeEditor))]
	[TUnitName("IWNetClasses")]
	public partial class TDotNetStringList : TStringList, IList
	{
		/// <summary>
		/// Enumeration goes through a TStringListEnumerator over this list, both for direct calls
		/// and through IEnumerable.
		/// </summary>
		protected internal new IEnumerator GetEnumerator()
		{
			return new TStringListEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// Checks arguments the way ICollection.CopyTo does: a null array, a negative index or a
		/// multi-dimensional array throws before anything is copied. Items are copied only when the
		/// slots from AIndex to the end of the array hold every item. An empty list at AIndex 0
		/// passes even with an empty array, which the first test would otherwise reject.
		/// </summary>
		protected internal new void CopyTo(Array AArray, int AIndex)
		{
			if (AArray == null)
				throw new ArgumentNullException();
			if (AIndex < 0)
				throw new ArgumentOutOfRangeException();
			if (AArray.Rank != 1)
				throw new ArgumentException();
			// Example: an array of length 5 with AIndex 2 leaves 3 slots, so 3 items fill slots 2,
			// 3 and 4 and 4 items throw. The checked arithmetic throws OverflowException instead
			// of wrapping.
			if (AArray.Length > AIndex && checked(AArray.Length - AIndex) >= Count)
			{
				for (int I = 0; I <= Count - 1; I += 1)
				{
					AArray.SetValue(get_Strings(I).Clone(), checked(AIndex + I));
				}
			}
			else if (Count != 0 || AIndex != 0)
			{
				throw new ArgumentException();
			}
		}

		void ICollection.CopyTo(Array AArray, int AIndex)
		{
			this.CopyTo(AArray, AIndex);
		}

		/// <summary>
		/// The list is its own sync object and reports itself as not synchronized, so callers that
		/// share it across threads lock this instance through SyncRoot.
		/// </summary>
		protected internal new object get_SyncRoot()
		{
			return this;
		}

		object ICollection.SyncRoot
		{
			get { return this.get_SyncRoot(); }
		}

		protected internal new bool get_IsSynchronized()
		{
			return false;
		}

		bool ICollection.IsSynchronized
		{
			get { return this.get_IsSynchronized(); }
		}

		protected internal new int get_Count()
		{
			return base.Count;
		}

		/// <summary>
		/// A non-string argument becomes null through the as cast and is still added; the returned
		/// index comes from the base Add.
		/// </summary>
		protected internal new int Add(object AObject)
		{
			return base.Add(AObject as string);
		}

		int IList.Add(object AObject)
		{
			return this.Add(AObject);
		}

		/// <summary>
		/// Reads through get_Strings and returns the result of Clone on the stored string.
		/// </summary>
		protected internal new object get_Item(int AIndex)
		{
			return base.get_Strings(AIndex).Clone();
		}

		protected internal new void set_Item(int AIndex, object AItem)
		{
			base.set_Strings(AIndex, AItem as string);
		}

		object IList.this[int AIndex]
		{
			get { return this.get_Item(AIndex); }
			set { this.set_Item(AIndex, value); }
		}

		/// <summary>
		/// True for any index above -1, so a value that is not in the list, after the as cast,
		/// gives false.
		/// </summary>
		protected internal new bool Contains(object value)
		{
			return IndexOf(value) > -1;
		}

		bool IList.Contains(object value)
		{
			return this.Contains(value);
		}

		protected internal new int IndexOf(object AObject)
		{
			return base.IndexOf(AObject as string);
		}

		int IList.IndexOf(object AObject)
		{
			return this.IndexOf(AObject);
		}

		protected internal new void Insert(int AIndex, object AObject)
		{
			base.Insert(AIndex, AObject as string);
		}

		void IList.Insert(int AIndex, object AObject)
		{
			this.Insert(AIndex, AObject);
		}

		/// <summary>
		/// A null array counts as empty and adds nothing; each item goes through Add and its string
		/// cast.
		/// </summary>
		protected internal new void AddRange(params object[] aValues)
		{
			for (int I = 0; I <= ((aValues == null ? 0 : aValues.Length) - 1); I += 1)
			{
				Add(aValues[I]);
			}
		}

		/// <summary>
		/// Reported as writable and growable, so IList callers may add, insert and remove items.
		/// </summary>
		protected internal new bool get_IsReadOnly()
		{
			return false;
		}

		bool IList.IsReadOnly
		{
			get { return this.get_IsReadOnly(); }
		}

		protected internal new bool get_IsFixedSize()
		{
			return false;
		}

		bool IList.IsFixedSize
		{
			get { return this.get_IsFixedSize(); }
		}

		/// <summary>
		/// Finds the value by its string form and deletes the item at that index.
		/// </summary>
		protected internal new void Remove(object AObject)
		{
			Delete(IndexOf(AObject as string));
		}

		void IList.Remove(object AObject)
		{
			this.Remove(AObject);
		}

		protected internal new void RemoveAt(int AIndex)
		{
			Delete(AIndex);
		}

		void IList.RemoveAt(int AIndex)
		{
			this.RemoveAt(AIndex);
		}

		static TDotNetStringList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
		}

		public TDotNetStringList() : base()
		{
		}

		public override void Clear()
		{
			{ base.Clear(); }
		}
	}

	[TUnitName("IWNetClasses")]
	public class TIWPicture : TPicture, ISerializable
	{
		/// <summary>
		/// Only a non-empty graphic writes ImageData; an empty graphic leaves info with no entry.
		/// Size bytes are copied from the stream's buffer into a new array, and the finally block
		/// frees the stream even when saving or copying throws.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			byte[] AData = null;
            if (!Graphic.Empty)
			{
				var AStream = new TMemoryStream();
                try
				{
					Graphic.SaveToStream(AStream);
					AData = new byte[(int)AStream.Size];
					Array.Copy(AStream.Memory, AData, AData.Length);
					info.AddValue("ImageData", AData);
                }
				finally
				{
					AStream.Free();
                }
            }
        }

		/// <summary>
		/// Width and Height are republished as read-only with Browsable(true) and return the base
		/// values.
		/// </summary>
		[Browsable(true)]
		public new int Width
		{
			get
			{
				return base.Width;
			}
		}

		[Browsable(true)]
		public new int Height
		{
			get
			{
				return base.Height;
			}
		}

		static TIWPicture()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
		}

		public TIWPicture() : base()
		{
		}
	}

    /// <summary>
    /// Attribute holding one palette name, set once in the constructor and read through
    /// ToolPaletteName.
    /// </summary>
    [TUnitName("IWNetClasses")]
	public class TIWToolPalette : Attribute
	{
		internal string FPaletteName;
		public TIWToolPalette(string APaletteName)
		{
			FPaletteName = APaletteName;
		}

		[Browsable(false)]
		public string ToolPaletteName
		{
			get
			{
				return FPaletteName;
			}
		}

		static TIWToolPalette()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
		}
	}
}
