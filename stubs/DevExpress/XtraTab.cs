// Replacement for the DevExpress tab control: shows one page at a time, without tab headers.
using DevExpress.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : Control, ISupportInitialize
    {
        private XtraTabPage _selectedTabPage;

        public List<XtraTabPage> TabPages { get; } = new List<XtraTabPage>();

        public TabAppearance Appearance { get; } = new TabAppearance();

        /// <summary>
        /// Tab headers are never drawn here; the pages are switched through SelectedTabPageIndex.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get
            {
                return _selectedTabPage;
            }
            set
            {
                _selectedTabPage = value;
                ShowSelectedPage();
            }
        }

        public int SelectedTabPageIndex
        {
            get
            {
                return TabPages.IndexOf(SelectedTabPage);
            }
            set
            {
                SelectedTabPage = TabPages[value];
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // Only BackColor is applied; the font deltas, gradient and image are kept but unused,
            // unlike DevExpress.
            if (Appearance.Options.UseBackColor)
            {
                BackColor = Appearance.BackColor;
            }

            // Pages become children only here, so a page added to TabPages after EndInit never
            // appears; DevExpress adds a page as soon as it joins TabPages.
            foreach (var page in TabPages)
            {
                // Sized here too, since the designer resumes this control's layout without performing it.
                page.Bounds = ClientRectangle;
                page.Dock = DockStyle.Fill;
                Controls.Add(page);
            }

            ShowSelectedPage();
        }

        private void ShowSelectedPage()
        {
            foreach (var page in TabPages)
            {
                page.Visible = page == SelectedTabPage;
            }
        }
    }

    public class XtraTabPage : Panel
    {
    }

    public class TabAppearance
    {
        public Color BackColor { get; set; }

        public int FontSizeDelta { get; set; }

        public FontStyle FontStyleDelta { get; set; }

        public LinearGradientMode GradientMode { get; set; }

        public Image Image { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }
}
