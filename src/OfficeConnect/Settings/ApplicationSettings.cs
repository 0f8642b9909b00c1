/*
 * Typed access to the add-in's settings, backed by the application's user settings store. Most
 * properties read through GetSetting, which takes the stored value and then lets a value of the
 * same name under a current-user registry key override it, marking the result as from policy.
 * Writes go through SetSetting into the in-memory settings only, and nothing is persisted until
 * SaveLocalSettings is called. A few plain properties use the settings store directly and never
 * consult the registry.
 */
using Microsoft.Win32;
using OfficeConnect.Properties;
using System;
using System.Reflection;

namespace OfficeConnect.Settings
{
    public class ApplicationSettings
    {
        /// <summary>
        /// Opened under the current user, read-only; a value here takes precedence over the locally
        /// stored one.
        /// </summary>
        private const string REGISTRY_BASE_KEY = @"SOFTWARE\TelmeVio\OfficeConnect";

        /// <summary>
        /// Properties of this shape read through GetSetting and write through SetSetting, so a
        /// registry value still wins on the next read even after the local value is changed.
        /// </summary>
        public ApplicationSetting<string> DocuwareServer
        {
            get
            {
                return GetSetting("DocuwareServer", string.Empty);
            }
            set
            {
                SetSetting("DocuwareServer", value);
            }
        }

        public ApplicationSetting<string> DocuwareOrganization
        {
            get
            {
                return GetSetting("DocuwareOrganization", string.Empty);
            }
            set
            {
                SetSetting("DocuwareOrganization", value);
            }
        }

        public ApplicationSetting<bool> IsWinAuth
        {
            get
            {
                return GetSetting("IsWinAuth", true);
            }
            set
            {
                SetSetting("IsWinAuth", value);
            }
        }

        public ApplicationSetting<bool> AutoConnectOnStartup
        {
            get
            {
                return GetSetting("AutoConnectOnStartup", false);
            }
            set
            {
                SetSetting("AutoConnectOnStartup", value);
            }
        }

        /// <summary>
        /// Enum settings are stored locally as their name, e.g. PromptBehavior.Ask is saved as
        /// "Ask" and parsed back on read.
        /// </summary>
        public ApplicationSetting<PromptBehavior> AutoSaveDocument
        {
            get
            {
                return GetSetting("AutoSaveDocument", PromptBehavior.Ask);
            }
            set
            {
                SetSetting("AutoSaveDocument", value);
            }
        }


        public ApplicationSetting<bool> SaveCopyInMyDocuments
        {
            get
            {
                return GetSetting("SaveCopyInMyDocuments", true);
            }
            set
            {
                SetSetting("SaveCopyInMyDocuments", value);
            }
        }

        public ApplicationSetting<bool> ShowSaveAsDialog
        {
            get
            {
                return GetSetting("ShowSaveAsDialog", false);
            }
            set
            {
                SetSetting("ShowSaveAsDialog", value);
            }
        }

        public ApplicationSetting<PromptBehavior> CloseDocumentAfterStore
        {
            get
            {
                return GetSetting("CloseDocumentAfterStore", PromptBehavior.Ask);
            }
            set
            {
                SetSetting("CloseDocumentAfterStore", value);
            }
        }

        public ApplicationSetting<StoreFormat> DefaultStoreFormat
        {
            get
            {
                return GetSetting("DefaultStoreFormat", StoreFormat.Native);
            }
            set
            {
                SetSetting("DefaultStoreFormat", value);
            }
        }

        public ApplicationSetting<bool> HideAlternateStoreFormat
        {
            get
            {
                return GetSetting("HideAlternateStoreFormat", false);
            }
            set
            {
                SetSetting("HideAlternateStoreFormat", value);
            }
        }

        public ApplicationSetting<string> IndexFieldBookmarkMapping
        {
            get { return GetSetting("IndexFieldBookmarkMapping", string.Empty); }
            set { SetSetting("IndexFieldBookmarkMapping", value); }
        }

        public ApplicationSetting<string> LicenseKey
        {
            get { return GetSetting("LicenseKey", string.Empty); }

            set { SetSetting("LicenseKey", value); }
        }

        public ApplicationSetting<bool> HideRibbonInHome
        {
            get { return GetSetting<bool>("HideRibbonInHome", false); }
            set { SetSetting("HideRibbonInHome", value); }
        }

       /// <summary>
       /// The key comes from the accessor name: "get_DocuwareUser" or "set_DocuwareUser" minus its
       /// first four characters gives "DocuwareUser", so renaming the property changes the settings
       /// key it uses.
       /// </summary>
       public string DocuwareUser
        {
            get
            {
                return (string)Properties.Settings.Default[MethodBase.GetCurrentMethod().Name.Substring(4)];
            }
            set
            {
                Properties.Settings.Default[MethodBase.GetCurrentMethod().Name.Substring(4)] = value;
            }
        }

        public string DocuwarePassword
        {
            get
            {
                return (string)Properties.Settings.Default[MethodBase.GetCurrentMethod().Name.Substring(4)];
            }
            set
            {
                Properties.Settings.Default[MethodBase.GetCurrentMethod().Name.Substring(4)] = value;
            }
        }

               public Guid LastWebbasket
        {
            get
            {
                // Unboxing needs the stored setting to be typed Guid; any other type throws here.
                return (Guid)Properties.Settings.Default[MethodBase.GetCurrentMethod().Name.Substring(4)];
            }
            set
            {
                Properties.Settings.Default[MethodBase.GetCurrentMethod().Name.Substring(4)] = value;
            }
        }

        public Guid LastFileCabinet
        {
            get
            {
                return (Guid)Properties.Settings.Default[MethodBase.GetCurrentMethod().Name.Substring(4)];
            }
            set
            {
                Properties.Settings.Default[MethodBase.GetCurrentMethod().Name.Substring(4)] = value;
            }
        }

        /// <summary>
        /// Both the type conversion and the registry read happen here; the returned wrapper carries
        /// the effective value and whether the registry supplied it.
        /// </summary>
        private ApplicationSetting<T> GetSetting<T>(string name, T defaultValue)
        {
            T localValue;


            try
            {

                localValue = GetLocalSettingValue<T>(name);
            }
            catch
            {
                // A failed read restores the settings to their defaults and tries once more; if
                // the retry also throws, the exception leaves this method.
                Properties.Settings.Default.Reset();

                localValue = GetLocalSettingValue<T>(name);
            }

            AddinModule.Log.Debug(string.Format("LocalSetting {0}: {1}", name, localValue));


            // FromPolicy starts false and is only set once a registry value has been converted.
            ApplicationSetting<T> returnValue = new ApplicationSetting<T>();

            try
            {
                // OpenSubKey returns null when the key does not exist, which is handled below as
                // no override.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_BASE_KEY, false))
                {
                    // ist der Schlüssel auf dem PC vorhanden?
                    if (key != null)
                    {
                        object tmpValue = key.GetValue(name);
                        if (tmpValue != null)
                        {
                            AddinModule.Log.Debug("Get setting value from registry");
                            // Booleans are expected as integer values: 1 gives true, any other
                            // number false; a non-integer value throws and falls to the catch,
                            // keeping the local value.
                            if (typeof(T) == typeof(bool))
                            {
                                localValue = (T)(object)((int)tmpValue == 1);
                            }
                            else if (typeof(Enum).IsAssignableFrom(typeof(T)))
                            {
                                // Enum names are parsed case-sensitively, e.g. "Never" becomes
                                // PromptBehavior.Never; an unknown name throws and the local value
                                // is kept.
                                localValue = (T)Enum.Parse(typeof(T), (string)tmpValue);
                            }
                            else
                            {
                                localValue = (T)tmpValue;
                            }
                            // Set only after conversion succeeded, so a malformed registry value
                            // never flags the result as policy.
                            returnValue.FromPolicy = true;
                        }
                        else
                        {
                            AddinModule.Log.Debug("Value of key is null. " + REGISTRY_BASE_KEY);
                        }

                        key.Close();
                    }
                    else
                    {
                        AddinModule.Log.Debug("Registry Key not found. " + REGISTRY_BASE_KEY);
                    }
                }
                // Holds the registry value if one was read and converted, otherwise the local
                // value.
                returnValue.Value = localValue;
            }
            catch
            {
                // Registry-Einstellungen sind optional
                returnValue.Value = localValue;
            }
            AddinModule.Log.Debug(string.Format("SETTING {0} = {1}", name, returnValue.Value));

            return returnValue;
        }

        /// <summary>
        /// The settings indexer throws for an unknown name or the cast fails for a mismatched type;
        /// GetSetting catches either to trigger its reset-and-retry.
        /// </summary>
        private static T GetLocalSettingValue<T>(string name)
        {
            T localValue;
            if (typeof(Enum).IsAssignableFrom(typeof(T)))
            {
                localValue = (T)Enum.Parse(typeof(T), (string)Properties.Settings.Default[name]);
            }
            else
            {
                localValue = (T)Properties.Settings.Default[name];
            }

            return localValue;
        }

        /// <summary>
        /// Schreibt Settings direkt in die Anwendungseinstellungen
        /// </summary>

        private void SetSetting<T>(string name, ApplicationSetting<T> value)
        {

            // Enums are written as their name string so GetLocalSettingValue can parse them back.
            if (typeof(Enum).IsAssignableFrom(typeof(T)))
            {
                Properties.Settings.Default[name] = value.Value.ToString();
            }
            else
            {
                // Other types are stored as the raw object, so the setting's declared type must
                // match T for the cast on read.
                Properties.Settings.Default[name] = value.Value;
            }

        }

        /// <summary>
        /// Setters change only in-memory values; this call writes them to the user settings store.
        /// </summary>
        public void SaveLocalSettings()
        {
            Properties.Settings.Default.Save();
        }
    }
}
