using ComponentFactory.Krypton.Toolkit;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace JobsFinder.Updater
{
    /// <summary>
    /// Checks the download server for a newer version of the program and, when the user accepts,
    /// downloads its setup and starts it. The server publishes the latest version number in
    /// version.txt, beside the setup file.
    /// </summary>
    internal static class Updater
    {
        #region Fields

        private const string VersionFileName = "version.txt";
        private static Version newVersion;
        #endregion

        #region Public Read-Write Properties

        /// <summary>The download server's address (with or without a trailing '/').</summary>
        public static string ServerName { get; set; }
        /// <summary>The setup file's name on the download server.</summary>
        public static string SetupFileName { get; set; }
        /// <summary>The program's folder; the setup is downloaded into its Update subfolder.</summary>
        public static string ApplicationPath { get; set; }
        /// <summary>The user's answer to ShowUpdateInfo: install the new version.</summary>
        public static bool UserAccept { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the version the server publishes and returns whether it is newer than the
        /// running program's. Server and file errors reach the caller.
        /// </summary>
        public static bool CheckForUpdate()
        {
            using (WebClient client = new WebClient())
            {
                newVersion = new Version(client.DownloadString(ServerFile(VersionFileName)).Trim());
            }
            return newVersion > typeof(Updater).Assembly.GetName().Version;
        }

        /// <summary>
        /// Shows the new version and, when askUser, asks whether to install it; UserAccept holds
        /// the answer (true without asking).
        /// </summary>
        public static void ShowUpdateInfo(bool askUser)
        {
            UserAccept = !askUser
                || KryptonMessageBox.Show(string.Format("Version {0} is available. Install it now?", newVersion),
                    Globals.ResourceManager.GetString("grpAutomaticUpdates_Text"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Downloads the setup into ApplicationPath\Update and starts it.
        /// </summary>
        public static void UpdateVersion()
        {
            string updateFolder = Path.Combine(ApplicationPath, "Update");
            string setupPath = Path.Combine(updateFolder, SetupFileName);
            Directory.CreateDirectory(updateFolder);
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(ServerFile(SetupFileName), setupPath);
            }
            Process.Start(setupPath);
        }
        #endregion

        #region Private Methods

        private static string ServerFile(string fileName)
        {
            return ServerName.TrimEnd('/') + "/" + fileName;
        }
        #endregion
    }
}
