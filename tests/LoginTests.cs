/*
 * Clicks the Login ribbon button of a Word add-in in an AddinHost, with the DocuWare replacement
 * from HostedServerTests behind it, and answers each dialog through handlers passed to host.Click.
 * The tests cover the drop-downs after a first login and their selections after a shutdown and
 * restart. They also cover a failed reload, which reports the error and leaves the drop-downs
 * unchanged.
 */
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeConnect;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

/// <summary>
/// Login fills the web basket and file cabinet drop-downs from the DocuWare replacement hosted here.
/// </summary>
public class LoginTests : HostedServerTests
{
    [Fact]
    public void LoginWithoutSettingsAsksForThemAndFillsBothDropDownsAsSeeded()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            // With no stored settings, Login first opens the settings dialog; SaveSettings() fills
            // and saves it, and Click returns the forms that were shown.
            var dialogs = host.Click("adxRibbonButtonLogin", AddinHost.SaveSettings());

            Assert.IsType<SettingsDialog>(Assert.Single(dialogs));
            var baskets = host.Control<ADXRibbonDropDown>("adxRibbonDropDownWebbaskets");
            Assert.Equal(new[] { "Scans", "Inbox" }, baskets.Items.Select(item => item.Caption));
            // Index 1 is Inbox, the basket the server marks as default.
            Assert.Equal(1, baskets.SelectedItemIndex);
            var cabinets = host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets");
            // The first entry stores to the web basket and is the one preselected; each further
            // entry is a cabinet followed by its store dialog.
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
            host.Click("adxRibbonButtonLogin", AddinHost.SaveSettings());
            host.Control<ADXRibbonDropDown>("adxRibbonDropDownWebbaskets").SelectedItemIndex = 0;
            host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets").SelectedItemIndex = 2;
            // Raised before Restart so that the selections are written at shutdown; after the
            // restart Login gets no handler, so the preselection can come only from what was
            // stored.
            host.Module.RaiseAddinBeginShutdown();

            host.Restart(application);
            host.Click("adxRibbonButtonSettings", AddinHost.SaveSettings());
            host.Click("adxRibbonButtonLogin");

            Assert.Equal(0, host.Control<ADXRibbonDropDown>("adxRibbonDropDownWebbaskets").SelectedItemIndex);
            Assert.Equal(2, host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets").SelectedItemIndex);
        }
    }

    [Fact]
    public void AWrongPasswordShowsTheLoadErrorAndLeavesTheDropDownsAsTheyWere()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            host.Click("adxRibbonButtonLogin", AddinHost.SaveSettings());
            var baskets = host.Control<ADXRibbonDropDown>("adxRibbonDropDownWebbaskets");
            baskets.SelectedItemIndex = 0;
            // Saves the settings with a wrong password, which makes the next login fail.
            host.Click("adxRibbonButtonSettings", AddinHost.SaveSettings("wrong"));

            string message = null;
            host.Click("adxRibbonButtonLogin", form =>
            {
                message = AddinHost.MessageText(form);
                form.DialogResult = DialogResult.OK;
            });

            Assert.StartsWith("The web baskets and file cabinets could not be loaded from DocuWare:", message);
            Assert.Contains("Logon failed: wrong user name, password or organization", message);
            // The 2 baskets and 3 cabinet entries are what the first login loaded, and the
            // selection 0 made before is kept.
            Assert.Equal(2, baskets.Items.Count);
            Assert.Equal(0, baskets.SelectedItemIndex);
            Assert.Equal(3, host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets").Items.Count);
        }
    }
}
