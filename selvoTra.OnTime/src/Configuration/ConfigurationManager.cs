/*
 * Keeps the application settings in memory and saves them as one JSON file in the machine-wide
 * application data folder. The constructor loads that file at once. The customer ID and license
 * code are encrypted into a single Secured string, while hot key, popup timeout and messages are
 * stored as plain text. LoadSettings and StoreSettings must stay in step, because each reverses
 * the other's mapping between AppSettings and StoredSettings. StoreDemoConfiguration fills in demo
 * values before saving.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;

using Newtonsoft.Json;
using ServiceStack.Text;
using ServiceStack;

using selvoTra.Data.Shared;
#endregion

#region Namespace...
namespace selvoTra.OnTime.Configuration {
#endregion

    public class ConfigurationManager {

        // ****************************************
        // Public Properties
        // ****************************************
        #region Public Properties

        public AppSettings Settings { get; set; }

        /// <summary>
        /// Returns true when the upper-cased CustomerID is "DEMO", so "demo" also counts. Because
        /// of "?? true", it is also true when Settings or CustomerID is null.
        /// </summary>
        public bool RunDemoMode { get => (Settings?.CustomerID?.ToUpper().Equals("DEMO") ?? true); }

        #endregion

        // ****************************************
        // **** Constructor
        // ****************************************
        #region Constructor
        public ConfigurationManager() {
            // LoadSettings assigns Settings on both its success and failure paths, so Settings is
            // set once construction finishes.
            LoadSettings();
        }
        #endregion

        // ****************************************
        // Public Methods
        // ****************************************

        #region Load/Store Settings
        // *******************************
        public bool LoadSettings() {
            try {
                // This is the same folder and file name that StoreSettings writes to.
                string filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "selvoTra.OnTime", "OnTime.config");
                StoredSettings loadSettings = JsonConvert.DeserializeObject<StoredSettings>(File.ReadAllText(filename));
                // Secured holds encrypted JSON, so it is decrypted first and then deserialized
                // into the customer ID and license code.
                SecuredSettings securedSettings = JsonConvert.DeserializeObject<SecuredSettings>(SecurityHelper.Decrypt(loadSettings.Secured));
                // "Messages = { Items = ... }" is a nested initializer, so it sets Items on the
                // Messages object that AppSettings already holds instead of creating a new one.
                Settings = new AppSettings { 
                    CustomerID = securedSettings.CustomerID
                    , LicenseCode = securedSettings.LicenseCode
                    , HotKeyChar = loadSettings.HotKeyChar
                    , PopupTimeout = loadSettings.PopupTimeout
                    , Messages = { Items = loadSettings.Messages }
                };


                // ** Succes
                return true;
            }
            catch (Exception) {
                // Any failure, such as a missing file, bad JSON or failed decryption, leaves these
                // defaults (3 and "T"), and no customer ID is assigned here. The false result
                // tells callers that nothing was read.
                Settings = new AppSettings { PopupTimeout = 3, HotKeyChar = "T" };
                return false;
            }
        }
        // *******************************
        public bool StoreSettings() {
            try {
                // ** Ensure Config directory
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "selvoTra.OnTime");
                // File.WriteAllText does not create missing folders, so the directory must exist
                // before the write.
                if (!Directory.Exists(path)) {
                    Directory.CreateDirectory(path);
                }



                // The plain fields are copied as they are, while the customer ID and license code
                // are serialized together and then encrypted into Secured.
                StoredSettings saveSettings = new StoredSettings {
                    Messages = Settings.Messages.Items
                    , HotKeyChar = Settings.HotKeyChar
                    , PopupTimeout = Settings.PopupTimeout
                    , Secured = SecurityHelper.Encrypt(
                        JsonConvert.SerializeObject(
                            new SecuredSettings { CustomerID = Settings.CustomerID, LicenseCode = Settings.LicenseCode }
                        )
                    )
                };
                
                // Overwrites any existing file with indented JSON.
                string filename = Path.Combine(path, "OnTime.config");
                File.WriteAllText(filename,
                    JsonConvert.SerializeObject(saveSettings, Formatting.Indented)
                );

                // ** Succes
                return true;
            }
            catch (Exception) {
                // On failure, such as no write access, Settings stays unchanged in memory and only
                // the file is left as it was.
                return false;
            }
        }
        // *******************************
        public bool StoreDemoConfiguration() {
            // Setting CustomerID to "DEMO" is what makes RunDemoMode return true.
            Settings.CustomerID = "DEMO";
            Settings.LicenseCode = string.Empty;

            // This fills in only missing or non-positive values, so an existing hot key and
            // timeout are kept.
            if (string.IsNullOrEmpty(Settings.HotKeyChar)) { Settings.HotKeyChar = "T"; }
            if (Settings.PopupTimeout <= 0) { Settings.PopupTimeout = 3; }
            // A sample message with placeholders is added only when no messages exist, so user
            // messages are never replaced.
            if (Settings.Messages.Items.Count == 0) {
                Settings.Messages.Items.Add(new MessageItem { ID = 1, DisplayName = "Virtuelles Wartezimmer", MessageText = "Sehr geehrte/r Patient/in, bitte finden Sie sich zwischen {ZEIT:15} und {ZEIT:25} in der Praxis xyz ein. Ihr Praxisteam", Priority = Communication.PriorityEnum.POCUserDefined_1 });
            }

            // The result is whatever StoreSettings reports.
            return StoreSettings();
        }
        #endregion
    } // class ConfigurationManager


    // ***********************************************************************************************
    #region Support Classes

    // ***************************************
    public class SecuredSettings {
        /// <summary>
        /// Only these two values go into the encrypted Secured string.
        /// </summary>
        public string CustomerID { get; set; }
        public string LicenseCode { get; set; }
    } // class SecuredSettings


    // ***************************************
    public class StoredSettings {
        /// <summary>
        /// Holds the encrypted JSON of a SecuredSettings instance.
        /// </summary>
        public string Secured { get; set; }

        public string HotKeyChar { get; set; }
        public int PopupTimeout { get; set; }
        public List<MessageItem> Messages { get; set; }

        /// <summary>
        /// Starting with an empty list means a new instance, or JSON without Messages, still yields
        /// a non-null list.
        /// </summary>
        public StoredSettings() {
            Messages = new List<MessageItem>();
        }
    } // class StoredSettings
    
    
    #endregion // class

} // namespace selvoTra.OnTime.Configuration
