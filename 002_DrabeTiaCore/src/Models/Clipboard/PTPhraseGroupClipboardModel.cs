/*
 * Clipboard group node with a title and child items typed by the shared base, so groups can hold
 * single phrases and other groups as a tree.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.Models.Clipboard
{
    public class PTPhraseGroupClipboardModel
        : PTPhraseClipboardModelBase
    {
        public string Title { get; set; }

        public List<PTPhraseClipboardModelBase> Items { get; set; }

        public PTPhraseGroupClipboardModel(string aTitle, List<PTPhraseClipboardModelBase> someItems)
        {
            Title = aTitle;
            // Keeps the caller's list reference, so later changes to that list show through Items;
            // null is accepted as given.
            Items = someItems;
        }
    }
}
