using System;

namespace JobsFinder.Utilities
{
    /// <summary>
    /// Where and how mail is sent. With UseGmail, Server, Port and EnableSSL are not used.
    /// </summary>
    [Serializable]
    public class SMTPSettings
    {
        #region Public Read-Write Properties

        /// <summary>
        /// Sender address
        /// </summary>
        public string From { get; set; }

        public bool UseGmail { get; set; }

        public string Server { get; set; }

        public int Port { get; set; }

        public bool EnableSSL { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        #endregion
        #region Constructors

        public SMTPSettings()
        {
            Port = 25;
        }

        #endregion
    }
}
