/*
 * Container that wraps a collection of demand view models and sits below a functional demand
 * document. Deleting a child removes it from this container's own items and then forwards the
 * deletion to the parent document. With any other parent, the deletion throws an exception
 * instead.
 */
using System;
using System.Collections.Generic;

using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTFunctionalDemandMetaListViewModel : PTContainerViewModel
    {
        public PTFunctionalDemandMetaListViewModel(PTObservableCollection<PTViewModelBase> someDemands) : base(someDemands)
        {

        }

        public override void DeleteChildNode(PTViewModelBase aChildNode)
        {
            if(Parent is PTFunctionalDemandDocumentViewModel fddvm)
            {
                Items.Remove(aChildNode);
                fddvm.DeleteChildNode(aChildNode);
            }
            else
            {
                throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_UnknownParentType);
            }
        }

        public override IPTModelBase GetDataModel()
        {
            throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }

        public override System.Collections.Generic.IList<IPTModelBase> GetListData()
        {
            throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }
    }
}
