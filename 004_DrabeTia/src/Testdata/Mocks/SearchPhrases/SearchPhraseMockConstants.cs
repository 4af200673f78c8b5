/*
 * Holds two fixed calendar dates as read-only fields, so tests use stable values.
 */
using System;

namespace DrabeTia.Testdata.Mocks.SearchPhrases
{
    internal static class SearchPhraseMockConstants
    {
        internal static readonly DateTime D_2022_12_01 = new(2022, 12, 1);

        internal static readonly DateTime D_2024_03_01 = new(2024, 3, 1);
    }
}
