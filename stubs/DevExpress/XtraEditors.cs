// Stand-in für die DevExpress WinForms Steuerelemente: nur die Typen und Member, die DialogLizenz nutzt.
// Einstellungen, die nur das Aussehen ändern, sind einfache Eigenschaften ohne Wirkung; Masken werden nicht durchgesetzt.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None }

    public enum ImageAlignToText { LeftTop }

    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean ShowFocusRectangle { get; set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// Meldungsfenster, das einfache HTML Texte anzeigen kann
    /// </summary>
    public static class XtraMessageBox
    {
        public static bool AllowHtmlText { get; set; }

        /// <summary>
        /// Zeigt die Meldung an und gibt die Antwort zurück
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Any button set other than YesNo gets a single OK button here, unlike DevExpress,
            // which shows the requested buttons, for example OK and Cancel.
            var antworten = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No } : new[] { DialogResult.OK };
            using (var fenster = new XtraForm { Name = "XtraMessageBox", Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
            {
                var inhalt = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
                // With AllowHtmlText the tags are stripped and <br> becomes a line break, whereas
                // DevExpress renders the HTML formatting.
                inhalt.Controls.Add(new Label { Name = "Meldung", Text = AllowHtmlText ? OhneHtml(text) : text, AutoSize = true, MaximumSize = new Size(450, 0) });
                foreach (var antwort in antworten)
                {
                    inhalt.Controls.Add(new Button { Name = antwort.ToString(), Text = antwort == DialogResult.Yes ? "Ja" : antwort == DialogResult.No ? "Nein" : "OK", DialogResult = antwort });
                }
                fenster.Controls.Add(inhalt);
                return fenster.ShowDialog();
            }
        }

        /// <summary>
        /// HTML Text als einfachen Text darstellen: &lt;br&gt; wird zum Zeilenumbruch, die übrigen Tags entfallen
        /// </summary>
        internal static string OhneHtml(string text)
        {
            return Regex.Replace(Regex.Replace(text ?? "", "<br>", Environment.NewLine, RegexOptions.IgnoreCase), "<[^>]*>", "");
        }
    }

    /// <summary>
    /// Bildeinstellungen eines Labels (ohne Wirkung)
    /// </summary>
    public class BildOptionen
    {
        public ContentAlignment Alignment { get; set; }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        /// <summary>
        /// Text als einfaches HTML darstellen
        /// </summary>
        public bool AllowHtmlString { get; set; }

        public override string Text
        {
            get { return base.Text; }
            // Tags are removed once, when Text is set, so Text reads back without them and setting
            // AllowHtmlString afterwards leaves the shown text unchanged; DevExpress keeps Text as
            // set and renders the tags while drawing.
            set { base.Text = AllowHtmlString ? XtraMessageBox.OhneHtml(value) : value; }
        }

        public Darstellung Appearance { get; } = new Darstellung();
        public BildOptionen ImageOptions { get; } = new BildOptionen();
        public ImageAlignToText ImageAlignToText { get; set; }
        public int IndentBetweenImageAndText { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
            set { AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    /// <summary>
    /// Eigenschaften eines Eingabefeldes, die der Designer zwischen BeginInit und EndInit setzt; einige wirken auf das Feld selbst
    /// </summary>
    public class Eigenschaften<T> : ISupportInitialize
    {
        protected readonly T besitzer;

        internal Eigenschaften(T besitzer)
        {
            this.besitzer = besitzer;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class TextEditEigenschaften : Eigenschaften<TextBox>
    {
        internal TextEditEigenschaften(TextBox besitzer) : base(besitzer) { }

        public int MaxLength
        {
            get { return besitzer.MaxLength; }
            set { besitzer.MaxLength = value; }
        }

        public bool AutoHeight { get; set; } = true;
        public bool UseReadOnlyAppearance { get; set; } = true;
        public Darstellung Appearance { get; } = new Darstellung();
        /// <summary>
        /// Mask settings are only stored, so typed input is not restricted, unlike DevExpress,
        /// which enforces the mask while the user types.
        /// </summary>
        public MaskenEinstellungen MaskSettings { get; } = new MaskenEinstellungen();
    }

    /// <summary>
    /// Eingabefeld; EditValue ist sein Text
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new TextEditEigenschaften(this);
        }

        public TextEditEigenschaften Properties { get; }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    public class ComboBoxEigenschaften : Eigenschaften<ComboBox>
    {
        internal ComboBoxEigenschaften(ComboBox besitzer) : base(besitzer) { }

        public ComboBox.ObjectCollection Items
        {
            get { return besitzer.Items; }
        }

        public bool AutoHeight { get; set; } = true;
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }
    }

    /// <summary>
    /// Auswahlliste; EditValue ist der gewählte Text, "" wählt keinen
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new ComboBoxEigenschaften(this);
        }

        public ComboBoxEigenschaften Properties { get; }

        public object EditValue
        {
            get { return SelectedItem ?? ""; }
            set { SelectedIndex = Items.IndexOf(value ?? ""); }
        }
    }

    public class CheckEditEigenschaften : Eigenschaften<CheckBox>
    {
        internal CheckEditEigenschaften(CheckBox besitzer) : base(besitzer) { }

        public string Caption
        {
            get { return besitzer.Text; }
            set { besitzer.Text = value; }
        }

        public bool AllowFocused { get; set; } = true;
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public VertAlignment GlyphVerticalAlignment { get; set; }
    }

    /// <summary>
    /// Kontrollkästchen; Checked und EditValue sind sein Zustand
    /// </summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new CheckEditEigenschaften(this);
        }

        public CheckEditEigenschaften Properties { get; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { DisableTextEditor }

    /// <summary>
    /// Knopf eines Eingabefeldes (ohne Wirkung)
    /// </summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }
}
