/*
 * Edits the application settings in a modal dialog. The constructor copies each
 * ApplicationSettings value into its control, disables every control whose value is set by group
 * policy, and records the starting store format. Save checks the server field, writes all control
 * values back to the same settings object and calls SaveLocalSettings. A failed check sets a flag
 * that the FormClosing handler uses to keep the dialog open. The checkbox handlers share a
 * suppress flag and keep the credentials group and the Save As option in step with their parent
 * checkboxes.
 */
using DevExpress.XtraNavBar;
using OfficeConnect.Settings;
using System;
using System.Windows.Forms;

namespace OfficeConnect
{
    public partial class SettingsDialog : Form
    {
        /// <summary>
        /// Used to suppress check change events
        /// </summary>
        private bool _supressEvents;
        /// <summary>
        /// Settings object from the caller. It is read in the constructor and written back only
        /// when Save passes validation.
        /// </summary>
        private readonly ApplicationSettings _appSettings;
        /// <summary>
        /// Set by Save when validation fails. btnSave has an OK DialogResult, so clicking it closes
        /// the dialog; FormClosing reads this flag, cancels that close and clears it.
        /// </summary>
        private bool _cancelClosing;
        /// <summary>
        /// Combo index right after loading: 0 for Native, 1 for Pdf. Save compares the current
        /// selection with it to decide whether to show the store format message.
        /// </summary>
        private readonly int _initialStoreFormatIndex;

        public SettingsDialog(ApplicationSettings appSettings)
        {
            _appSettings = appSettings;
            InitializeComponent();

            // Fills the combo before any selection is read, so the index captured below is valid.
            InitializeDefaultStoreFormats();
            
            // Only the navigation bar switches pages, so the tab strip itself is hidden.
            xtraTabControlSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            txtDocuwareServer.Text = _appSettings.DocuwareServer;
            txtDocuwareOrganization.Text = _appSettings.DocuwareOrganization;
            checkWindowsAuthentication.Checked = _appSettings.IsWinAuth;
            checkSaveCopy.Checked = _appSettings.SaveCopyInMyDocuments;
            checkShowSaveAsDialog.Checked = _appSettings.ShowSaveAsDialog;

            promptCloseDocumentAfterStoring.Value = _appSettings.CloseDocumentAfterStore;
            promptSavePendingChanges.Value = _appSettings.AutoSaveDocument;

            checkAutoConnectOnStartup.Checked = _appSettings.AutoConnectOnStartup;

            // Called directly because setting checkSaveCopy.Checked above raises no event when the
            // value matches the designer default. It also clears a loaded ShowSaveAsDialog value
            // when saving a copy is off and no policy sets it.
            SaveCopyCheckedChanged();

            //Use the initial index to detect a change of the default store format
            _initialStoreFormatIndex = comboDefaultStoreFormat.SelectedIndex;

            // Runs last; SaveCopyCheckedChanged leaves a policy-locked checkShowSaveAsDialog as it
            // is.
            SetControlsAccessibility();
        }

        private void SetControlsAccessibility()
        {
            // Each policy-set value still shows the loaded value in its control, so the user sees
            // the enforced setting but cannot change it.
            if (_appSettings.DocuwareServer.FromPolicy)
                DisableControl(txtDocuwareServer);

            if (_appSettings.DocuwareOrganization.FromPolicy)
                DisableControl(txtDocuwareOrganization);

            if (_appSettings.IsWinAuth.FromPolicy)
                DisableControl(checkWindowsAuthentication);

            if (_appSettings.AutoConnectOnStartup.FromPolicy)
                DisableControl(checkAutoConnectOnStartup);

            if (_appSettings.SaveCopyInMyDocuments.FromPolicy)
                DisableControl(checkSaveCopy);

            if (_appSettings.ShowSaveAsDialog.FromPolicy)
                DisableControl(checkShowSaveAsDialog);

            if(_appSettings.CloseDocumentAfterStore.FromPolicy)
                DisableControl(promptCloseDocumentAfterStoring);

            if(_appSettings.AutoSaveDocument.FromPolicy)
                DisableControl(promptSavePendingChanges);

            if(_appSettings.DefaultStoreFormat.FromPolicy)
                DisableControl(comboDefaultStoreFormat);
        }

        /// <summary>
        /// Greys out the control and shows the warnProvider icon with its text at the right edge.
        /// The control keeps its value, and Save still writes that value back.
        /// </summary>
        private void DisableControl(Control control)
        {
            control.Enabled = false;
            warnProvider.SetError(control, "Controlled by Group Policy");
            warnProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
        }

        private void InitializeDefaultStoreFormats()
        {
            // Native is the fallback in two cases: when reading the setting throws, and when the
            // stored format matches no combo item.
            var defaultStoreFormat = StoreFormat.Native;
            try
            {
                defaultStoreFormat = _appSettings.DefaultStoreFormat;
            }
            catch
            {
                //Noop, Native as default should always work
            }
            
            // BeginUpdate and EndUpdate group the clear and both additions into a single redraw.
            comboDefaultStoreFormat.BeginUpdate();
            comboDefaultStoreFormat.Items.Clear();
            comboDefaultStoreFormat.Items.Add(new StoreFormatInfo(StoreFormat.Native, Properties.Resources.OC_DefaultStoreFormat_Native));
            comboDefaultStoreFormat.Items.Add(new StoreFormatInfo(StoreFormat.Pdf, Properties.Resources.OC_DefaultStoreFormat_Pdf));
            comboDefaultStoreFormat.EndUpdate();

            // Looks for the item whose StoreFormat matches. For example, a stored Pdf selects
            // index 1; with no match, index 0 (Native) stays selected.
            var selectedDefaultIndex = 0;
            for (int i = 0; i < comboDefaultStoreFormat.Items.Count; i++)
            {
                var storeFormatComboItem = (StoreFormatInfo)comboDefaultStoreFormat.Items[i];

                if (storeFormatComboItem.StoreFormat == defaultStoreFormat)
                {
                    selectedDefaultIndex = i;
                    break;
                }
            }

            comboDefaultStoreFormat.SelectedIndex = selectedDefaultIndex;
        }

        private void checkWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            if (_supressEvents)
            {
                return;
            }

            // The flag blocks re-entry while the handler runs. The credentials group is usable
            // only while Windows authentication is off.
            _supressEvents = true;

            groupCredentials.Enabled = !checkWindowsAuthentication.Checked;

            _supressEvents = false;

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only server stops the save. Nothing is written, and the dialog
            // stays open through _cancelClosing.
            if (string.IsNullOrWhiteSpace(txtDocuwareServer.Text))
            {
                _cancelClosing = true;
                MessageBox.Show(Properties.Resources.OC_SettingsDialog_Error_NoServer, Properties.Resources.OC_SettingsDialog_Error_Title_Settings, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // A changed store format only shows an informational message; the save still goes
            // ahead.
            if (comboDefaultStoreFormat.SelectedIndex != _initialStoreFormatIndex)
            {
                //Store format changed
                MessageBox.Show(Properties.Resources.OC_SettingsDialog_Info_StoreFormatChanged, Properties.Resources.OC_SettingsDialog_Info_Title_RestartOfficw, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Every control value is copied back, including the values of policy-locked controls,
            // and then SaveLocalSettings is called.
            _appSettings.DocuwareServer = txtDocuwareServer.Text;
            _appSettings.DocuwareOrganization = txtDocuwareOrganization.Text;
            _appSettings.IsWinAuth = checkWindowsAuthentication.Checked;
            _appSettings.AutoConnectOnStartup = checkAutoConnectOnStartup.Checked;
            _appSettings.CloseDocumentAfterStore = promptCloseDocumentAfterStoring.Value;
            _appSettings.AutoSaveDocument = promptSavePendingChanges.Value;
            _appSettings.SaveCopyInMyDocuments = checkSaveCopy.Checked;
            _appSettings.ShowSaveAsDialog = checkShowSaveAsDialog.Checked;
            // Casts the selected item back to StoreFormatInfo to get its enum value. The
            // constructor always selects an item, and the DropDownList style prevents typed text.
            _appSettings.DefaultStoreFormat = ((StoreFormatInfo)comboDefaultStoreFormat.Items[comboDefaultStoreFormat.SelectedIndex]).StoreFormat;
            _appSettings.SaveLocalSettings();
        }

        private void checkSaveCopy_CheckedChanged(object sender, EventArgs e)
        {
            if (_supressEvents)
            {
                return;
            }

            _supressEvents = true;

            SaveCopyCheckedChanged();
            
            _supressEvents = false;
        }

        private void SaveCopyCheckedChanged()
        {
            // A policy lock keeps the Save As dialog option as the policy sets it.
            if (_appSettings.ShowSaveAsDialog.FromPolicy)
            {
                return;
            }

            // The Save As option can be used only while saving a copy is on. Turning the copy off
            // also unchecks the Save As option, so Save writes false for it.
            checkShowSaveAsDialog.Enabled = checkSaveCopy.Checked;

            if (!checkSaveCopy.Checked)
            {
                checkShowSaveAsDialog.Checked = false;
            }
        }

        private void SettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels exactly one close, the one caused by a failed Save. The flag is reset so
            // that Cancel or the next Save closes normally.
            if (_cancelClosing)
            {
                _cancelClosing = false;
                e.Cancel = true;
            }
        }

        #region navigation

        private void NavigationItemClicked(object sender, NavBarLinkEventArgs e)
        {
            // Tag holds the page index as a string. The DocuWare item has "0" and the store
            // options item has "1", which matches the order of the tab pages.
            xtraTabControlSettings.SelectedTabPageIndex = Convert.ToInt32(((NavBarItem)sender).Tag);
        }

        #endregion
    }
}
