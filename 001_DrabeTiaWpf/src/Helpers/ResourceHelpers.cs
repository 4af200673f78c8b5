using System;
using System.Windows;

namespace DrabeTia.Wpf.Helpers
{
    public static class ResourceHelpers
    {
        /// <summary>
        /// Merged dictionaries are searched recursively, in order, only when the direct lookup
        /// throws. The first non-null result wins; otherwise the result is null.
        /// </summary>
        public static object? FindNestedResource(this ResourceDictionary collection, string name)
        {
            try
            {
                return collection[name];
            }
            catch (Exception)
            {
                // Look in each of the collection's merged dictionaries and then let any exceptions fall through to the caller
                foreach (ResourceDictionary mergedDictionary in collection.MergedDictionaries)
                {
                    object? mergedResource = FindNestedResource(mergedDictionary, name);
                    if (mergedResource is not null)
                    {
                        return mergedResource;
                    }
                }
            }

            return null;
        }
    }
}
