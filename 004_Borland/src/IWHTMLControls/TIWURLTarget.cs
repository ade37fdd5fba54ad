/*
 * Stores a set of window options (position, size, a window name and on/off flags for address bar,
 * menu, toolbar, scrollbars and resizing) as plain properties with no logic of their own. Each
 * property copies its backing field on read and assigns it on write, with no checks, so any int or
 * string is kept as given. The parameterless constructor fills in defaults through the setters,
 * while the full constructor writes every field directly from its arguments.
 */
namespace IWHTMLControls
{
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitName("IWHTMLControls")]
    public partial class TIWURLTarget : MarshalByRefObject
    {
        /// <summary>
        /// Like every property in this class, the getter copies the field into a local and returns
        /// it, and the setter assigns without checking, so nothing here enforces ranges or ties the
        /// options to one another.
        /// </summary>
        [Browsable(true)]
        public bool AddressBar
        {
            get
            {
                bool Result;
                Result = FAddressBar;
                return Result;
            }
            set
            {
                FAddressBar = value;
            }
        }

        /// <summary>
        /// No lower bound is kept: the parameterless constructor stores -1 here and the full
        /// constructor accepts any int, negatives included.
        /// </summary>
        [Browsable(true)]
        public int Height
        {
            get
            {
                int Result;
                Result = FHeight;
                return Result;
            }
            set
            {
                FHeight = value;
            }
        }

        [Browsable(true)]
        public int Left
        {
            get
            {
                int Result;
                Result = FLeft;
                return Result;
            }
            set
            {
                FLeft = value;
            }
        }

        [Browsable(true)]
        public bool Menu
        {
            get
            {
                bool Result;
                Result = FMenu;
                return Result;
            }
            set
            {
                FMenu = value;
            }
        }

        [Browsable(true)]
        public bool Resizable
        {
            get
            {
                bool Result;
                Result = FResizable;
                return Result;
            }
            set
            {
                FResizable = value;
            }
        }

        [Browsable(true)]
        public bool Scrollbars
        {
            get
            {
                bool Result;
                Result = FScrollbars;
                return Result;
            }
            set
            {
                FScrollbars = value;
            }
        }

        [Browsable(true)]
        public bool Toolbar
        {
            get
            {
                bool Result;
                Result = FToolbar;
                return Result;
            }
            set
            {
                FToolbar = value;
            }
        }

        [Browsable(true)]
        public int Top
        {
            get
            {
                int Result;
                Result = FTop;
                return Result;
            }
            set
            {
                FTop = value;
            }
        }

        [Browsable(true)]
        public int Width
        {
            get
            {
                int Result;
                Result = FWidth;
                return Result;
            }
            set
            {
                FWidth = value;
            }
        }

        /// <summary>
        /// Null or empty strings are stored as given, and the parameterless constructor does not
        /// assign this property at all.
        /// </summary>
        [Browsable(true)]
        public string WindowName
        {
            get
            {
                string Result;
                Result = FWindowName;
                return Result;
            }
            set
            {
                FWindowName = value;
            }
        }

        /// <summary>
        /// TPersistentHelper.Create runs before any property is touched. Left, Top, Width and
        /// Height are then set to -1, Resizable and Scrollbars to true, and Menu and AddressBar to
        /// false. Toolbar and WindowName are not assigned here, so they keep whatever their fields
        /// held when construction started.
        /// </summary>
        public TIWURLTarget() : base()
        {
            TPersistentHelper.Create(this);
            Left = -1;
            Top = -1;
            Width = -1;
            Height = -1;
            Resizable = true;
            Scrollbars = true;
            Menu = false;
            AddressBar = false;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one bypasses the setters and writes each
        /// field straight from its argument. Because the setters only assign, both routes give the
        /// same state, but logic added to a setter would run for one constructor and not the other.
        /// </summary>
        public TIWURLTarget(bool AAddressBar, int AHeight, int ALeft, bool AMenu, bool AResizable, bool AScrollbars, bool AToolbar, int ATop, int AWidth, string AWindowName) : base()
        {
            TPersistentHelper.Create(this);
            FAddressBar = AAddressBar;
            FHeight = AHeight;
            FLeft = ALeft;
            FMenu = AMenu;
            FResizable = AResizable;
            FScrollbars = AScrollbars;
            FToolbar = AToolbar;
            FTop = ATop;
            FWidth = AWidth;
            FWindowName = AWindowName;
        }
    }
}
