/*
 * Only stores the mail configuration it is given; it has no other behaviour.
 */
using NMonitor.Interfaces.Configs;

namespace NMonitor.Implementations
{
    internal class MailKitAdapter
    {
        private readonly IConfigMailKit _cfg;

        internal MailKitAdapter(IConfigMailKit cfg)
        {
            _cfg = cfg;
        }
    }
}
