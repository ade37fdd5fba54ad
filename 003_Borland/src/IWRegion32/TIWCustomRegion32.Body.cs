// TIWCustomRegion32's InitControl, which no file holds: it creates the HTML 3.2 control implementation and the
// base control implementation that every accessor of the class forwards to (HTMLName, TabOrder, PaintTo, Canvas...),
// as TIWCustomControl32.InitializeImplementation and TIWBaseControl.InitControl do for the 3.2 controls.
namespace IWRegion32
{
	public partial class TIWCustomRegion32
	{
		protected internal override void InitControl()
		{
			FIWControl32Implementation = new IWControl32.TIWHTML32ControlImplementation(this);
			FIWBaseControlImplementation = new IWBaseControl.TIWBaseControlImplementation(this);
			base.InitControl();
		}
	}
}
