/*
 * Empty abstract base shared by single clipboard phrases and clipboard phrase groups.
 */
namespace DrabeTia.Core.Models.Clipboard
{
    public abstract class PTPhraseClipboardModelBase
    {
        protected PTPhraseClipboardModelBase()
        {
        }
    }
}
