/*
 * Edit control built on TIWCustomEdit that adds a Clear method and republishes Enabled,
 * PasswordPrompt and Text with Browsable(true) so they appear in the property grid. Each accessor
 * forwards straight to the base member, and the static constructor runs the unit's class
 * constructor first.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using IWBaseComponent;
using IWBaseControl;
using IWBaseHTMLControl;
using IWControl;
using IWRenderContext;
using IWTypes;

namespace IWCompEdit
{
	[TUnitName("IWCompEdit")]
	public class TIWEdit : TIWCustomEdit
	{
		/// <summary>
		/// Clearing goes through the Text setter, so any work the base setter does on a change also
		/// runs here.
		/// </summary>
		public void Clear()
		{
			Text = "";
		}

        [Browsable(true)]
        public new bool Enabled
        {
            get
            {
                bool c = base.Enabled;
                return c;
            }
            set => base.Enabled = value;
        }

        /// <summary>
        /// Re-exposes the base storage check, so whether Enabled is stored follows the base rule
        /// unchanged.
        /// </summary>
        public new bool stored_Enabled() { return base.stored_Enabled(); }

        [Browsable(true)]
		public new bool PasswordPrompt
		{
			get
			{
				bool c = base.PasswordPrompt;
				return c;
			}

			[param: In]
			set => base.PasswordPrompt = value;
		}

        [TCaption]
        [Browsable(true)]
        public new string Text
        {
            [return: TCaption]
            get
            {
                string c = base.Text;
                return c;
            }

            [param: In]
            [param: TCaption]
            set => base.Text = value;
        }

        static TIWEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
		}

		public TIWEdit(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
}
