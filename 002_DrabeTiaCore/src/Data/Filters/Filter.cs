/*
 * Base for filters that return a three-state verdict: false to exclude, true to include, null to
 * defer to the next filter. Each filter is a node in a FilterCollection's doubly linked list and
 * holds its owner and both neighbours. A change to any property raises PropertyChanged and then
 * tells the owning collection. Toggling IsEnabled or relinking a filter therefore makes the
 * collection announce a change.
 */
namespace DrabeTia.Core.Data.Filters;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

public abstract class Filter : IDisposable
{
    private bool _isEnabled = true;
    private FilterCollection _filterCollection;
    private Filter _previous;
    private Filter _next;

    public abstract bool? ShouldInclude(in object anObject);
    public event PropertyChangedEventHandler? PropertyChanged;

    internal FilterCollection? FilterCollection
    {
        get => _filterCollection;
        set => SetProperty(ref _filterCollection, value);
    }

    internal Filter? Previous
    {
        get => _previous;
        set => SetProperty(ref _previous, value);
    }

    internal Filter? Next
    {
        get => _next;
        set => SetProperty(ref _next, value);
    }

    public bool IsEnabled
    {
        get => _isEnabled;
        set => SetProperty(ref _isEnabled, value);
    }

    /// <summary>
    /// Does nothing when the filter belongs to no collection.
    /// </summary>
    public void RemoveSelf()
    {
        FilterCollection?.Remove(this);
    }

    /// <summary>
    /// Disposing only detaches the filter from its collection.
    /// </summary>
    public void Dispose()
    {
        RemoveSelf();
    }

    protected virtual bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string? propertyName = null)
    {
        if (!EqualityComparer<T>.Default.Equals(field, newValue))
        {
            field = newValue;
            NotifyPropertyChanged(propertyName);
            return true;
        }

        return false;
    }

    /// <summary>
    /// The owner is read after the event fires. When FilterCollection is being set to null, the
    /// owner is already gone, so the old collection is not notified.
    /// </summary>
    protected void NotifyPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        FilterCollection?.FilterChanged();
    }
}
