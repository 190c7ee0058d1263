/*
 * Provides small client helpers: extension methods that turn a hex string into a Color and colour
 * a TextBox for failed or reset input, plus version lookups read from loaded assemblies. The
 * static constructor sets up the logger first, so AsColor can log a parse failure the first time
 * it is called. Both version methods read the assembly version of a known type. For the client,
 * that type is MainForm.
 */
using log4net.Config;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    public static class ClientHelper
    {
        #region ::  C'Tor  ::

        /// <summary>
        /// Runs once before first use. It creates the logger and then loads the log4net settings
        /// from the application configuration.
        /// </summary>
        static ClientHelper()
        {
            //logger initialisieren
            _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            XmlConfigurator.Configure();
        }

        #endregion

        #region ::  Fields  ::

        private static readonly log4net.ILog _logger;

        #endregion

        #region ::  Methods  ::

        /// <summary>
        /// Accepts the colour with or without a leading "#". For example, "FF0000" becomes
        /// "#FF0000" before ColorTranslator.FromHtml parses it.
        /// </summary>
        public static Color AsColor(this string colorString)
        {
            // This default is returned when parsing fails. A null string also ends here, because
            // StartsWith throws inside the try.
            var returnvalue = SystemColors.Control;
            try
            {
                if (colorString.StartsWith("#"))
                {
                    returnvalue = ColorTranslator.FromHtml(colorString);
                }
                else
                {
                    returnvalue = ColorTranslator.FromHtml("#" + colorString);
                }
            }
            catch (Exception ex)
            {
                _logger?.Error("AsColor-Extension > Der Code " + colorString + " ist kein gültiges Format! " + ex.StackTrace);
            }
            return returnvalue;
        }

        public static string GetClientVersion()
        {
            return typeof(MainForm).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// The keys are fixed display names. Each value is the version of the assembly that defines
        /// the named type, so this method loads all four of those assemblies.
        /// </summary>
        public static Dictionary<string, string> GetClientVersions()
        {
            return new Dictionary<string, string>
            {
                { "selvoTra.OnCall-Client", typeof(MainForm).Assembly.GetName().Version.ToString()},
                { "selvoTra.Shared", typeof(Shared.TransferObjects.ClientData).Assembly.GetName().Version.ToString()},
                { "selvoTra.Data.Shared", typeof(Data.Shared.DataServiceMessage).Assembly.GetName().Version.ToString()},
                { "selvoTra.Adapter.Communication", typeof(Adapter.Communication.SIPCommunicationChannel).Assembly.GetName().Version.ToString()}
            };
        }

        public static void MarkAsFailed(this TextBox textbox)
        {
            textbox.BackColor = Color.BurlyWood;
            textbox.ForeColor = SystemColors.ControlText;
        }

        public static void MarkReset(this TextBox textbox)
        {
            // Restores the same background as the AsColor fallback, which undoes MarkAsFailed.
            textbox.BackColor = SystemColors.Control;
            textbox.ForeColor = SystemColors.ControlText;
        }

        #endregion
    }
}
