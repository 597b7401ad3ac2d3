namespace NMonitor.Interfaces.Configs
{
    /// <summary>
    /// Merges the level flags and SMTP settings with the addresses and subject.
    /// </summary>
    public interface IConfigMailKit : IConfigBase, IConfigSmtp
    {
        /// <summary>
        /// От кого
        /// </summary>
        string EmailFrom { get; }
        /// <summary>
        /// Кому
        /// </summary>
        string EmailTo { get; }
        /// <summary>
        /// Тема сообщения
        /// </summary>
        string EmailSubject { get; }
    }
}
