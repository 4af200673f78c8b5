/*
 * Clipboard leaf holding a single phrase string, which the constructor sets and which can be
 * changed afterwards.
 */
namespace DrabeTia.Core.Models.Clipboard
{
    public class PTPhraseClipboardModel
        : PTPhraseClipboardModelBase
    {
        public string Phrase { get; set; }

        public PTPhraseClipboardModel(string aPhrase)
        {
            Phrase = aPhrase;
        }
    }
}
