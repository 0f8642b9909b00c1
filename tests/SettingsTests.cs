/*
 * Tests ApplicationSettings and the settings dialog opened from the ribbon. Values saved through
 * the dialog reach both the stored settings and the live proxy, and a save without a server is
 * refused while the dialog stays open. Registry policy values under HKCU override a setting and
 * lock its control, and a stored value that fails to convert resets the settings. Results are read
 * through fresh ApplicationSettings instances, and the registry changes are undone in finally
 * blocks.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using OfficeConnect;
using OfficeConnect.Settings;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

public class SettingsTests
{
    /// <summary>
    /// Relative to HKEY_CURRENT_USER in the policy theory.
    /// </summary>
    private const string PolicyKey = @"SOFTWARE\TelmeVio\OfficeConnect";

    [Fact]
    public void TheSettingsClickOpensTheDialogAndSavedValuesAreWhatTheSettingsRead()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            // The first handler fills and saves the settings form; the second answers the next
            // form shown with OK.
            host.Click("adxRibbonButtonSettings", form =>
            {
                AddinHost.Find<TextBox>(form, "txtDocuwareServer").Text = "http://127.0.0.1:5081";
                AddinHost.Find<TextBox>(form, "txtDocuwareOrganization").Text = "Demo";
                AddinHost.Find<CheckBox>(form, "checkWindowsAuthentication").Checked = false;
                AddinHost.Find<TextBox>(form, "txtUsername").Text = "user";
                AddinHost.Find<TextBox>(form, "txtPassword").Text = "secret";
                AddinHost.Find<CheckBox>(form, "checkSaveCopy").Checked = false;
                // Index 1 is Pdf, as the last assertion shows.
                AddinHost.Find<ComboBox>(form, "comboDefaultStoreFormat").SelectedIndex = 1;
                AddinHost.Find<Button>(form, "btnSave").PerformClick();
            }, AddinHost.Answer(DialogResult.OK));

            // The private _dms field is read by name and its server through reflection, which
            // shows that saving also reconfigures the live proxy.
            var proxy = host.Control<object>("_dms");
            Assert.Equal("http://127.0.0.1:5081", proxy.GetType().GetProperty("DocuwareServer").GetValue(proxy));
            // Reload drops cached values, so the new ApplicationSettings reads what the dialog
            // wrote.
            AddinHost.Settings.Reload();
            var settings = new ApplicationSettings();
            Assert.Equal("http://127.0.0.1:5081", settings.DocuwareServer.Value);
            Assert.Equal("Demo", settings.DocuwareOrganization.Value);
            Assert.False(settings.IsWinAuth);
            Assert.Equal("user", settings.DocuwareUser);
            Assert.Equal("secret", settings.DocuwarePassword);
            Assert.False(settings.SaveCopyInMyDocuments);
            Assert.Equal(StoreFormat.Pdf, settings.DefaultStoreFormat.Value);
        }
    }

    [Fact]
    public void SaveWithoutServerTellsSoAndKeepsTheDialogOpenStoringNothing()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            string message = null;
            var stayedOpen = false;
            host.Click("adxRibbonButtonSettings", form =>
            {
                AddinHost.Find<TextBox>(form, "txtDocuwareOrganization").Text = "Demo";
                AddinHost.Find<Button>(form, "btnSave").PerformClick();
                // Queued on the form's message loop, so it runs after the Save click has been
                // handled: the form still being visible shows that Save did not close it, and
                // Cancel then closes it.
                form.BeginInvoke(new Action(() =>
                {
                    stayedOpen = form.Visible;
                    form.DialogResult = DialogResult.Cancel;
                }));
            }, form =>
            {
                message = AddinHost.MessageText(form);
                form.DialogResult = DialogResult.OK;
            });

            // The expected text comes from the add-in's own resources, so the test follows its
            // wording and language.
            Assert.Equal(new ResourceManager("OfficeConnect.Properties.Resources", typeof(AddinModule).Assembly).GetString("OC_SettingsDialog_Error_NoServer"), message);
            Assert.True(stayedOpen);
            // The organization typed in was not stored.
            Assert.Equal(string.Empty, new ApplicationSettings().DocuwareOrganization.Value);
        }
    }

    /// <summary>
    /// A DWORD 1 reads as True and a string Pdf converts to the enum; both come from the policy and
    /// lock their control. A string "0" for IsWinAuth is not taken, so that setting is not from the
    /// policy, reads True and leaves its checkbox enabled.
    /// </summary>
    [Theory]
    [InlineData("AutoConnectOnStartup", 1, "True", "checkAutoConnectOnStartup", true)]
    [InlineData("DefaultStoreFormat", "Pdf", "Pdf", "comboDefaultStoreFormat", true)]
    [InlineData("IsWinAuth", "0", "True", "checkWindowsAuthentication", false)]
    public void APolicyValueIsReadByTheRegistryRulesAndLocksItsControl(string name, object policyValue, string expected, string controlName, bool fromPolicy)
    {
        // Finds the first of the two paths that does not exist yet, which is the top key this test
        // will create, or null if both exist. With TelmeVio missing, the finally block deletes
        // that whole tree; with both keys present, it deletes only the value.
        var createdKey = Array.Find(new[] { @"SOFTWARE\TelmeVio", PolicyKey }, path => Registry.CurrentUser.OpenSubKey(path) == null);
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(PolicyKey))
                {
                    key.SetValue(name, policyValue);
                }
                // Read before the dialog opens; the value is a wrapper whose ToString gives the
                // setting and whose FromPolicy property tells where it came from.
                var setting = typeof(ApplicationSettings).GetProperty(name).GetValue(new ApplicationSettings());
                var controlEnabled = true;
                // Cancel closes the dialog without saving once the control's state has been read.
                host.Click("adxRibbonButtonSettings", form =>
                {
                    controlEnabled = AddinHost.Find<Control>(form, controlName).Enabled;
                    form.DialogResult = DialogResult.Cancel;
                });

                Assert.Equal(expected, setting.ToString());
                Assert.Equal(fromPolicy, setting.GetType().GetProperty("FromPolicy").GetValue(setting));
                Assert.Equal(!fromPolicy, controlEnabled);
            }
            finally
            {
                if (createdKey != null)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(createdKey);
                }
                else
                {
                    using (var key = Registry.CurrentUser.OpenSubKey(PolicyKey, true))
                    {
                        key.DeleteValue(name);
                    }
                }
            }
        }
    }

    [Fact]
    public void ALocalValueThatDoesNotConvertResetsTheSettings()
    {
        using (new AddinHost())
        {
            // "Word" does not convert to a StoreFormat, so reading gives Native and also clears
            // the server: a failed conversion resets the stored settings, not only that one value.
            AddinHost.Settings["DocuwareServer"] = "http://127.0.0.1:5081";
            AddinHost.Settings["DefaultStoreFormat"] = "Word";

            Assert.Equal(StoreFormat.Native, new ApplicationSettings().DefaultStoreFormat.Value);
            Assert.Equal(string.Empty, AddinHost.Settings["DocuwareServer"]);
        }
    }
}
