/*
 * Holds shared colors; BorderBrown is LabelButton's default border color.
 */
using System.Drawing;

namespace Kakeibo_cs.Component
{
    class ColorConst
    {
        public ColorConst() { }

        public static readonly Color BorderBrown = Color.FromArgb(233, 209, 163);
    }
}
