/*
 * Messenger message that subscribers receive when the preferred language changes; it carries only
 * its sender.
 */
using MvvmCross.Plugins.Messenger;

namespace QuasaDex.Resources.Core
{
    public class NMPreferredLanguageDidChangeMessage : MvxMessage
    {
        public NMPreferredLanguageDidChangeMessage(object sender)
            : base(sender)
        {
        }
    }
}
