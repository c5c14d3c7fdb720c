/*
 * Maps the window size, maximized state and memo-column visibility to string values in
 * KakeiboConfig entries. Each getter and setter builds its own KakeiboConfig for its key, so this
 * class holds no state of its own.
 */
using System.Drawing;

namespace Kakeibo_cs.Lib
{
    public static class KakeiboConfigs
    {
        public static Size FormSize
        {
            get
            {
                var c = new KakeiboConfig(KakeiboConfigKeys.FormSize);
                if (c.Exists)
                {
                    string[] vals = c.Value.Split(' ');
                    int width, height;
                    // The stored text must be two space-separated integers. For example, "800 600"
                    // gives Size(800, 600), while "800" or "800 x" falls through to the empty
                    // Size.
                    if (vals.Length == 2 && int.TryParse(vals[0], out width) && int.TryParse(vals[1], out height))
                    {
                        return (new Size(width, height));
                    }
                }
                return (new Size());
            }
            set
            {
                var c = new KakeiboConfig(KakeiboConfigKeys.FormSize);
                // Writes the "width height" form that the getter parses.
                c.Value = value.Width + " " + value.Height;
            }
        }

        public static bool IsFormMaximize
        {
            get
            {
                var c = new KakeiboConfig(KakeiboConfigKeys.IsFormMaximize);
                // Only the exact string "1" reads as true; any other stored text reads as false.
                return (c.Value == "1");
            }
            set
            {
                var c = new KakeiboConfig(KakeiboConfigKeys.IsFormMaximize);
                c.Value = value ? "1" : "0";
            }
        }

        public static bool AccountColumnMemoVisible
        {
            get
            {
                var c = new KakeiboConfig(KakeiboConfigKeys.AccountColumnMemoVisible);
                return (c.Value == "1");
            }
            set
            {
                var c = new KakeiboConfig(KakeiboConfigKeys.AccountColumnMemoVisible);
                // Stores "1" or "0" to match the getter's check.
                c.Value = value ? "1" : "0";
            }
        }
    }
}
