/*
 * Turns a PTRFQResponseListModel into one child view model per responding company and keeps the
 * two in step. Setting ResponseList, including from the constructor, rebuilds Items. Items
 * collection events attach and detach a PropertyChanged handler on each child, and through that
 * handler a child's IsEvaluationDone change is re-raised as DCN_IsEvaluationDone.
 * DeleteRespondingCompany removes a company from the model list and from Items together.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

public abstract class PTRFQResponseListViewModel<TSingleCompanyResponses, TResponse, TProxy> : PTContainerViewModel 
    where TSingleCompanyResponses : PTRFQSingleCompanyResponseListViewModel<TResponse, TProxy>, new()
    where TResponse                : PTRFQResponseViewModel, new() 
    where TProxy                   : ViewModels.Proxies.PTRFQResponseRevisionProxy, new()
{
    #region Data-Changed Notifiers
    /// <summary>
    /// Carries no value of its own; it exists as a property name to notify when any child's
    /// evaluation state changes.
    /// </summary>
    public DataChangedNotifier
        DCN_IsEvaluationDone => DataChangedNotifier.NoValue; 
    #endregion // Data-Changed Notifiers
    
    #region Constructor
    public PTRFQResponseListViewModel(PTRFQResponseListModel aResponseList) : base(null)
    {
        ResponseList = aResponseList;
    }
    #endregion // Constructor

    #region Properties
    public PTRFQResponseListModel ResponseList
    {
        get => _responseList;
        set
        {
            // SetProperty returns false for the same list, so reassigning it does not rebuild.
            if (SetProperty(ref _responseList, value))
            {
                RebuildItems();
            }
        }
    }
    #endregion // Properties

    #region Public Methods
    public override IPTModelBase GetDataModel() => ResponseList;

    public override IList<IPTModelBase> GetListData() =>
        ResponseList.ListData.CastList<PTRFQSingleCompanyResponseListModel, IPTModelBase>();

    public PTRFQSingleCompanyResponseListViewModel<TResponse, TProxy> GetSingleCompanyResponseList(int aCompanyId)
    {
        foreach (PTViewModelBase item in Items)
        {
            // A linear scan that returns the first child whose CompanyId matches; with companies 4
            // and 7 loaded, asking for 5 returns null.
            if (item is PTRFQSingleCompanyResponseListViewModel<TResponse, TProxy> responseListViewModel && responseListViewModel.CompanyId == aCompanyId)
                return responseListViewModel;
        }

        return null;
    }

    public void RebuildItems()
    {
        foreach (var vm in Items)
        {
            vm.PropertyChanged -= OnResponsePropertyChanged;
        }

        // Removing one child at a time raises a Remove event for each one, a case
        // OnItemsCollectionChanged handles; detaching a handler that was already removed above has
        // no effect.
        while (Items.Count > 0)
            Items.RemoveAt(0);

        if (_responseList != null)
        {
            foreach (var response in _responseList.ListData)
            {
                // Each Add raises a collection event whose handler subscribes to the new child.
                Items.Add(new TSingleCompanyResponses() { CompanyResponseList = response });
            }
        }

        NotifyPropertyChanged(string.Empty);
    }
    
    public void DeleteRespondingCompany(int aRespondingCompanyID)
    {
        var responseListVm = GetSingleCompanyResponseList(aRespondingCompanyID);
        if (responseListVm != null)
        {
            // Removing both the model entry and the child view model keeps the list model and
            // Items holding the same companies; an unknown ID changes nothing.
            ResponseList.ListData.Remove(responseListVm.CompanyResponseList);
            Items.Remove(responseListVm);
        }
    }

    protected override void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
    {
        base.OnItemsCollectionChanged(aSender, anEvent);
        
        // Only Add and Remove are handled; other actions, such as Replace or Reset, neither attach
        // nor detach handlers.
        switch (anEvent.Action)
        {
            case NotifyCollectionChangedAction.Add:
                foreach (var newItem in anEvent.NewItems)
                {
                    ((PTViewModelBase)newItem).PropertyChanged += OnResponsePropertyChanged;
                }
                break;
            case NotifyCollectionChangedAction.Remove:
                foreach (var oldItem in anEvent.OldItems)
                {
                    ((PTViewModelBase)oldItem).PropertyChanged -= OnResponsePropertyChanged;
                }
                break;
        }
    }
    #endregion // Public Methods

    #region Private Methods

    private void OnResponsePropertyChanged(object aSender, PropertyChangedEventArgs someEventArgs)
    {
        if (someEventArgs.PropertyName == nameof(PTRFQResponseViewModel.IsEvaluationDone))
        {
            NotifyPropertyChanged(nameof(DCN_IsEvaluationDone));
        }
    }
    #endregion

    #region Fields
    private PTRFQResponseListModel _responseList;
    #endregion // Fields
}
