// Stand-in for the OLE picture interface (namespace stdole) through which the CAD host hands out
// its browser icons. The handle is an icon handle (HICON) as System.Drawing.Icon.FromHandle takes it.
namespace stdole
{
	public interface IPictureDisp
	{
		long Handle { get; }
	}
}
