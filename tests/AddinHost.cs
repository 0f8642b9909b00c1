using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeConnect;

/// <summary>
/// Starts the add-in as its host does, behind the licence check, from default settings; on
/// Dispose it puts back the user settings it changed.
/// </summary>
internal sealed class AddinHost : IDisposable
{
    private readonly UserSettingsFiles _settingsFiles = new UserSettingsFiles();

    public AddinHost(object application = null)
    {
        if (application != null)
        {
            Restart(application);
        }
        // After the module's start: under Mono its first save of new settings empties the string
        // ones (the add-in's reset fallback mends that at its first read).
        Settings.Reset();
    }

    public AddinModule Module { get; private set; }

    /// <summary>
    /// The add-in's own user settings (OfficeConnect.Properties.Settings.Default).
    /// </summary>
    public static ApplicationSettingsBase Settings => (ApplicationSettingsBase)typeof(AddinModule).Assembly
        .GetType("OfficeConnect.Properties.Settings").GetProperty("Default").GetValue(null);

    /// <summary>
    /// A new module in the Word host, as at Office's next start.
    /// </summary>
    public void Restart(object application)
    {
        Module = new AddinModule();
        Module.Connect(application, "Word", "16.0");
    }

    public T Control<T>(string name)
    {
        return (T)typeof(AddinModule).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Module);
    }

    /// <summary>
    /// Clicks the ribbon control; the forms it shows go to the handlers as in WithDialogs.
    /// </summary>
    public List<Form> Click(string name, params Action<Form>[] handlers)
    {
        return WithDialogs(() => Control<ADXRibbonCustomControl>(name).Click(), handlers);
    }

    /// <summary>
    /// Runs the action; each form it shows (dialogs and message boxes) goes, in order, to the
    /// next handler, or is cancelled when no handler is left. Returns the forms seen.
    /// </summary>
    public static List<Form> WithDialogs(Action action, params Action<Form>[] handlers)
    {
        var seen = new List<Form>();
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(form => form.Visible && !seen.Contains(form)).ToList())
                {
                    seen.Add(form);
                    var handler = seen.Count <= handlers.Length ? handlers[seen.Count - 1] : Answer(DialogResult.Cancel);
                    // Off the tick: Mono raises no tick while one runs, so a message box that the
                    // handler brings up would never be handled.
                    form.BeginInvoke(new Action(() => handler(form)));
                }
            };
            timer.Start();
            action();
        }
        return seen;
    }

    public static Action<Form> Answer(DialogResult result)
    {
        return form => form.DialogResult = result;
    }

    /// <summary>
    /// A handler that fills the settings dialog for the hosted DocuWare replacement and saves it.
    /// </summary>
    public static Action<Form> SaveSettings(string password = "secret")
    {
        return dialog =>
        {
            Find<TextBox>(dialog, "txtDocuwareServer").Text = HostedServerTests.ServerUrl;
            Find<TextBox>(dialog, "txtDocuwareOrganization").Text = "Demo";
            Find<CheckBox>(dialog, "checkWindowsAuthentication").Checked = false;
            Find<TextBox>(dialog, "txtUsername").Text = "user";
            Find<TextBox>(dialog, "txtPassword").Text = password;
            Find<Button>(dialog, "btnSave").PerformClick();
        };
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// The text of a message box (Mono keeps it in a field of its message box form).
    /// </summary>
    public static string MessageText(Form form)
    {
        return (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
    }

    public void Dispose()
    {
        Module?.Dispose();
        _settingsFiles.Dispose();
        Settings.Reload();
    }
}

/// <summary>
/// On Dispose, puts back every user.config under the local application data (where Mono keeps
/// user settings) and removes the folders made there since.
/// </summary>
internal sealed class UserSettingsFiles : IDisposable
{
    private static readonly string LocalData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
    private readonly string[] _folders = Directory.GetDirectories(LocalData);
    private readonly Dictionary<string, string> _files = Directory.GetFiles(LocalData, "user.config", SearchOption.AllDirectories).ToDictionary(file => file, File.ReadAllText);

    public void Dispose()
    {
        foreach (var file in Directory.GetFiles(LocalData, "user.config", SearchOption.AllDirectories))
        {
            if (_files.TryGetValue(file, out var text))
            {
                File.WriteAllText(file, text);
            }
            else
            {
                File.Delete(file);
            }
        }
        foreach (var folder in Directory.GetDirectories(LocalData).Except(_folders))
        {
            Directory.Delete(folder, true);
        }
    }
}

/// <summary>
/// Tests against the DocuWare server replacement, hosted here with a new data folder.
/// </summary>
public abstract class HostedServerTests : IDisposable
{
    public const string ServerUrl = "http://127.0.0.1:5081";
    protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "OfficeConnectTests" + Guid.NewGuid().ToString("N"));
    private readonly DocuwareServer.Server _server;

    protected HostedServerTests()
    {
        _server = new DocuwareServer.Server(ServerUrl + "/", DataFolder);
        _server.Start();
    }

    public virtual void Dispose()
    {
        _server.Dispose();
        Directory.Delete(DataFolder, true);
    }
}
