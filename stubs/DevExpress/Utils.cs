// Stand-in für die DevExpress WinForms Steuerelemente: nur die Typen und Member, die DialogLizenz nutzt.
// Einstellungen, die nur das Aussehen ändern, sind einfache Eigenschaften ohne Wirkung.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False }

    public enum HorzAlignment { Near, Center }

    public enum VertAlignment { Top }

    public enum WordWrap { NoWrap }

    /// <summary>
    /// Darstellung eines Steuerelementes (ohne Wirkung)
    /// </summary>
    public class Darstellung
    {
        public Font Font { get; set; }
        public DarstellungOptionen Options { get; } = new DarstellungOptionen();
        public TextOptionen TextOptions { get; } = new TextOptionen();
    }

    public class DarstellungOptionen
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptionen
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// SVG Bild (ohne Inhalt)
    /// </summary>
    public class SvgImage
    {
    }
}

namespace DevExpress.Data.Mask
{
    /// <summary>
    /// Maske über einen regulären Ausdruck (wird nicht durchgesetzt)
    /// </summary>
    public class RegExpMaskManager
    {
    }

    /// <summary>
    /// Einstellungen einer Eingabemaske (werden nur gemerkt)
    /// </summary>
    public class MaskenEinstellungen : Dictionary<string, object>
    {
        public void Set(string name, object wert)
        {
            this[name] = wert;
        }
    }
}
