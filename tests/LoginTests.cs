using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

/// <summary>
/// Login fills the web basket and file cabinet drop-downs from the DocuWare replacement hosted here.
/// </summary>
public class LoginTests : IDisposable
{
    private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "LoginTests" + Guid.NewGuid().ToString("N"));
    private readonly DocuwareServer.Server _server;

    public LoginTests()
    {
        _server = new DocuwareServer.Server("http://127.0.0.1:5081/", _dataFolder);
        _server.Start();
    }

    public void Dispose()
    {
        _server.Dispose();
        Directory.Delete(_dataFolder, true);
    }

    /// <summary>
    /// A dialog handler that fills the settings dialog for the hosted server and saves it.
    /// </summary>
    internal static Action<Form> SaveSettings(string password = "secret")
    {
        return form =>
        {
            void Set(string name, string text) => form.Controls.Find(name, true)[0].Text = text;
            Set("txtDocuwareServer", "http://127.0.0.1:5081");
            Set("txtDocuwareOrganization", "Demo");
            ((CheckBox)form.Controls.Find("checkWindowsAuthentication", true)[0]).Checked = false;
            Set("txtUsername", "user");
            Set("txtPassword", password);
            ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
        };
    }

    private static List<Form> Click(AddinHost host, string button, params Action<Form>[] handlers)
    {
        return AddinHost.WithDialogs(() => host.Control<ADXRibbonButton>(button).Click(), handlers);
    }

    [Fact]
    public void LoginWithoutSettingsAsksForThemAndFillsBothDropDownsAsSeeded()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            var dialogs = Click(host, "adxRibbonButtonLogin", SaveSettings());

            Assert.IsType<OfficeConnect.SettingsDialog>(Assert.Single(dialogs));
            var baskets = host.Control<ADXRibbonDropDown>("adxRibbonDropDownWebbaskets");
            Assert.Equal(new[] { "Inbox", "Scans" }, baskets.Items.Select(item => item.Caption));
            Assert.Equal("b0000000-0000-0000-0000-000000000001", baskets.Items[baskets.SelectedItemIndex].Id);
            var cabinets = host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets");
            Assert.Equal(new[] { "Store to web basket", "Invoices - Store invoice", "Contracts - Store contract" }, cabinets.Items.Select(item => item.Caption));
            Assert.Equal(0, cabinets.SelectedItemIndex);
        }
    }

    [Fact]
    public void TheSelectionAtShutdownIsPreselectedAtTheNextStart()
    {
        var application = new Word.Application("new.docx");
        using (var host = new AddinHost(application))
        {
            Click(host, "adxRibbonButtonLogin", SaveSettings());
            host.Control<ADXRibbonDropDown>("adxRibbonDropDownWebbaskets").SelectedItemIndex = 1;
            host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets").SelectedItemIndex = 2;
            host.Module.RaiseAddinBeginShutdown();

            host.Restart(application);
            Click(host, "adxRibbonButtonSettings", SaveSettings());
            Click(host, "adxRibbonButtonLogin");

            Assert.Equal(1, host.Control<ADXRibbonDropDown>("adxRibbonDropDownWebbaskets").SelectedItemIndex);
            Assert.Equal(2, host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets").SelectedItemIndex);
        }
    }

    [Fact]
    public void AWrongPasswordShowsTheLoadErrorAndLeavesTheDropDownsAsTheyWere()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            Click(host, "adxRibbonButtonLogin", SaveSettings());
            var baskets = host.Control<ADXRibbonDropDown>("adxRibbonDropDownWebbaskets");
            baskets.SelectedItemIndex = 1;
            Click(host, "adxRibbonButtonSettings", SaveSettings("wrong"));

            string message = null;
            Click(host, "adxRibbonButtonLogin", form =>
            {
                message = AddinHost.MessageText(form);
                form.DialogResult = DialogResult.OK;
            });

            Assert.StartsWith("The web baskets and file cabinets could not be loaded from DocuWare:", message);
            Assert.Contains("Logon failed: wrong user name, password or organization", message);
            Assert.Equal(2, baskets.Items.Count);
            Assert.Equal(1, baskets.SelectedItemIndex);
            Assert.Equal(3, host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets").Items.Count);
        }
    }
}
