using System.Collections.Generic;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Represents a textual string that belongs to a collection of strings that need
    /// custom formatting. The <see cref="Prefix"/> is resolved and prefixed to every value,
    /// and the <see cref="Suffix"/> is resolved and suffixed to every value excluding
    /// the last if and only if <see cref="SkipLastSuffix"/> is true.
    /// </summary>
    public class LocStringListObject
    {
        /// <summary>
        /// An optional prefix that will be resolved and prefixed to every element in the <see cref="VarArgs"/>.
        /// </summary>
        public LocString Prefix { get; set; }

        /// <summary>
        /// Controls whether the <see cref="Suffix"/> will be suffixed to the last value in the <see cref="VarArgs"/>.
        /// </summary>
        public bool SkipLastSuffix { get; set; }

        /// <summary>
        /// An optional suffix that will be resolved and suffixed to every element in the <see cref="VarArgs"/>
        /// except for the last if <see cref="SkipLastSuffix"/> is true.
        /// </summary>
        public LocString Suffix { get; set; }

        /// <summary>
        /// A collection of values to be used.
        /// </summary>
        public List<object> VarArgs { get; set; }

        /// <summary>
        /// Resolves Prefix and Suffix with Root.Instance in its current language, then appends
        /// prefix, item and suffix for each entry. Example: with Prefix "• ", Suffix ", " and
        /// SkipLastSuffix true, items A and B give "• A, • B". With SkipLastSuffix false they give
        /// "• A, • B, ".
        /// </summary>
        public override string ToString()
        {
            string localizedListOfStrings = string.Empty;
            // Prefix and suffix are resolved once, before the loop, not once per item.
            string resolvedPrefix = (Prefix == null) ? null : Root.Instance.LanguageManager.Resolve(Prefix);
            string resolvedSuffix = (Suffix == null) ? null : Root.Instance.LanguageManager.Resolve(Suffix);

            // VarArgs must be assigned because a null list throws here. An empty list yields an
            // empty string.
            for(int i = 0; i < VarArgs.Count; i++)
            {
                if (!string.IsNullOrEmpty(resolvedPrefix))
                {
                    localizedListOfStrings += resolvedPrefix;
                }

                // LocString items are translated. Any other item uses its own ToString, and a null
                // item adds nothing.
                if (VarArgs[i] is LocString locString)
                {
                    localizedListOfStrings += Root.Instance.LanguageManager.Resolve(locString);
                }
                else
                {
                    localizedListOfStrings += VarArgs[i]?.ToString();
                }

                // A suffix that is null or resolves to empty adds nothing, including on the last
                // item.
                if (!string.IsNullOrEmpty(resolvedSuffix))
                {
                    if (i == VarArgs.Count - 1)
                    {
                        if (!SkipLastSuffix)
                        {
                            localizedListOfStrings += resolvedSuffix;
                        }
                    }
                    else
                    {
                        localizedListOfStrings += resolvedSuffix;
                    }
                }
            }

            return localizedListOfStrings;
        }
    }
}
