/*
 * Adds HTML naming and a single OnHTMLTag callback to the base component implementation.
 * MakeHTMLTag merges ExtraTagParams into a tag and renders it into a render stream, and DoHTMLTag
 * lets the callback adjust a tag, passing the owning component as sender.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseComponent;
using IWBaseHTMLInterfaces;
using IWBaseHTMLInterfaces.Units;
using IWHTMLTag;
using IWStreams;
using System.ComponentModel;

namespace IWBaseHTMLComponent
{
	[TUnitName("IWBaseHTMLComponent")]
	public partial class TIWBaseHTMLComponentImplementation : TIWBaseComponentImplementation
    {
        internal TIWOnHTMLTag FOnHTMLTag;
        /// <summary>
        /// The default HTML name is the component name in upper case, so Edit1 becomes EDIT1;
        /// subclasses override this.
        /// </summary>
        public virtual string getHTMLName()
        {
            string c = SysUtils.UpperCase(TComponentHelper.get_Name(Component));
            return c;
        }
		public TIWOnHTMLTag getOnHTMLTag()
		{
			TIWOnHTMLTag c = FOnHTMLTag;
			return c;
		}
		public void setOnHTMLTag(TIWOnHTMLTag AValue)
		{
			FOnHTMLTag = AValue;
		}
		public void MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer)
		{
			// ExtraTagParams are added before Render, so they are part of what reaches the buffer.
			ATag.AddParmsList(ExtraTagParams);
			ATag.Render(ABuffer);
		}
		public void DoHTMLTag(TIWHTMLTag ATag)
		{
			if (FOnHTMLTag != null)
			{
				FOnHTMLTag(Component, ATag);
			}
		}


        /// <summary>
        /// Synchronized locks on this instance, so these accessors and the event's add and remove
        /// serialize against each other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TIWOnHTMLTag get_OnHTMLTag()
        {
            TIWOnHTMLTag c = getOnHTMLTag();
            return c;
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnHTMLTag(TIWOnHTMLTag AValue)
		{
			setOnHTMLTag(AValue);
		}

	    /// <summary>
	    /// Holds one handler only: add replaces whatever is set, and remove clears it only when the
	    /// given handler is the one currently held.
	    /// </summary>
	    [Browsable(false)]
        public event TIWOnHTMLTag OnHTMLTag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
			{
				set_OnHTMLTag(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnHTMLTag() == value)
				{
					set_OnHTMLTag(null);
				}
			}
		}

	    [Browsable(false)]
        public string HTMLName
        {
		    get
			{
				string c = getHTMLName();
				return c;
			}
		}
		static TIWBaseHTMLComponentImplementation()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
		}
		public TIWBaseHTMLComponentImplementation(System.ComponentModel.Component AComponent)
			: base(AComponent)
		{
		}
	}
}
