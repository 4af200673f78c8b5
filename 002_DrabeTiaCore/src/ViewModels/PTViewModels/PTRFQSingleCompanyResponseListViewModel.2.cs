/*
 * Presents one company's RFQ responses as child view models kept newest first, so Items[0] is the
 * latest revision and the summary properties read from it. Setting CompanyResponseList rebuilds
 * Items and the flat ResponseRevisions proxy list from the model. AddChildNode instead puts a new
 * response at the front of both the model list and Items, and adds proxies for the revision
 * numbers it passes. Item add and remove events attach and detach OnResponsePropertyChanged, which
 * re-raises the latest response's changes as this object's own.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.Proxies;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public abstract class PTRFQSingleCompanyResponseListViewModel<TResponse, TProxy> : PTContainerViewModel
        where TResponse : PTRFQResponseViewModel, new() where TProxy : PTRFQResponseRevisionProxy, new()
    {
        /// <summary>
        /// These values fall back to -1, or null for the date and attachments, when there is no
        /// list or no revision yet, so bindings need not handle a missing latest revision.
        /// </summary>
        public int CompanyId => _companyResponseList?.CompanyId ?? -1;

        public int RevisionNumber => LatestRevision?.RevisionNumber ?? -1;

        public DateTime? CreatedOn => LatestRevision?.CreatedOn;

        public string FileAttachment => LatestRevision?.FileAttachments;
        public int ComplianceIndex => LatestRevision?.ComplianceIndex ?? -1;

        public int SupplierBidCompliance => LatestRevision?.SupplierBidComplianceIndex ?? -1;

        public bool IsApplicable
        {
            get => LatestRevision?.IsApplicable == true;

            set
            {
                // Without a latest revision the value is dropped, and setting an unchanged value
                // raises no notification.
                if (LatestRevision is not { } response) return;

                if (response.IsApplicable == value) return;

                response.IsApplicable = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsEvaluationDone
        {
            get => LatestRevision != null && LatestRevision.IsEvaluationDone;

            set
            {
                if (LatestRevision != null)
                {
                    LatestRevision.IsEvaluationDone = value;
                }
            }
        }

        /// <summary>
        /// Relies on the newest-first order that RebuildCompanyResponseList and AddChildNode keep;
        /// returns null on an empty list.
        /// </summary>
        public virtual TResponse LatestRevision => Items.Count == 0 ? null : (TResponse)Items[0];

        public PTRFQSingleCompanyResponseListModel CompanyResponseList
        {
            get => _companyResponseList;

            set
            {
                // Assigning the same instance again is ignored, so its child view models are not
                // torn down and rebuilt. The empty property name then tells bindings that every
                // property may have changed, since all the LatestRevision-based values now come
                // from new children.
                if (ReferenceEquals(_companyResponseList, value)) return;

                SetProperty(ref _companyResponseList, value);
                RebuildCompanyResponseList();
                NotifyPropertyChanged(string.Empty);
            }
        }

        public PTObservableCollection<TProxy> ResponseRevisions { get; } = new PTObservableCollection<TProxy>();

        private PTRFQSingleCompanyResponseListModel _companyResponseList;

        public PTRFQSingleCompanyResponseListViewModel() : base()
        {
            // Changes to the proxy list go to the shared child-changed helper, with this view
            // model as the owner.
            ResponseRevisions.CollectionChanged += (_, anEvent) =>
            {
                ViewModelHelpers.OnChildrenChangedHandler(this, _, anEvent);
            };
        }

        public override IPTModelBase GetDataModel() => CompanyResponseList;

        public override IList<IPTModelBase> GetListData() => CompanyResponseList.ListData.CastList<PTRFQResponseModel, IPTModelBase>();

        public override void AddChildNode(PTViewModelBase aChildNode)
        {
            if (aChildNode is not TResponse)
            {
                throw AssertHelpers.CreateException<ArgumentException>(
                    this, LocStrings.Exception_InvalidArgument, aChildNode);
            }

            if (GetListData() is not { } listData)
            {
                throw AssertHelpers.CreateException<NullReferenceException>(
                    this, LocStrings.Exception_NullReference);
            }

            aChildNode.PropertyChanged += OnResponsePropertyChanged;

            // Read before the insert, because once the child is at Items[0] LatestRevision returns
            // it. With an empty list, -1 makes the proxies start at revision 0. Example: latest
            // revision 2 and a new child at revision 4 add proxies 3 and 4.
            var olderRevisionNumber = LatestRevision?.RevisionNumber ?? -1;
            // The model list and Items both take the child at index 0 so they keep the same
            // newest-first order.
            listData.Insert(0, aChildNode.GetDataModel());
            Items.Insert(0, aChildNode);
            InsertNewestRevisionProxies((TResponse)aChildNode, olderRevisionNumber);
        }

        private void InsertNewestRevisionProxies(TResponse aResponseViewModel, int anOlderRevisionNumber)
        {
            // Inserting in ascending order at the front keeps the proxy list newest first.
            for (var revisionNumber = anOlderRevisionNumber + 1;
                revisionNumber <= aResponseViewModel.RevisionNumber;
                revisionNumber++)
            {
                // Example: older revision 2 and new revision 4 insert proxy 3 and then proxy 4, so
                // 4 ends up at index 0.
                var proxy = new TProxy();
                proxy.Initialize(aResponseViewModel, revisionNumber);

                ResponseRevisions.Insert(0, proxy);
            }
        }

        protected override void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
        {
            base.OnItemsCollectionChanged(aSender, anEvent);

            // Only Add and Remove change subscriptions; Replace, Move and Reset events pass
            // through without touching handlers.
            switch (anEvent.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (PTViewModelBase newItem in anEvent.NewItems)
                    {
                        newItem.PropertyChanged += OnResponsePropertyChanged;
                    }

                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (PTViewModelBase removedItem in anEvent.OldItems)
                    {
                        removedItem.PropertyChanged -= OnResponsePropertyChanged;
                    }

                    break;
            }
        }

        public void RebuildCompanyResponseList()
        {
            // Handlers are detached up front, because the switch in OnItemsCollectionChanged has
            // no Reset case.
            foreach (var existingItem in Items)
            {
                existingItem.PropertyChanged -= OnResponsePropertyChanged;
            }

            // Removing one at a time raises one Remove event per item, which
            // OnItemsCollectionChanged handles.
            while (Items.Count > 0)
            {
                Items.RemoveAt(0);
            }

            while (ResponseRevisions.Count > 0)
            {
                ResponseRevisions.RemoveAt(0);
            }

            var totalCount = _companyResponseList?.Count ?? 0;

            // Items.Add raises Add events, so OnItemsCollectionChanged subscribes each new
            // response and no explicit subscription is needed here.
            for (var idx = 0; idx < totalCount; idx++)
            {
                var response = _companyResponseList[idx];
                // The next entry sets the lower bound for this response's proxies.
                var olderResponse = _companyResponseList[idx + 1];

                var responseViewModel = new TResponse { Response = response };
                Items.Add(responseViewModel);

                AddResponseRevisionProxies(responseViewModel, olderResponse);
            }
        }

        private void AddResponseRevisionProxies(in TResponse aResponseViewModel,
                                                in PTRFQResponseModel anOlderResponse)
        {
            // Counts down from this response's revision to just above the older one, so proxies
            // for the whole list come out newest first. With no older response the bound is -1 and
            // the loop runs down to 0. Example: revision 3 over revision 1 adds proxies 3 and 2.
            var olderRevisionNumber = anOlderResponse?.RevisionNumber ?? -1;
            for (var revisionNumber = aResponseViewModel.RevisionNumber;
                revisionNumber > olderRevisionNumber;
                revisionNumber--)
            {
                var proxy = new TProxy();
                proxy.Initialize(aResponseViewModel, revisionNumber);

                ResponseRevisions.Add(proxy);
            }
        }

        protected virtual void OnResponsePropertyChanged(object aSender, PropertyChangedEventArgs someEventArgs)
        {
            // Changes from older revisions are ignored because every forwarded property reads from
            // LatestRevision.
            if (!ReferenceEquals(aSender, LatestRevision)) return;

            // Names are matched as strings, so only a change whose name equals one of these
            // properties is re-raised, under that same name.
            switch (someEventArgs.PropertyName)
            {
                case nameof(RevisionNumber):
                case nameof(FileAttachment):
                case nameof(CreatedOn):
                case nameof(ComplianceIndex):
                case nameof(SupplierBidCompliance):
                case nameof(IsApplicable):
                case nameof(IsEvaluationDone):
                    NotifyPropertyChanged(someEventArgs.PropertyName);
                    break;
            }
        }
    }
}
