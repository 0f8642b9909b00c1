// Stand-in for AddinExpress.MSO (Add-in Express), the framework through which Office hosts the add-in:
// the module a host connects to and raises events on, and its registration in the (Mono-emulated) registry.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);

    public delegate void ADXRibbonBeforeCreate_EventHandler(object sender, string ribbonId);

    [Flags]
    public enum ADXOfficeHostApp
    {
        ohaExcel = 1,
        ohaWord = 2,
        ohaPowerPoint = 4,
        ohaVisio = 8,
        ohaPublisher = 16,
        ohaInfoPath = 32
    }

    public class ADXAddinModule : Component
    {
        public ADXAddinModule()
        {
            CurrentInstance = this;
        }

        public static ADXAddinModule CurrentInstance { get; private set; }

        public object HostApplication { get; private set; }

        public string HostName { get; private set; }

        public string HostVersion { get; private set; }

        /// <summary>
        /// Parsed from the string given to Connect, so it throws until Connect has run or when the
        /// version's first part is not a number; Add-in Express takes it from the host itself.
        /// </summary>
        public int HostMajorVersion => int.Parse(HostVersion.Split('.')[0]);

        public bool RegisterForAllUsers { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public event ADXEvents_EventHandler AddinInitialize;

        public event ADXEvents_EventHandler AddinBeginShutdown;

        public event ADXRibbonBeforeCreate_EventHandler OnRibbonBeforeCreate;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public virtual void UninstallControls()
        {
        }

        // ClickOnce update: nothing here to update.
        public void CheckForUpdates()
        {
        }

        /// <summary>
        /// Stands in for the host connecting: Add-in Express sets these host values itself when
        /// Office loads the add-in, whereas here they stay null until Connect is called.
        /// </summary>
        public void Connect(object hostApplication, string hostName, string hostVersion)
        {
            HostApplication = hostApplication;
            HostName = hostName;
            HostVersion = hostVersion;
        }

        public void RaiseAddinInitialize()
        {
            AddinInitialize?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseRibbonBeforeCreate(string ribbonId)
        {
            OnRibbonBeforeCreate?.Invoke(this, ribbonId);
        }

        public void RaiseAddinBeginShutdown()
        {
            AddinBeginShutdown?.Invoke(this, EventArgs.Empty);
        }

        public static void ADXRegister(Type type)
        {
            ForEachAddinKey(type, (root, keyName) =>
            {
                using (var key = root.CreateSubKey(keyName))
                {
                    key.SetValue("FriendlyName", type.FullName);
                    key.SetValue("LoadBehavior", 3, RegistryValueKind.DWord);
                }
            });
        }

        public static void ADXUnregister(Type type)
        {
            ForEachAddinKey(type, (root, keyName) => root.DeleteSubKeyTree(keyName, false));
        }

        // The Office add-in key of the type's ProgId for each supported application, in the module's registry root.
        private static void ForEachAddinKey(Type type, Action<RegistryKey, string> action)
        {
            var progId = ((ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute))).Value;
            using (var module = (ADXAddinModule)Activator.CreateInstance(type))
            {
                var root = module.RegisterForAllUsers ? Registry.LocalMachine : Registry.CurrentUser;
                foreach (ADXOfficeHostApp application in Enum.GetValues(typeof(ADXOfficeHostApp)))
                {
                    if (module.SupportedApps.HasFlag(application))
                    {
                        action(root, $@"Software\Microsoft\Office\{application.ToString().Substring(3)}\Addins\{progId}");
                    }
                }
            }
        }
    }
}
