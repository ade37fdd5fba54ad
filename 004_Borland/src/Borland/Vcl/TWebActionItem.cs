/*
 * Represents one dispatch rule in a web action collection: a path mask, an HTTP method filter,
 * enabled and default flags, two mutually exclusive content sources and an optional handler.
 * DoAction tests a request against those settings and, on a hit, fills the response from the
 * producer or from a component supporting IProduceContent, then lets the OnAction handler decide
 * the handled flag. The path is either stored explicitly or derived from the producer's name, and
 * GetMask caches a TMask built from it. Setters call Changed(false) only when a value really
 * changes, and the item casts its collection to TWebActionItems.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Literal;
using Borland.Delphi.Runtime;
using Borland.Delphi.System;
using Borland.Delphi.System.Reflection;
using Borland.Delphi.System.Variant;
using Borland.Delphi.Patterns;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web;
using System.ComponentModel;
using System.Security;
using Borland.Vcl;
using Borland.Vcl.Literal;
using Borland.Vcl.Runtime;
using Borland.Vcl.Units;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.FieldsEditor;

namespace Borland.Vcl
{
	/// <summary>
	/// Collection item that holds the URL and content method for a web response
	/// to an HTTP request
	/// </summary>
	[TUnitName("Borland.Vcl.HTTPApp")]
	public partial class TWebActionItem : TCollectionItem
	{
		internal THTTPMethodEvent FOnAction = null;
		internal string FPathInfo = null;
		internal TMethodType FMethodType = default;
		internal bool FDefault = false;
		internal bool FEnabled = true;
		/// <summary>
		/// Path text the cached FMask was built from; GetMask rebuilds the mask when the current
		/// path differs from it ignoring case.
		/// </summary>
		internal string? FLastMask = null;
		internal TMask? FMask = null;
		internal string FName = null;
		internal System.ComponentModel.Component? FProducerContent = null;

		internal bool DoAction(TWebRequest Sender, TWebResponse Response, bool ADefault)
		{
			bool Result = default;
			Result = false;
			// & and && bind tighter than ||, so a default item called with ADefault true matches
			// even when disabled or for another method or path; otherwise it needs Enabled, a
			// matching method (mtAny accepts all) and a path matching the mask.
			if (FDefault & ADefault || FEnabled && (FMethodType == TMethodType.mtAny || FMethodType == Sender.MethodType) && GetMask().Matches(Sender.InternalPathInfo))
			{
				if (FProducer != null)
				{
					Result = true;
					Response.Content = FProducer.Content();
				}
				else if (FProducerContent != null)
				{
					System.ComponentModel.Component TempComponent = FProducerContent;
					IProduceContent ProduceContent = default;
					bool TempIsOk;
					// With no producer, the handled result is true only if the component supports
					// IProduceContent; if not, the response is left unchanged.
					TempIsOk = Borland.Vcl.Units.SysUtils.Supports(TempComponent, typeof(IProduceContent).TypeHandle, out object ProduceContent__instance);
					ProduceContent = ProduceContent__instance as IProduceContent;
					Result = TempIsOk;
					if (Result)
					{
						Response.Content = ProduceContent.ProduceContent();
					}
				}
				if (FOnAction != null)
				{
					// Result is set true before the handler runs, so a handler that leaves the ref
					// flag alone marks the request handled; it can set it false to report it
					// unhandled.
					Result = true;
					FOnAction(this, Sender, Response, ref Result);
				}
			}
			return Result;
		}

		internal void SetDefault(bool Value)
		{
			if (Value != FDefault)
			{
				// Making this item the default clears Default on every other item, so at most one
				// item is default while changes go through this setter; each cleared item runs
				// SetDefault(false), which skips the loop. An empty collection gives stop = -1, so
				// the loop is skipped.
				if (Value == true && Collection != null)
				{
					int I = 0;
					TWebActionItem? A;
					int stop = checked(Collection.Count - 1);
					int i = I;
					if (i <= stop)
					{
						stop = stop + 1;
						do
						{
							A = ((TWebActionItems)Collection)[i] as TWebActionItem;
							if (!Object.Equals(A, this) && A != null)
							{
								A.Default = false;
							}
							i = i + 1;
						}
						while (i != stop);
					}
				}
				FDefault = Value;
				Changed(false);
			}
		}

		internal void SetEnabled(bool Value)
		{
			if (Value != FEnabled)
			{
				FEnabled = Value;
				Changed(false);
			}
		}

		internal void SetMethodType(TMethodType Value)
		{
			if (Value != FMethodType)
			{
				FMethodType = Value;
				Changed(false);
			}
		}

		internal void SetOnAction(THTTPMethodEvent? Value)
		{
			FOnAction = Value;
			Changed(false);
		}

		internal void SetPathInfo([In] string Value)
		{
			string Path = default;
			if (!string.IsNullOrEmpty(Value))
			{
				Path = Borland.Vcl.Units.HTTPApp.DosPathToUnixPath(Value);
			}
			if (!string.IsNullOrEmpty(Path))
			{
				if (Path[checked(1 - 1)] != '/')
				{
					Borland.Delphi.Units.System.Insert(string.Intern(StringDecryptor.Decrypt("", 716640185)), ref Path, 1);
				}
			}
			// A path exactly equal to the producer-derived one is stored as empty, so GetPathInfo
			// keeps deriving it and follows producer renames: for a producer named Page1, setting
			// /Page1 stores an empty string while PathInfo still reads /Page1. The comparison is
			// case-sensitive, so /page1 is kept as given.
			if (FProducer != null && string.Equals(Path, ProducerPathInfo()))
			{
				Path = "";
			}
			// Case-insensitive comparison: a change only in letter case is not stored and raises
			// no change notification.
			if (Borland.Vcl.Units.SysUtils.AnsiCompareText(FPathInfo, Path) != 0)
			{
				FPathInfo = Path;
				Changed(false);
			}
		}

		internal void SetProducer([In] TCustomContentProducer? Value)
		{
			// Assigning a non-null producer clears ProducerContent and registers the collection's
			// dispatcher for free notification; assigning null only clears this field.
			if (Value != null)
			{
				Value.FreeNotification(((TWebActionItems)Collection).WebDispatcher);
				FProducerContent = null;
			}
			FProducer = Value;
		}

		internal TMask GetMask()
		{
			TMask Result = default;
			string FullPathInfo = GetPathInfo();
			// The new mask is built before the old one is freed, and FMask is replaced only after
			// that succeeds; if freeing the old mask throws, the new one is freed and the
			// exception rethrown.
			if (FMask == null || Borland.Vcl.Units.SysUtils.AnsiCompareText(FLastMask, FullPathInfo) != 0)
			{
				var TempMask = new TMask(FullPathInfo);
				try
				{
					FLastMask = FullPathInfo;
					if (FMask != null)
					{
						FMask.Free();
						FMask = null;
					}
				}
				catch (Exception TempException)
				{
					object E = TempException is RuntimeWrappedException ? (TempException as RuntimeWrappedException).WrappedException : TempException;
					Borland.Delphi.Units.System.ExceptObject = E;
					TempMask.Free();
					throw;
				}
				FMask = TempMask;
			}
			Result = FMask;
			return Result;
		}

		internal string ProducerPathInfo()
		{
			if (FProducer == null)
			{
				Borland.Delphi.Units.System.Assert(string.Intern(StringDecryptor.Decrypt("", 1076461296)), "W:\\Build\\LibD2005\\WebBroker\\Borland.Vcl.HTTPApp.pas", 1224);
			}
			// Returns a slash followed by the producer's component name; both callers check
			// FProducer first.
			string Result = $"/{FProducer.Name}";
			return Result;
		}

		internal void SetProducerContent([In] System.ComponentModel.Component? Value)
		{
			if (Value != null)
			{
				TComponentHelper.FreeNotification(Value, ((TWebActionItems)Collection).WebDispatcher);
				FProducer = null;
			}
			FProducerContent = Value;
		}

		protected internal override void AssignTo(System.MarshalByRefObject Dest)
		{
			// Copies Default, PathInfo, Enabled and MethodType but not the name, content sources
			// or handler; because the getter is used, a producer-derived path lands in the
			// destination as explicit text, and setting Default there clears other defaults in the
			// destination's collection.
			if (Dest is TWebActionItem)
			{
				//  assign fields
				if (Collection != null)
				{
					Collection.BeginUpdate();
				}
				try
				{
					var A = Dest as TWebActionItem;
					A.Default = Default;
					A.PathInfo = PathInfo;
					A.Enabled = Enabled;
					A.MethodType = MethodType;
				}
				finally
				{
					if (Collection != null)
					{
						Collection.EndUpdate();
					}
				}
			}
			else
			{
				base.AssignTo(Dest);
			}
		}

		protected internal override string GetDisplayName()
		{
			string Result = FName;
			return Result;
		}

		protected internal override void SetDisplayName([In] string Value)
		{
			// Renaming checks every other item case-insensitively and throws EWebBrokerException
			// on a duplicate; a new name differing only in case from the current one is ignored
			// entirely.
			if (Borland.Vcl.Units.SysUtils.AnsiCompareText(Value, FName) != 0)
			{
				if (Collection != null)
				{
					int I = 0;
					TWebActionItem? A;
					int stop = checked(Collection.Count - 1);
					int i = I;
					if (i <= stop)
					{
						stop++;
						do
						{
							A = ((TWebActionItems)Collection)[i];
							if (!Equals(A, this) && A != null)
							{
								if (Borland.Vcl.Units.SysUtils.AnsiCompareText(Value, A.Name) == 0)
								{
									throw new EWebBrokerException(Borland.Delphi.Units.System.LoadStr(typeof(Borland.Vcl.Units.WebConst), string.Intern(StringDecryptor.Decrypt("", 1017188362))));
								}
							}
							i = i + 1;
						}
						while (i != stop);
					}
				}
				FName = Value;
				Changed(false);
			}
		}

		protected internal string GetPathInfo()
		{
			string Result;
			// An explicit path wins; an empty or null one falls back to the producer's name when a
			// producer is set, otherwise it is returned as is.
			if (string.IsNullOrEmpty(FPathInfo) && FProducer != null)
			{
				Result = ProducerPathInfo();
			}
			else
			{
				Result = FPathInfo;
			}
			return Result;
		}

		/// <summary>
		/// Create an Action item for the page dispatcher
		/// </summary>
		public TWebActionItem([In] TCollection Collection) : base(Collection)
		{
			{ FEnabled = true; }
		}

		/// <summary>
		/// Action item destructor. Releases the file mask object that we have associated with it
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FMask.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Default
		{
			get
			{
				bool Result = FDefault;
				return Result;
			}
			set
			{
				SetDefault(value);
			}
		}

		/// <summary>
		/// Whether the action item takes part in dispatching
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool Enabled
		{
			get
			{
				bool Result = FEnabled;
				return Result;
			}
			set
			{
				SetEnabled(value);
			}
		}

		/// <summary>
		/// HTTP method to be dispatched into
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TMethodType MethodType
		{
			get
			{
				TMethodType Result = FMethodType;
				return Result;
			}
			set
			{
				SetMethodType(value);
			}
		}

		/// <summary>
		/// String identifier for the action item
		/// </summary>
		[Browsable(true)]
		public string Name
		{
			get
			{
				string Result = GetDisplayName();
				return Result;
			}
			set
			{
				SetDisplayName(value);
			}
		}

		/// <summary>
		/// Relative URL of The response generated by an action (file pattern matching)
		/// </summary>
		[Browsable(true)]
		public string PathInfo
		{
			get
			{
				string Result = GetPathInfo();
				return Result;
			}
			set
			{
				SetPathInfo(value);
			}
		}

		/// <summary>
		/// Component reference for the requests
		/// </summary>
		[Browsable(true)]
		public TCustomContentProducer? Producer
		{
			get
			{
				TCustomContentProducer? Result = FProducer;
				return Result;
			}
			set
			{
				SetProducer(value);
			}
		}

		/// <summary>
		/// Component reference for the requests
		/// </summary>
		[Browsable(true)]
		public System.ComponentModel.Component? ProducerContent
		{
			get
			{
				System.ComponentModel.Component? Result = FProducerContent;
				return Result;
			}
			set
			{
				SetProducerContent(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public THTTPMethodEvent get_OnAction()
		{
			THTTPMethodEvent Result = FOnAction;
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAction(THTTPMethodEvent Value)
		{
			SetOnAction(Value);
		}

		/// <summary>
		/// Works as a single handler slot rather than a multicast event: add replaces any existing
		/// handler, and remove clears it only when the same delegate is passed.
		/// </summary>
		public event THTTPMethodEvent OnAction
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAction(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_OnAction(), value))
				{
					set_OnAction(null);
				}
			}
		}

		static TWebActionItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
		}
	}
}
