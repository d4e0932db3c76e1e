// Stand-in für die DevExpress WinForms Steuerelemente: nur die Typen und Member, die DialogLizenz nutzt.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Bottom }

    /// <summary>
    /// Registersteuerung, deren Seiten ausgeblendet werden können
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        /// <summary>
        /// Alle Seiten in ihrer Reihenfolge, auch die ausgeblendeten
        /// </summary>
        internal List<XtraTabPage> Seiten { get; } = new List<XtraTabPage>();

        public TabHeaderLocation HeaderLocation { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage seite && !Seiten.Contains(seite))
            {
                Seiten.Add(seite);
                seite.Steuerung = this;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// Registerseite
    /// </summary>
    public class XtraTabPage : TabPage
    {
        private bool sichtbar = true;

        internal XtraTabControl Steuerung { get; set; }

        /// <summary>
        /// Blendet den Reiter der Seite aus oder ein, die Reihenfolge der Seiten bleibt
        /// </summary>
        public bool PageVisible
        {
            get { return sichtbar; }
            set
            {
                if (sichtbar == value)
                    return;
                sichtbar = value;
                if (Steuerung == null)
                    return;
                if (value)
                    Steuerung.TabPages.Insert(Steuerung.Seiten.FindAll(s => s.PageVisible).IndexOf(this), this);
                else
                    Steuerung.TabPages.Remove(this);
            }
        }
    }
}
