/*
 * Container exposing its items as a PTObservableCollection, with property-change notification and
 * non-generic enumeration.
 */
using System.Collections;
using System.ComponentModel;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Interfaces;

public interface IPTContainer<T> : INotifyPropertyChanged, IEnumerable
{
    PTObservableCollection<T> Items { get; }
}
