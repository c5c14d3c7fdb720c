// Stand-in for the Sgry.Azuki editor control library (Sgry.Azuki.dll, not served by NuGet),
// written from its callers in UcDiary.cs and UcDiary.Designer.cs: only the members they use.
// This file holds the settings types; the control itself is in AzukiControl.cs.
using System.Drawing;

namespace Sgry.Azuki
{
    /// <summary>Colours of the editor. Only the colour behind a matched bracket is used.</summary>
    public class ColorScheme
    {
        private static readonly ColorScheme defaultScheme = new ColorScheme();

        private ColorScheme()
        {
            this.MatchedBracketBack = Color.LightBlue;
        }

        public ColorScheme(ColorScheme other)
        {
            this.MatchedBracketBack = other.MatchedBracketBack;
        }

        public static ColorScheme Default
        {
            get { return defaultScheme; }
        }

        public Color MatchedBracketBack { get; set; }
    }

    /// <summary>Font description handed to the editor, which shows its text in that font.</summary>
    public class FontInfo
    {
        public string Name { get; set; }
        public int Size { get; set; }
        public FontStyle Style { get; set; }
    }

    public enum DrawingOption
    {
        HighlightsMatchedBracket = 1
    }

    public enum ViewType
    {
        WrappedProportional
    }
}
