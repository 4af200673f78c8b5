/*
 * Holds filters in a doubly linked list from Head to Tail and evaluates them in that order.
 * ShouldInclude asks each enabled filter in turn. The first false excludes the object, the first
 * true includes it and ends evaluation, and if every filter abstains the object is included. The
 * add and remove methods keep each filter's Previous, Next and FilterCollection links consistent.
 * Every structural change, and any property change a member filter reports, raises PropertyChanged
 * with an empty name, which signals that all properties changed.
 */
namespace DrabeTia.Core.Data.Filters;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Helpers;
using Localization;

public class FilterCollection : INotifyPropertyChanged, IEnumerable
{
    /// <summary>
    /// Head and Tail are both null when the collection is empty, and they are the same filter when
    /// it holds one.
    /// </summary>
    private Filter? _head;
    private Filter? _tail;

    public event PropertyChangedEventHandler? PropertyChanged;

    private Filter? Head
    {
        get => _head;
        set => SetProperty(ref _head, value);
    }

    private Filter? Tail
    {
        get => _tail;
        set => SetProperty(ref _tail, value);
    }

    public FilterCollection()
    {
    }

    public FilterCollection(params Filter[] someFilters) : this()
    {
        AddRange(someFilters);
    }

    public FilterCollection AddRange(params Filter[] someNewFilters)
    {
        foreach (Filter filter in someNewFilters)
        {
            Add(filter);
        }

        return this;
    }

    public FilterCollection Add(Filter aNewFilter)
    {
        // Detaching first means a filter that is already in this or another collection is moved
        // rather than linked twice.
        aNewFilter.RemoveSelf();

        // An empty collection has a null Tail, so the first filter becomes both Head and Tail with
        // no neighbours.
        if (Tail == null)
        {
            aNewFilter.FilterCollection = this;
            Head = aNewFilter;
            Tail = aNewFilter;
            NotifyPropertyChanged(string.Empty);
        }
        else
        {
            AddAfter(Tail, aNewFilter);
        }

        return this;
    }

    public FilterCollection AddAfter(Filter anExistingFilter, Filter aNewFilter)
    {
        // The new filter is detached before the check, so it stays detached if the check throws.
        // Passing one filter as both arguments detaches it and then fails the check.
        aNewFilter.RemoveSelf();

        // The anchor must already belong to this collection; otherwise an ArgumentException is
        // thrown.
        if (anExistingFilter.FilterCollection != this)
        {
            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        // This splices the new filter between the anchor and its successor. When the anchor is the
        // tail, there is no successor to relink and Tail moves instead.
        if (anExistingFilter.Next != null)
        {
            aNewFilter.Next = anExistingFilter.Next;
            anExistingFilter.Next.Previous = aNewFilter;
        }

        aNewFilter.FilterCollection = this;
        anExistingFilter.Next = aNewFilter;
        aNewFilter.Previous = anExistingFilter;
        if (Tail == anExistingFilter)
        {
            Tail = aNewFilter;
        }

        NotifyPropertyChanged(string.Empty);

        return this;
    }

    /// <summary>
    /// Mirrors AddAfter: it links the new filter in front of the anchor and moves Head when the
    /// anchor was first. For example, with A, B, calling AddBefore(B, C) gives A, C, B.
    /// </summary>
    public void AddBefore(Filter anExistingFilter, Filter aNewFilter)
    {
        aNewFilter.RemoveSelf();

        if (anExistingFilter.FilterCollection != this)
        {
            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        if (anExistingFilter.Previous != null)
        {
            aNewFilter.Previous = anExistingFilter.Previous;
            anExistingFilter.Previous.Next = aNewFilter;
        }

        aNewFilter.FilterCollection = this;
        anExistingFilter.Previous = aNewFilter;
        aNewFilter.Next = anExistingFilter;
        if (Head == anExistingFilter)
        {
            Head = aNewFilter;
        }

        NotifyPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Unlinks the filter by pointing its neighbours at each other. A missing Previous or Next
    /// means the filter was Head or Tail, so that end moves instead. For example, removing B from
    /// A, B, C sets A.Next to C and C.Previous to A.
    /// </summary>
    public void Remove(Filter aFilter)
    {
        if (aFilter.FilterCollection != this)
        {
            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        if (aFilter.Previous == null)
        {
            Head = aFilter.Next;
        }
        else
        {
            aFilter.Previous.Next = aFilter.Next;
        }

        if (aFilter.Next == null)
        {
            Tail = aFilter.Previous;
        }
        else
        {
            aFilter.Next.Previous = aFilter.Previous;
        }

        // The links are cleared while FilterCollection is still set, so those changes still notify
        // this collection. FilterCollection is cleared last.
        aFilter.Previous = null;
        aFilter.Next = null;
        aFilter.FilterCollection = null;

        NotifyPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Enumeration starts from the Head at the time of the call.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
        return new Enumerator(Head);
    }

    /// <summary>
    /// Disabled filters are skipped. An empty collection includes everything. Example: with an
    /// ExcludeShallDemandsFilter followed by an ExcludeNotTypeFilter&lt;PTDemandViewModel&gt;, a
    /// non-mandatory demand gets null from both and is included, while a mandatory demand is
    /// rejected by the first filter.
    /// </summary>
    public bool ShouldInclude(in object anObject)
    {
        foreach (Filter filter in this)
        {
            if (filter.IsEnabled)
            {
                bool? include = filter.ShouldInclude(anObject);
                if (include.HasValue)
                {
                    if (!include.Value)
                    {
                        return false;
                    }

                    // A true verdict ends the loop at once, so later filters cannot exclude the
                    // object.
                    break;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Member filters call this when one of their properties changes, so for example a toggle of
    /// IsEnabled surfaces as a change of the whole collection.
    /// </summary>
    internal void FilterChanged()
    {
        NotifyPropertyChanged(string.Empty);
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

    protected void NotifyPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Forward-only cursor over the linked filters; Current returns null before the first MoveNext
    /// and after the end.
    /// </summary>
    public class Enumerator : IEnumerator<Filter>
    {
        private Filter? _current = null;
        private Filter? _next;

        public Filter Current => _current!;

        object IEnumerator.Current => Current;

        internal Enumerator(Filter? aFilter)
        {
            _next = aFilter;
        }

        public void Dispose()
        {
            _current = null;
        }

        public bool MoveNext()
        {
            // The successor is captured when a filter is yielded, so removing the current filter
            // during a loop does not end the walk.
            _current = _next;
            _next = _next?.Next;

            return _current != null;
        }

        /// <summary>
        /// Reset finds the head through the current filter's collection. It restarts the walk only
        /// while Current is a filter still in a collection; otherwise the next MoveNext returns
        /// false.
        /// </summary>
        public void Reset()
        {
            _next = _current?.FilterCollection?.Head;
            _current = null;
        }
    }
}
