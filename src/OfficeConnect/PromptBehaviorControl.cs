/*
 * A user control that shows a PromptBehavior choice as three radio buttons. The Value property
 * maps whichever button is checked to the enum and back again, and the constructor starts it at
 * Always.
 */
using OfficeConnect;
using System;
using System.Windows.Forms;
namespace OfficeConnect
{
    public partial class PromptBehaviorControl : UserControl
    {
        public PromptBehaviorControl() :
            base()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the setter writes to the radio
            // buttons that it creates.
            Value = PromptBehavior.Always;
        }

        public PromptBehavior Value
        {
            get
            {
                if (radioButtonAlways.Checked)
                {
                    return PromptBehavior.Always;
                }
                else if (radioButtonNever.Checked)
                {
                    return PromptBehavior.Never;
                }
                else if (radioButtonAsk.Checked)
                {
                    return PromptBehavior.Ask;
                }
                else
                {
                    // Reached when no button is checked, for example after Value was set to a
                    // PromptBehavior other than the three handled here.
                    throw new Exception("Nothing has been selected");
                }
            }
            set
            {
                radioButtonAlways.Checked = (value == PromptBehavior.Always);
                radioButtonNever.Checked = (value == PromptBehavior.Never);
                radioButtonAsk.Checked = (value == PromptBehavior.Ask);
            }
        }
    }
}
