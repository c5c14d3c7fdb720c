/*
 * Scales pixel values by DPI/96 factors that Magnificate sets; until it runs, both factors are
 * zero and every result is 0.
 */
namespace CommonLib
{
	static class DpiTransform
	{
		private static float xMagnificate;
		private static float yMagnificate;


		internal static int X(int x)
		{
		    return (int)(x * xMagnificate);
		}

		internal static int Y(int y)
		{
		    return (int)(y * yMagnificate);
		}

		internal static float X(float x)
		{
		    return x * xMagnificate;
		}

		internal static float Y(float y)
		{
		    return y * yMagnificate;
		}

		internal static void Magnificate(System.Drawing.Graphics g)
		{
		    // At 144 DPI the factor is 1.5; the int overloads truncate, so X(5) gives 7.
		    xMagnificate = g.DpiX / 96.0f;
		    yMagnificate = g.DpiY / 96.0f;
		}
	}
}
