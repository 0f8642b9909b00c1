// Stand-in for the ribbon controls of AddinExpress.MSO (Add-in Express): the properties the add-in's
// Designer sets, and Click, through which a host (or a test) raises a control's OnClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace AddinExpress.MSO
{
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    // Bit flags of the Office ribbons a control appears in.
    [Flags]
    public enum ADXRibbons : long
    {
    }

    public enum ADXRibbonXControlSize
    {
        Regular,
        Large
    }

    public interface IRibbonControl
    {
        string Id { get; }
    }

    public class ADXRibbonCustomControl : Component, IRibbonControl
    {
        protected ADXRibbonCustomControl()
        {
        }

        public ADXRibbonCustomControl(IContainer container)
        {
            container.Add(this);
        }

        public object Tag2 { get; set; }

        /// <summary>
        /// Enabled, Visible and Caption are only stored values here, so changing them redraws
        /// nothing; Add-in Express refreshes the Office ribbon when they change at run time.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public string Caption { get; set; }

        public string Description { get; set; }

        public string Id { get; set; }

        public string IdMso { get; set; }

        public string ImageMso { get; set; }

        public Color ImageTransparentColor { get; set; }

        public ADXRibbons Ribbons { get; set; }

        public ADXRibbonXControlSize Size { get; set; }

        public bool AutoScale { get; set; }

        public List<ADXRibbonCustomControl> Controls { get; } = new List<ADXRibbonCustomControl>();

        public event ADXRibbonOnAction_EventHandler OnClick;

        public void Click(bool pressed = false)
        {
            OnClick?.Invoke(this, this, pressed);
        }
    }

    public class ADXRibbonTab : ADXRibbonCustomControl
    {
        public ADXRibbonTab(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonGroup : ADXRibbonCustomControl
    {
        public ADXRibbonGroup(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonDropDown : ADXRibbonCustomControl
    {
        public ADXRibbonDropDown(IContainer container) : base(container)
        {
        }

        public List<ADXRibbonItem> Items { get; } = new List<ADXRibbonItem>();

        public int SelectedItemIndex { get; set; }
    }

    public class ADXRibbonSeparator : ADXRibbonCustomControl
    {
        public ADXRibbonSeparator(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonButton : ADXRibbonCustomControl
    {
        public ADXRibbonButton(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonSplitButton : ADXRibbonCustomControl
    {
        public ADXRibbonSplitButton(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonMenu : ADXRibbonCustomControl
    {
        public ADXRibbonMenu(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonItem : ADXRibbonCustomControl
    {
        public ADXRibbonItem AsRibbonItem => this;
    }
}
