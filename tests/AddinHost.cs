using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeConnect;

/// <summary>
/// Starts the add-in as its host does, behind the licence check, from default settings; on
/// Dispose it shuts nothing down but puts back the user settings files and folders it changed.
/// </summary>
internal sealed class AddinHost : IDisposable
{
    private static readonly string LocalData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
    private readonly string[] _folders = Directory.GetDirectories(LocalData);
    private readonly Dictionary<string, string> _settingsFiles = Directory.GetFiles(LocalData, "user.config", SearchOption.AllDirectories).ToDictionary(file => file, File.ReadAllText);

    public AddinHost(object application = null, string hostName = "Word")
    {
        Settings.Reset();
        if (application != null)
        {
            Module = new AddinModule();
            Module.Connect(application, hostName, "16.0");
        }
    }

    public AddinModule Module { get; private set; }

    /// <summary>
    /// The add-in's own user settings (OfficeConnect.Properties.Settings.Default).
    /// </summary>
    public static ApplicationSettingsBase Settings => (ApplicationSettingsBase)typeof(AddinModule).Assembly
        .GetType("OfficeConnect.Properties.Settings").GetProperty("Default").GetValue(null);

    /// <summary>
    /// A new module in the same host, as at Office's next start.
    /// </summary>
    public AddinModule Restart(object application, string hostName = "Word")
    {
        Module = new AddinModule();
        Module.Connect(application, hostName, "16.0");
        return Module;
    }

    public T Control<T>(string name)
    {
        return (T)typeof(AddinModule).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Module);
    }

    /// <summary>
    /// Runs the action; each form it shows (dialogs and message boxes) goes, in order, to the
    /// next handler, or is closed when no handler is left. Returns the forms seen.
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
                    (seen.Count <= handlers.Length ? handlers[seen.Count - 1] : Answer(DialogResult.Cancel))(form);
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
    /// The text of a message box (Mono keeps it in a field of its message box form).
    /// </summary>
    public static string MessageText(Form form)
    {
        return (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
    }

    public void Dispose()
    {
        Module?.Dispose();
        foreach (var file in Directory.GetFiles(LocalData, "user.config", SearchOption.AllDirectories))
        {
            if (_settingsFiles.TryGetValue(file, out var text))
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
        Settings.Reload();
    }
}
