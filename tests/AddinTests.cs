/*
 * Checks the add-in module's start, Help button, ribbon layout and Office registration inside an
 * AddinHost around a Word application. The first two tests share AboutDialogShowsLicence, which
 * runs an action through AddinHost.WithDialogs, reads from the one form shown whether its licence
 * label is visible, and closes that form. Settings written before RaiseRibbonBeforeCreate decide
 * the ribbon, and the registry test undoes its HKLM keys in a finally block.
 */
using System;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Win32;
using OfficeConnect;
using OfficeConnect.Settings;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

public class AddinTests
{
    /// <summary>
    /// Runs the action, which must show the About dialog alone; tells whether it showed the licence view.
    /// </summary>
    private static bool AboutDialogShowsLicence(Action action)
    {
        // Set inside the dialog handler, which runs while the action is showing the form.
        var licenceShown = false;
        var dialogs = AddinHost.WithDialogs(action, form =>
        {
            // The label is read before Close, since closing ends the dialog and lets the action
            // return.
            licenceShown = form.Controls["labelLicense"].Visible;
            form.Close();
        });
        // Assert.Single fails on zero or several forms, so the helper also proves that the About
        // dialog was the only form shown.
        Assert.IsType<AboutDialog>(Assert.Single(dialogs));
        return licenceShown;
    }

    [Fact]
    public void AnUnlicensedStartShowsTheLicenceAndDisablesStoringLoginAndSettings()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            Assert.True(AboutDialogShowsLicence(host.Module.RaiseAddinInitialize));
            foreach (var name in new[] { "adxRibbonDropDownWebbaskets", "adxRibbonDropDownFileCabinets", "adxRibbonButtonArchive", "adxRibbonButtonLogin", "adxRibbonButtonSettings", "adxRibbonHomeButtonStore" })
            {
                // The control name is the failure message, so a failing run names the control that
                // stayed enabled.
                Assert.False(host.Control<ADXRibbonCustomControl>(name).Enabled, name);
            }
            Assert.True(host.Control<ADXRibbonButton>("adxRibbonButtonHelp").Enabled);
        }
    }

    [Fact]
    public void HelpShowsTheAboutDialogWithoutTheLicenceView()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            Assert.False(AboutDialogShowsLicence(() => host.Control<ADXRibbonButton>("adxRibbonButtonHelp").Click()));
        }
    }

    [Fact]
    public void TheRibbonFollowsTheStoreFormatSettings()
    {
        using (var host = new AddinHost(new Word.Application("new.docx")))
        {
            // The instance is dropped at once, so its setters must write the values through for
            // the ribbon creation below to see them.
            new ApplicationSettings { DefaultStoreFormat = StoreFormat.Pdf, HideAlternateStoreFormat = true, HideRibbonInHome = true };

            host.Module.RaiseRibbonBeforeCreate("Microsoft.Word.Document");

            var store = host.Control<ADXRibbonSplitButton>("adxRibbonButtonArchive");
            var alternate = host.Control<ADXRibbonButton>("adxRibbonButtonArchiveAlt");
            // Tag2 holds the format name: with Pdf as the default, the main button stores PDF and
            // the alternate one stores Native.
            Assert.Equal("Pdf", store.Tag2);
            Assert.Equal("Native", alternate.Tag2);
            Assert.NotEqual(store.Caption, alternate.Caption);
            Assert.Equal(store.Caption, host.Control<ADXRibbonSplitButton>("adxRibbonHomeButtonStore").Caption);
            // HideAlternateStoreFormat disables both alternate buttons, and HideRibbonInHome hides
            // the whole Home group.
            Assert.False(alternate.Enabled);
            Assert.False(host.Control<ADXRibbonButton>("adxRibbonHomeButtonArchiveAlt").Enabled);
            Assert.False(host.Control<ADXRibbonGroup>("adxRibbonGroupHome").Visible);
        }
    }

    [Fact]
    public void RegisteringWritesTheOfficeAddinKeysAndUnregisteringRemovesThem()
    {
        const string WordKey = @"Software\Microsoft\Office\Word\Addins\OfficeConnect.AddinModule";
        // Recorded so that the finally block deletes Software\Microsoft only when this test
        // created it.
        var hadMicrosoftKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft") != null;
        using (new AddinHost())
        {
            try
            {
                AddinModule.AddinRegister(typeof(AddinModule));
                // LoadBehavior 3 is Office's value for loading an add-in at start-up; ?. turns a
                // missing key into a failed assertion instead of a NullReferenceException.
                Assert.Equal(3, Registry.LocalMachine.OpenSubKey(WordKey)?.GetValue("LoadBehavior"));

                AddinModule.AddinUnregister(typeof(AddinModule));
                Assert.Null(Registry.LocalMachine.OpenSubKey(WordKey));
                Assert.Null(Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Office\Visio\Addins\OfficeConnect.AddinModule"));
            }
            finally
            {
                // After a successful run this unregisters a second time, so AddinUnregister must
                // accept keys that are already gone; after a failed assertion it removes whatever
                // was written.
                AddinModule.AddinUnregister(typeof(AddinModule));
                if (!hadMicrosoftKey)
                {
                    Registry.LocalMachine.DeleteSubKeyTree(@"Software\Microsoft", false);
                }
            }
        }
    }
}
