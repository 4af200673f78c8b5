/*
 * Groups price article view models under one tree node; deleting a child goes through a parent
 * PTPriceListViewModel, while asking for data throws.
 */
using System;
using System.Collections.Generic;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    /// <summary>
    /// This class represents the Price List meta tree node in the project (GUI) tree.
    /// </summary>
    public class PTPriceListMetaListViewModel : PTContainerViewModel
    {
       
        

        public PTPriceListMetaListViewModel(PTObservableCollection<PTViewModelBase> someItems) : base(someItems)
        {
            
        }

        public override void DeleteChildNode(PTViewModelBase aChildNode)
        {
            // The child must be a PTPriceArticleInfoViewModel or the cast throws; it leaves Items
            // first, then the parent removes it from the data container.
            if (Parent is PTPriceListViewModel containerWithTypes)
            {
                // Remove from list of items
                Items.Remove((PTPriceArticleInfoViewModel) aChildNode);
                // Remove from data container
                containerWithTypes.DeleteChildNode(aChildNode);
            }
            else
            {
                // Any other parent, including null, gets a NotImplementedException with a
                // localized message.
                throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_UnknownParentType);
            }
        }

        /// <summary>
        /// This node returns no data model of its own, and GetListData below throws the same way.
        /// </summary>
        public override IPTModelBase GetDataModel()
        {
            throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }

        public override IList<IPTModelBase> GetListData()
        {
            throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }
    }
}
