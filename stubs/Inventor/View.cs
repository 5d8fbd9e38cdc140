// Stand-in for the CAD host's view of the active document (namespace Inventor): a camera that looks
// from the eye at the target, with its up direction and the width and height it shows. The host here
// draws no model: the camera has fixed values.
namespace Inventor
{
	public partial class Application
	{
		public View ActiveView { get; } = new View();
	}

	public class View
	{
		public Camera Camera { get; } = new Camera();
	}

	public class Camera
	{
		public Point Eye { get; } = new Point(0, 0, 1);

		public Point Target { get; } = new Point(0, 0, 0);

		public Point UpVector { get; } = new Point(0, 1, 0);

		public void GetExtents(out double width, out double height)
		{
			width = 0.2;
			height = 0.15;
		}
	}

	public class Point
	{
		public Point(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; }

		public double Y { get; }

		public double Z { get; }
	}
}
