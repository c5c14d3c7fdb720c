/*
 * Computes a control's center point in the client coordinates of one of its ancestors. It walks up
 * the Parent chain and adds each Location offset along the way.
 */
using System;
using System.Windows.Forms;

namespace CommonLib
{
    static class ComponentPosition
    {
        internal static System.Drawing.Point GetLocationCenter(Control srcControl, Control destControl)
        {
            System.Drawing.Point stackPoint = new System.Drawing.Point(srcControl.Width / 2, srcControl.Height / 2);
            {
                const int SEARCH_LIMIT = 20;
                // The walk is capped at 20 levels. Example: a 100x40 control at (10,5), inside a
                // panel at (20,30) on destControl, starts at (50,20) and returns (80,55).
                for (int loop = 0; loop < SEARCH_LIMIT; loop++)
                {
                    if (srcControl == destControl)
                    {
                        return stackPoint;
                    }
                    stackPoint.X += srcControl.Location.X;
                    stackPoint.Y += srcControl.Location.Y;
                    srcControl = srcControl.Parent;
                }
                throw new Exception("destControlが見つからない");
            }
        }
    }
}
