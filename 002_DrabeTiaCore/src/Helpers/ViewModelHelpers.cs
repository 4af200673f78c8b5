/*
 * Static helpers shared by the view models. Collection-change handlers keep each child's Parent
 * link in step with the collection that holds it. Other code uses that Parent chain: it walks up
 * to find the owning document, and it prunes a selection down to its top-most items. A pair of
 * recursive methods reads or sets, for one responding company, whether every demand and price
 * article under a node has been evaluated. Two methods wrap container export and import in file
 * dialogs. These report failures through the root's dialog helper rather than throwing to the
 * caller.
 */
namespace DrabeTia.Core.Helpers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Threading.Tasks;

    using JetBrains.Annotations;
    using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

    using DrabeTia.Core.Data;
    using DrabeTia.Core.DocumentHandling;
    using DrabeTia.Core.DocumentHandling.Common;
    using DrabeTia.Core.Interfaces;
    using DrabeTia.Core.Localization;
    using DrabeTia.Core.Models;
    using DrabeTia.Core.ViewModels;
    using DrabeTia.Core.ViewModels.PTViewModels;

    public static class ViewModelHelpers
    {
        /// <summary>
        /// Added items get aParent, and removed items get a null parent. Reset, Move and Replace
        /// change no parent links.
        /// </summary>
        public static void OnChildrenChangedHandler(ViewModelBase aParent, object aSender, NotifyCollectionChangedEventArgs anEvent)
        {
            switch (anEvent.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AssignParentToCollection(aParent, anEvent.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    AssignParentToCollection(null, anEvent.OldItems);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    var aType = aSender.GetType();
                    var aGenericTypeDefinition = aType.GetGenericTypeDefinition();
                    var isPTObjectCollection = aGenericTypeDefinition == typeof(PTObservableCollection<>);
                    break;
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Replace:
                    break;
            }
        }

        /// <summary>
        /// Same handler for observable dictionaries, where the changed items are key/value pairs.
        /// </summary>
        public static void OnDictionaryChildrenChangedHandler<TKey, TValue>([NotNull] ViewModelBase aParent, object aSender, NotifyCollectionChangedEventArgs anEvent)
            where TValue : ViewModelBase
        {
            // The sender must be a PTObservableDictionary with these exact key and value types.
            // Otherwise the entries below could not be unpacked as KeyValuePair<TKey, TValue>.
            if (!(aSender is PTObservableDictionary<TKey, TValue>))
            {
                throw AssertHelpers.CreateException<ArgumentException>(aParent, LocStrings.Exception_ObjectOfWrongType);
            }

            switch (anEvent.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AssignParentToDictionaryValues<TKey, TValue>(aParent, anEvent.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    AssignParentToDictionaryValues<TKey, TValue>(null, anEvent.OldItems);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    var aType = aSender.GetType();
                    var aKeyValueDefType = aType.GetGenericTypeDefinition();
                    var isPTObjectDict = aKeyValueDefType == typeof(PTObservableDictionary<,>);
                    break;
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Replace:
                    break;
            }
        }

        /// <summary>
        /// The foreach casts each element to ViewModelBase, so an element of another type throws
        /// InvalidCastException. Null elements pass the cast and are skipped.
        /// </summary>
        public static void AssignParentToCollection([CanBeNull] ViewModelBase aParent, [NotNull] IList someChildren)
        {
            foreach (ViewModelBase aChild in someChildren)
            {
                if (aChild != null)
                {
                    aChild.Parent = aParent;
                }
            }
        }

        /// <summary>
        /// Every entry must be a KeyValuePair&lt;TKey, TValue&gt; with a non-null value. A key that
        /// is itself a view model gets the same parent as its value.
        /// </summary>
        public static void AssignParentToDictionaryValues<TKey, TValue>([CanBeNull] ViewModelBase aParent, [NotNull] IList someEntries)
            where TValue : ViewModelBase
        {
            foreach (KeyValuePair<TKey, TValue> anEntry in someEntries)
            {
                anEntry.Value.Parent = aParent;
                if (anEntry.Key is ViewModelBase aChild)
                {
                    aChild.Parent = aParent;
                }
            }
        }

        /// <summary>
        /// Walks up the Parent chain, starting with the item itself, to the first document view
        /// model and invalidates its hierarchical counters there. Reaching the top of the chain
        /// without finding a document is reported as an invalid argument.
        /// </summary>
        public static void InvalidateHierarchicalCountersOnDocument(ViewModelBase currentItem)
        {
            if (currentItem is IPTDocumentViewModel aDocument)
            {
                aDocument.InvalidateHierarchicalCounters();
            }
            else if (currentItem.Parent == null)
            {
                AssertHelpers.Throw<ArgumentException>(currentItem, LocStrings.Exception_InvalidArgument);
            }
            else if (currentItem.Parent is IPTDocumentViewModel aPTDocument)
            {
                aPTDocument.InvalidateHierarchicalCounters();
            }
            else
            {
                InvalidateHierarchicalCountersOnDocument(currentItem.Parent);
            }
        }

        /// <summary>
        /// Tells whether evaluation is complete for one responding company at this node. The
        /// company is checked before the view model, so a null company returns false even when the
        /// view model is null.
        /// </summary>
        [MustUseReturnValue]
        public static bool GetIsEvaluationDone([NotNull] PTViewModelBase aViewModel, [CanBeNull] PTRespondingCompanyViewModel aRespondingCompany)
        {
            //1. if no responding company: Early exit
            if (aRespondingCompany == null)
            {
                return false;
            }
            if (aViewModel == null)
            {
                throw AssertHelpers.CreateException<ArgumentNullException>(IRoot.GetRoot(aRespondingCompany), LocStrings.Exception_NullReference);
            }

            //2: recursive descent for container
            bool AreAllChildrenEvaluated(PTContainerViewModel aContainer)
            {
                // A container counts as done only if every child, recursively, is done. The loop
                // stops at the first child that is not, and an empty container counts as done.
                foreach (var aChild in aContainer.Items)
                {
                    if (!GetIsEvaluationDone(aChild, aRespondingCompany))
                    {
                        return false;
                    }
                }
                return true;
            }

            // Leaf kinds read the company's own response list. A company with no list there counts
            // as not evaluated. Any other view model type is an unhandled case and throws.
            return aViewModel switch
            {
                // 3:response data for demand or function-based demand
                PTDemandViewModel p => p.RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID)?.IsEvaluationDone ?? false,
                // 4:response data for function-based demand
                PTFunctionalDemandViewModel f => f.RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID)?.IsEvaluationDone ?? false,
                // 5:response data for PriceArticle 
                PTPriceArticleInfoViewModel a => a.RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID)?.IsEvaluationDone ?? false,
                // 6: look for all children of the container 
                PTContainerViewModel c => AreAllChildrenEvaluated(c),

                _ => throw AssertHelpers.CreateException<InvalidEnumArgumentException>(aViewModel, LocStrings.Exception_UnhandledCase, aViewModel)
            };
        }

        /// <summary>
        /// Mirrors GetIsEvaluationDone: it writes the flag to the company's response list on each
        /// leaf and recurses through containers. A null company makes it do nothing.
        /// </summary>
        public static void SetIsEvaluationDone([NotNull] PTViewModelBase aViewModel, PTRespondingCompanyViewModel aRespondingCompany, bool isEvaluationDone)
        {
            //1. if no responding company: Early exit
            if (aRespondingCompany == null)
            {
                return;
            }

            if (aViewModel == null)
            {
                throw AssertHelpers.CreateException<ArgumentNullException>(IRoot.GetRoot(aRespondingCompany), LocStrings.Exception_NullReference);
            }

            //2: recursive descent for container
            void SetAllChildrenEvaluated(PTContainerViewModel aContainer)
            {
                // Every descendant leaf gets the same value. The container itself holds no flag.
                foreach (var aChild in aContainer.Items)
                {
                    SetIsEvaluationDone(aChild, aRespondingCompany, isEvaluationDone);
                }
            }

            switch (aViewModel)
            {
                // 3:response data for demand or function-based demand
                case PTDemandViewModel p:
                {
                    // A leaf with no response list for this company is skipped without error.
                    var responseList = p.RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID);
                    if (responseList != null)
                    {
                        responseList.IsEvaluationDone = isEvaluationDone;
                    }

                    break;
                }
                // 4:response data for function-based demand
                case PTFunctionalDemandViewModel f:
                {
                    var responseList = f.RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID);
                    if (responseList != null)
                    {
                        responseList.IsEvaluationDone = isEvaluationDone;
                    }

                    break;
                }
                // 5:response data for PriceArticle 
                case PTPriceArticleInfoViewModel a:
                {
                    var responseList = a.RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID);
                    if (responseList != null)
                    {
                        responseList.IsEvaluationDone = isEvaluationDone;
                    }

                    break;
                }
                // 6: look for all children of the container 
                case PTContainerViewModel c:
                {
                    SetAllChildrenEvaluated(c);
                    break;
                }
                default:
                    throw AssertHelpers.CreateException<InvalidEnumArgumentException>(aViewModel, LocStrings.Exception_UnhandledCase, aViewModel);
            }
        }

        /// <summary>
        /// Checks the licence first. Without a valid Basic licence it returns a completed task and
        /// shows no save dialog. Otherwise the returned task is the save-file dialog's, which
        /// passes the chosen path to ExportToFileAsync. A null aContainer is passed through to the
        /// IOHandler.
        /// </summary>
        [MustUseReturnValue]
        public static Task ExportContainerAsync(
            WindowViewModel aWindow,
            ContainerIOParameters someSettings,
            CultureInfo aLanguage,
            IPTDocumentViewModel aDocument,
            PTContainerViewModel aContainer = null
        )
        {
            IRoot root = someSettings.Root;
            var dialogHelper = root.DialogHelper;
            if (!root.LicenseHelper.HasValidLicenseWithPrompt(aWindow, Types.FeatureType.Basic))
            {
                return Task.CompletedTask;
            }

            return dialogHelper.ShowSaveFileDialogAsync(ExportToFileAsync, someSettings.WriteFileFilter, someSettings.WriteFileExtension);

            // The success dialog is shown only after the export has been awaited. Any exception is
            // caught and shown as an export error, so it is not rethrown through this task.
            async Task ExportToFileAsync(string aFilePath)
            {
                try
                {
                    var ioHandlerExport = new IOHandler(root);
                    var ioHandlerExportOption = someSettings.DocumentsIOOption;
                    await ioHandlerExport.ExportContainerAsync(aFilePath, ioHandlerExportOption, aDocument, aLanguage, aContainer);
                    dialogHelper.ShowSuccessfulFileSaveDialog(
                        aWindow,
                        aFilePath,
                        LocStrings.Message_Export_Common_Complete_Title,
                        someSettings.ExportSuccessMessage,
                        LocStrings.CommonButton_OpenDocument
                    );
                }
                catch (Exception ex)
                {
                    dialogHelper.ShowError(
                        aWindow,
                        LocStrings.Error_Export_Common_Title,
                        someSettings.ErrorExportContainerMessage,
                        ex
                    );
                }
            }
        }

        /// <summary>
        /// Opens a file dialog and imports the chosen file into aContainer through ImportFromFile.
        /// </summary>
        public static void ImportContainerNewVersion(
            WindowViewModel aWindow,
            ContainerIOParameters someSettings,
            [NotNull] PTContainerViewModel aContainer
        )
        {
            IRoot root = someSettings.Root;
            var dialogHelper = root.DialogHelper;
            dialogHelper.ShowOpenFileDialogAsync(ImportFromFile, someSettings.ReadFileFilter, someSettings.ReadFileExtension);
            return;

            // IOException is caught first and shown as a read-file error. Every other exception is
            // shown as a general import error, and both messages include the path.
            void ImportFromFile([NotNull] string aFilePath)
            {
                try
                {
                    var ioHandlerExport = new IOHandler(root);
                    ioHandlerExport.ImportContainerNewVersion(in aFilePath, aContainer);
                }
                catch (IOException exIO)
                {
                    dialogHelper.ShowError(aWindow, LocStrings.Error_ReadFile, LocStrings.Exception_CouldNotOpenFileStream, [aFilePath], exIO);
                }
                catch (Exception ex)
                {
                    dialogHelper.ShowError(aWindow, LocStrings.Error_Import_Common_Title, LocStrings.Error_Import_Document_Common_Message, [aFilePath], ex);
                }
            }
        }

        /// <summary>
        /// Returns a new list that contains all selected elements for the specified list
        /// that are not children of any of the other selected items
        /// </summary>
        /// <param name="someSelectedItems">The currently selected items.</param>
        [NotNull]
        public static List<object> GetOptimizedSelection(this IList someSelectedItems)
        {
            // Keeps, in their original order, only the selected view models that have no selected
            // ancestor. For example, if a chapter and one of its demands are both selected, only
            // the chapter remains. Items that are not view models are dropped.
            var tmpNewRemoveCandidates = new List<object>();
            foreach (var tmpSelectedItem in someSelectedItems)
            {
                if (!(tmpSelectedItem is ViewModelBase tmpVM)) { continue; }
                if (!HasAncestorInList(tmpVM, someSelectedItems))
                {
                    tmpNewRemoveCandidates.Add(tmpSelectedItem);
                }
            }
            return tmpNewRemoveCandidates;
        }

        /// <summary>
        /// Starts at the parent, so the item's own presence in the list does not count. Each
        /// ancestor costs one linear Contains over the list.
        /// </summary>
        private static bool HasAncestorInList([NotNull] ViewModelBase aViewModel, IList aList)
        {
            for (var tmpParent = aViewModel.Parent; tmpParent != null; tmpParent = tmpParent.Parent)
            {
                if (aList.Contains(tmpParent))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
