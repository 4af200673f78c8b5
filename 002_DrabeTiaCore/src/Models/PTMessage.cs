/*
 * Pairs a localized string with optional format arguments. A call with no arguments or an empty
 * array stores LocStringArgs as null, so readers need only check for null.
 */
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Models
{
    public class PTMessage
    {
        public LocString LocString { get; }

        public object[]? LocStringArgs { get; }

        public PTMessage(LocString aMessage, params object[]? varArgs)
        {
            LocString = aMessage;
            if (varArgs is null || varArgs.Length == 0)
                LocStringArgs = null;
            else
                LocStringArgs = varArgs;
        }
    }
}
