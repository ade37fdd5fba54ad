/*
 * Re-exposes members of TIWCustomMemo on TIWMemo: Enabled through getter and setter methods,
 * FriendlyName and Lines as browsable properties, and fourteen async event handlers. Every member
 * forwards straight to the base member of the same name and keeps no state of its own, so any
 * checks, defaults or storage live in TIWCustomMemo. Each async event can be reached three ways,
 * all ending in the base: a get_ method that reads the handler, a set_ method that replaces it,
 * and an event whose add and remove forward to the base event. Every async accessor is
 * Synchronized, so it holds the lock on the memo instance while it forwards.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using IWRenderContext;
using IWHTMLTag;
using IWFileReference;

namespace IWCompMemo
{
	namespace Units
	{
		public sealed partial class IWCompMemo
		{
			/* unit IWCompMemo */
		}
	}

	[Borland.Delphi.TUnitName("IWCompMemo")]
	public class TIWMemo : IWCompMemo.TIWCustomMemo
	{
		/// <summary>
		/// Plain methods rather than a property, and both go to the inherited Enabled, so this memo
		/// has no separate enabled state.
		/// </summary>
		public bool get_Enabled()
		{
			return base.Enabled;
		}
		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		/// <summary>
		/// Passes on the base's answer about storing Enabled unchanged, so any default the base
		/// applies holds here too.
		/// </summary>
		public bool stored_Enabled()
		{
			bool Result;
			Result = base.stored_Enabled();

			return Result;
		}
		/// <summary>
		/// Browsable(true) lists the inherited name in property browsers, and reads and writes go
		/// to the base with no extra check.
		/// </summary>
		[BrowsableAttribute(true)]
		public string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}

			set
			{
				base.FriendlyName = value;
			}
		}
		/// <summary>
		/// The setter hands the value to the base Lines setter, so that setter decides whether the
		/// list is copied or kept and what null does.
		/// </summary>
		[BrowsableAttribute(true)]
		public TStringList Lines
		{
			get
			{
				return base.Lines;
			}

			[param: In]
			set
			{
				base.Lines = value;
			}
		}
		/// <summary>
		/// Synchronized on an instance method locks on the memo object itself, so this read waits
		/// while another synchronized accessor of the same memo is running. Separate memos do not
		/// block each other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncClick()
		{
			return base.get_OnAsyncClick();
		}
		/// <summary>
		/// Replaces the base handler while holding the same memo lock as the getter, so a
		/// concurrent get_OnAsyncClick sees either the old handler or the new one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncClick( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncClick(Value);
		}
        /// <summary>
        /// Add and remove go to the base event rather than through set_OnAsyncClick, so handlers
        /// attached here and a handler set through set_ interact only as the base stores them.
        /// </summary>
        public event IWControl.TIWAsyncEvent OnAsyncClick
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncClick += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncClick -= value;
            }
        }
		/// <summary>
		/// Works the same way as the click accessors, and it shares their lock because the lock is
		/// the memo instance, not a per-event object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncDoubleClick()
		{
			return base.get_OnAsyncDoubleClick();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncDoubleClick( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncDoubleClick(Value);
		}
        /// <summary>
        /// Subscribing here also takes the memo lock, so it cannot interleave with
        /// set_OnAsyncDoubleClick on the same memo.
        /// </summary>
        public event IWControl.TIWAsyncEvent OnAsyncDoubleClick
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncDoubleClick += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncDoubleClick -= value;
            }
        }
		/// <summary>
		/// The change handler is stored only in the base, and this wrapper adds no filtering or
		/// event raising of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncChange()
		{
			return base.get_OnAsyncChange();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncChange( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncChange(Value);
		}
        /// <summary>
        /// Removing a handler that was never added is passed to the base event unchanged, so its
        /// rules decide the outcome.
        /// </summary>
        public event IWControl.TIWAsyncEvent OnAsyncChange
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncChange += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncChange -= value;
            }
        }
		/// <summary>
		/// Focus-entry accessors follow the same pattern, reading and writing the base handler
		/// under the memo lock.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncEnter()
		{
			return base.get_OnAsyncEnter();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncEnter( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncEnter(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncEnter
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncEnter += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncEnter -= value;
            }
        }
		/// <summary>
		/// The exit handler is paired with the enter handler only by name; each has its own base
		/// accessor here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncExit()
		{
			return base.get_OnAsyncExit();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncExit( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncExit(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncExit
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncExit += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncExit -= value;
            }
        }
		/// <summary>
		/// The three key events (down, up and press) each forward to their own base accessor, and
		/// none of them changes or checks the value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyDown()
		{
			return base.get_OnAsyncKeyDown();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncKeyDown( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncKeyDown(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncKeyDown
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncKeyDown += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncKeyDown -= value;
            }
        }
		/// <summary>
		/// Key-up accessors share the single memo lock with every other accessor in this class, so
		/// a slow base accessor delays them all on that memo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyUp()
		{
			return base.get_OnAsyncKeyUp();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncKeyUp( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncKeyUp(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncKeyUp
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncKeyUp += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncKeyUp -= value;
            }
        }
		/// <summary>
		/// The key-press handler set here is exactly what get_OnAsyncKeyPress returns later, unless
		/// the base changes it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyPress()
		{
			return base.get_OnAsyncKeyPress();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncKeyPress( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncKeyPress(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncKeyPress
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncKeyPress += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncKeyPress -= value;
            }
        }
		/// <summary>
		/// The mouse accessors for down, move, over, out and up repeat the forwarding pattern, one
		/// base member each, with no state kept in this class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseDown()
		{
			return base.get_OnAsyncMouseDown();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncMouseDown( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncMouseDown(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncMouseDown
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncMouseDown += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncMouseDown -= value;
            }
        }
		/// <summary>
		/// Mouse-move accessors run under the memo lock like the rest, so frequent reads of this
		/// handler contend with subscriptions on the same memo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseMove()
		{
			return base.get_OnAsyncMouseMove();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncMouseMove( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncMouseMove(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncMouseMove
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncMouseMove += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncMouseMove -= value;
            }
        }
		/// <summary>
		/// Mouse-over and mouse-out are separate base members, and setting one leaves the other as
		/// it was.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseOver()
		{
			return base.get_OnAsyncMouseOver();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncMouseOver( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncMouseOver(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncMouseOver
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncMouseOver += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncMouseOver -= value;
            }
        }
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseOut()
		{
			return base.get_OnAsyncMouseOut();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncMouseOut( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncMouseOut(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncMouseOut
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncMouseOut += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncMouseOut -= value;
            }
        }
		/// <summary>
		/// Mouse-up reads and writes only the base handler, so clearing or replacing it is handled
		/// entirely in the base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseUp()
		{
			return base.get_OnAsyncMouseUp();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncMouseUp( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncMouseUp(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncMouseUp
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncMouseUp += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncMouseUp -= value;
            }
        }
		/// <summary>
		/// The selection handler follows the same forwarding and locking as the other thirteen
		/// async events.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public IWControl.TIWAsyncEvent get_OnAsyncSelect()
		{
			return base.get_OnAsyncSelect();
		}
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		public void set_OnAsyncSelect( IWControl.TIWAsyncEvent Value )
		{
			base.set_OnAsyncSelect(Value);
		}
        public event IWControl.TIWAsyncEvent OnAsyncSelect
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncSelect += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncSelect -= value;
            }
        }

		/* static constructor TIWMemo */
		static TIWMemo()
		{
			// Forces the unit type's class initialization before TIWMemo is first used.
			RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo.Units.IWCompMemo).TypeHandle);
		}

		/// <summary>
		/// Passes the owner to the base constructor and sets nothing itself, because every member
		/// reads and writes the base.
		/// </summary>
		public TIWMemo(Component AOwner) : base(AOwner)
		{
		}
	}
}
