/*
 * Initialized with the root; formats a hyperlink, taking an optional localized string that
 * defaults to null.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Helpers;

public interface IRichTextHelper
{
    void Init(IRoot aRoot);
    string FormatHyperlink(Uri aUri, LocString? aLocString = null);
}
