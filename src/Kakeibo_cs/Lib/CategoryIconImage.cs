/*
 * Holds a category icon name and looks up its bitmap in Resource, using the name with a fixed
 * prefix, each time Image is read.
 */
using CommonLib;

namespace Kakeibo_cs.Lib
{
    class CategoryIconImage
    {
        const string iconPrefix = "CategoryIcon";

        string name;
        internal string Name { get { return name; } }
        internal System.Drawing.Bitmap Image
        {
            get { return (System.Drawing.Bitmap)Resource.GetObject(iconPrefix + name); }
        }

        internal CategoryIconImage(string name)
        {
            this.name = name;
        }
    }
}
