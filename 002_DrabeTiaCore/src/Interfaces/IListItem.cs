namespace DrabeTia.Core.Interfaces;

/// <summary>
/// Marker interface for models that want to know when they are selected inside lists (Which also includes Combo box).
/// Normally used for lists that only have one item available at the time (like a combobox)
/// Suggested attribute for containing container instance to have
/// <![CDATA[ [JsonIgnore] ]]
/// </summary>
internal interface IListItem
{
    /// <summary>
    /// These flags are set by the list or combo box that hosts the item.
    /// </summary>
    bool IsListItemSelected { get; set; }
    bool HasKeyboardFocus { get; set; }
}
