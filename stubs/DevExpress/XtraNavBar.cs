// Replacement for the DevExpress nav bar: the active group's item links as a column of links.
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
    }

    public enum LinkSelectionModeType
    {
        None,
        OneInGroup,
        OneInControl
    }

    public class NavBarControl : Control, ISupportInitialize
    {
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();

        public List<NavBarItem> Items { get; } = new List<NavBarItem>();

        public NavBarGroup ActiveGroup { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public bool ExplorerBarShowGroupButtons { get; set; }

        public LinkSelectionModeType LinkSelectionMode { get; set; }

        public int NavigationPaneMaxVisibleGroups { get; set; }

        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();

        public ViewInfo.StandardSkinNavigationPaneViewInfoRegistrator View { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Builds one link label per item link of the active group, the selected one in bold.
        /// </summary>
        public void EndInit()
        {
            // Links are built once here, from ActiveGroup alone, which must be set or this throws;
            // other groups, group headers, item images and later changes to the lists never show,
            // unlike the DevExpress nav bar.
            var top = 8;
            foreach (var itemLink in ActiveGroup.ItemLinks)
            {
                var linkLabel = new LinkLabel { Text = itemLink.Item.Caption, Location = new Point(8, top), AutoSize = true };
                linkLabel.LinkClicked += (sender, e) =>
                {
                    ActiveGroup.SelectedLinkIndex = ActiveGroup.ItemLinks.IndexOf(itemLink);
                    ShowSelectedLink();
                    itemLink.Item.RaiseLinkClicked();
                };
                Controls.Add(linkLabel);
                top += 28;
            }

            ShowSelectedLink();
        }

        private void ShowSelectedLink()
        {
            for (var index = 0; index < Controls.Count; index++)
            {
                // The Nth child is taken for the Nth link, and the selected one is always bolded;
                // LinkSelectionMode is ignored, whereas DevExpress highlights no link when it is
                // None.
                Controls[index].Font = new Font(Font, index == ActiveGroup.SelectedLinkIndex ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderStyle == BorderStyles.Simple)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
    }

    public class OptionsNavPane
    {
        public int CollapsedWidth { get; set; }

        public int ExpandedWidth { get; set; }

        public bool ShowExpandButton { get; set; }

        public bool ShowOverflowPanel { get; set; }

        public bool ShowSplitter { get; set; }
    }

    public class NavBarGroup
    {
        public string Name { get; set; }

        public bool Expanded { get; set; }

        public List<NavBarItemLink> ItemLinks { get; } = new List<NavBarItemLink>();

        public int SelectedLinkIndex { get; set; }
    }

    public class NavBarItem
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public Image SmallImage { get; set; }

        public object Tag { get; set; }

        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseLinkClicked()
        {
            LinkClicked?.Invoke(this, new NavBarLinkEventArgs());
        }
    }

    public class NavBarItemLink
    {
        public NavBarItem Item { get; }

        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>
    /// Names the skin the nav bar is drawn in; this replacement draws one plain look.
    /// </summary>
    public class StandardSkinNavigationPaneViewInfoRegistrator
    {
        public StandardSkinNavigationPaneViewInfoRegistrator(string skinName)
        {
        }
    }
}
