/*
 * Pairs a heading's level and title with the model list it maps to, plus a flag (false by default)
 * that marks it as a table; all values stay settable after construction.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.DocumentHandling.Common
{
    public class HeadingObject
    {
        public HeadingObject(int aHeadingLevel, string aTitle, PTListModelBase<IPTModelBase> aPTObject, bool aTable = false)
        {
            HeadingLevel = aHeadingLevel;
            Title        = aTitle;
            PTObject     = aPTObject;
            IsTable      = aTable;
        }

        public int HeadingLevel { get; set; }

        public string Title { get; set; }

        public bool IsTable { get; set; }

        public PTListModelBase<IPTModelBase> PTObject { get; set; }
    }
}
