namespace NMonitor.Interfaces.Configs
{
    /// <summary>
    /// Connection settings for the SMTP server. SmtpPort is an int and nothing here checks its
    /// range.
    /// </summary>
    public interface IConfigSmtp
    {
        /// <summary>
        /// Smtp Host
        /// </summary>
        string SmtpHost { get; }
        /// <summary>
        /// Smtp Port
        /// </summary>
        int SmtpPort { get; }
        /// <summary>
        /// Smtp User Name
        /// </summary>
        string SmtpUsername { get; }
        /// <summary>
        /// Smtp Password
        /// </summary>
        string SmtpPassword { get; }
    }
}
