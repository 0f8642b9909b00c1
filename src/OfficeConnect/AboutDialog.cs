/*
 * Shows the about box with the executing assembly's version and, when showLicenseDialog is true,
 * the licence-expired notice and window title from the resources.
 */
using System.Reflection;
using System.Windows.Forms;

namespace OfficeConnect
{
    public partial class AboutDialog : Form
    {
        public AboutDialog(bool showLicenseDialog)
        {
            InitializeComponent();
            // The designer text is a format string whose {0} takes the version, e.g. 2.1.0.0.
            labelVersion.Text = string.Format(labelVersion.Text, Assembly.GetExecutingAssembly().GetName().Version);

            // The licence view tells why storing, login and settings are disabled.
            labelLicense.Visible = showLicenseDialog;
            labelLicense.Text = Properties.Resources.OC_Info_LicenseExpired;
            if (showLicenseDialog)
            {
                Text = Properties.Resources.OC_Info_Title_LicenseExpired;
            }
        }
    }
}
