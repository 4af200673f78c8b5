using System;
using System.Collections.Generic;
using System.Linq;
using DrabeTia.Core.Data;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.Proxies;
using DrabeTia.Core.ViewModels.PTViewModels;
using static System.Globalization.CultureInfo;

namespace DrabeTia.Core.Helpers
{
    public class PTDemandHelper
    {
        private readonly IRoot _root;
        private int _noOfShallDemands;
        private int _noOfShouldDemands;
        private bool _foundCurrentDemand;

        public PTDemandHelper(IRoot aRoot)
        {
            _root = aRoot;
        }

        /// <summary>
        /// Resets both counters so that repeated calls do not pile up. The return value is the
        /// total number of demands, and it equals the sum of the two counters.
        /// </summary>
        public int CountAllDemands(PTDocumentModel aDocument)
        {
            _noOfShouldDemands = 0;
            _noOfShallDemands = 0;

            return CalculateDemands(aDocument);
        }

        public int NoOfShallDemands
        {
            get { return _noOfShallDemands; }
            set { _noOfShallDemands = value; }
        }

        public int NoOfShouldDemands
        {
            get { return _noOfShouldDemands; }
            set { _noOfShouldDemands = value; }
        }

        /// <summary>
        /// Only demands and chapters may appear in the tree. Any other model type throws, and
        /// counting stops partway with the counters only partly updated.
        /// </summary>
        private int CalculateDemands(PTListModelBase<IPTModelBase> aList)
        {
            int totalDemands = 0;
            for (int i = 0; i < aList.Count; i++)
            {
                var demand = aList[i] as PTDemandModel;
                if (demand != null)
                {
                    totalDemands++;
                    // A demand that is not mandatory is counted as a should demand.
                    if (demand.IsMandatory)
                        _noOfShallDemands++;
                    else
                        _noOfShouldDemands++;
                }
                else
                {
                    var chapter = aList[i] as PTChapterModel;
                    if (chapter != null)
                    {
                        totalDemands += CalculateDemands(chapter);
                    }
                    else
                    {
                        throw new InvalidOperationException("WTF? This wasn't supposed to happen...");
                    }
                }
            }

            return totalDemands;
        }

        /// <summary>
        /// Brute force algorithm that recursively goes top down through one documents item tree, to find the next demand object.
        /// </summary>
        public PTDemandViewModel GetNextDemandBruteForce(
            PTProcurementProjectViewModel aProjectViewModel,
            PTDemandViewModel currentDemandViewModel,
            PTContainerViewModel currentContainerViewModel = null,
            bool aFindDocument = true)
        {
            PTDemandViewModel result = null;

            if (aFindDocument)
            {
                // Only the top-level call resolves the document from the section number and resets
                // the found flag. Recursive calls pass false so the flag survives the descent.
                currentContainerViewModel = GetDocumentContainerViewModel(aProjectViewModel, currentDemandViewModel);

                _foundCurrentDemand = false;
            }

            if (currentContainerViewModel == null)
                return null;

            if (currentContainerViewModel is PTDemandDocumentViewModel || currentContainerViewModel is PTPolicyRegulatoryDocumentViewModel)
            {
                aFindDocument = false;
                foreach (var docChildren in currentContainerViewModel.Items)
                {
                    var chapter = docChildren as PTChapterViewModel;
                    if (chapter != null)
                    {
                        result = GetNextDemandBruteForce(aProjectViewModel, currentDemandViewModel, chapter, aFindDocument);
                        // A result from a chapter is only accepted once the current demand has
                        // been seen, either in the chapter or before it.
                        if (_foundCurrentDemand && result != null)
                            return result;
                        
                        if (result == currentDemandViewModel)
                            _foundCurrentDemand = true;
                    }
                    else
                    {
                        var demand = docChildren as PTDemandViewModel;
                        if (demand != null)
                        {
                            if (_foundCurrentDemand && demand != null)
                                return demand;

                            if (demand == currentDemandViewModel)
                                _foundCurrentDemand = true;
                        }
                    }
                }
            }
            else
            {
                var currentChapter = currentContainerViewModel as PTChapterViewModel;
                if (currentChapter != null)
                {
                    aFindDocument = false;
                    foreach (var chapterChildren in currentChapter.Items)
                    {
                        var chapter = chapterChildren as PTChapterViewModel;
                        if (chapter != null)
                        {
                            result = GetNextDemandBruteForce(aProjectViewModel, currentDemandViewModel, chapter, aFindDocument);
                            if (result != null)
                            {
                                if (_foundCurrentDemand && result != null)
                                    return result;

                                if (result == currentDemandViewModel)
                                    _foundCurrentDemand = false;
                            }
                        }
                        else
                        {
                            var demand = chapterChildren as PTDemandViewModel;
                            if (demand != null)
                            {
                                if (_foundCurrentDemand && demand != null)
                                    return demand;

                                if (demand == currentDemandViewModel)
                                    _foundCurrentDemand = true;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The document is taken from the part of the section before the first dot. For example,
        /// "2.4.1" gives "2", the project's second item. A section with no dot, or one ending in a
        /// dot, gives null.
        /// </summary>
        public static PTContainerViewModel GetDocumentContainerViewModel(PTProcurementProjectViewModel aProjectViewModel, PTDemandViewModel currentDemandViewModel)
        {
            int dotIndex = currentDemandViewModel.Section.IndexOf('.');
            if (dotIndex > -1 && dotIndex < currentDemandViewModel.Section.Length - 1)
            {
                string docStartIndex = currentDemandViewModel.Section.Substring(0, dotIndex);
                if (GetObjectBySectionId(aProjectViewModel, docStartIndex) is PTContainerViewModel document)
                {
                    return document;
                }
                return null;  // Failsafe exit if we don't manage to locate document container.
            }
            return null;  // Failsafe exit if we don't manage to locate document container.
        }

        /// <summary>
        /// Section numbers are 1-based and separated by dots. For example, "3.2" gives Items[2],
        /// then the second item inside it, Items[1]. An out-of-range or non-container step gives
        /// null. Text that is not numeric throws a FormatException from int.Parse.
        /// </summary>
        public static PTViewModelBase GetObjectBySectionId(PTContainerViewModel aPTContainer, string aSectionNumber)
        {
            // If we receive section number of type
            // 3.3 -> recursively drill down to next level.
            int dotIndex = aSectionNumber.IndexOf('.');
            if (dotIndex > -1 && dotIndex < aSectionNumber.Length - 1)
            {
                int firstHalfmax = dotIndex;
                int firstHalfAdjustment = -1;
                int chapterIndex = int.Parse(aSectionNumber.Substring(0, firstHalfmax), InvariantCulture) + firstHalfAdjustment;
                if (chapterIndex >= 0 && chapterIndex < aPTContainer.Items.Count)
                {
                    if (aPTContainer.Items[chapterIndex] is PTContainerViewModel container)
                    {
                        string secondHalf = aSectionNumber.Substring(dotIndex+1);
                        return GetObjectBySectionId(container, secondHalf);
                    }
                }
                return null;  // Not the container you want to search through...
            }

            // If we receive section number of type
            // 3 -> Don't recursively drill down, since it is not a container.
            else
            {
                int adjustment = -1;
                int itemIndex = int.Parse(aSectionNumber, InvariantCulture) + adjustment;
                if (itemIndex >= 0 && itemIndex < aPTContainer.Items.Count)
                {
                    return aPTContainer.Items[itemIndex];
                }
                return null;  // We're at the end of our search query...
            }
        }

        /// <summary>
        /// Blank entries are skipped and the rest are trimmed, so "a.pdf, ,b.pdf" yields two
        /// attachments. Each attachment is built through PTBuilder with the project passed by ref.
        /// </summary>
        public List<PTFileAttachmentModel> ConvertCommaSeparatedStringToAttachmentFiles(ref PTProcurementProject aProject, string someFilePaths)
        {
            var filePaths = new List<PTFileAttachmentModel>();
            if (string.IsNullOrWhiteSpace(someFilePaths))
            {
                return filePaths;
            }

            string[] fileLinks = someFilePaths.Split(',');
            foreach (string fileLink in fileLinks)
            {
                if (!string.IsNullOrWhiteSpace(fileLink))
                {
                    var newAttachmentFile = _root.PTBuilder.CreateFileAttachment(ref aProject, fileLink.Trim());
                    filePaths.Add(newAttachmentFile);
                }
            }

            return filePaths;
        }

        public void ReplaceDemandAttachmentFilesWithCommaSeparatedString(ref PTProcurementProject aProject, ref PTDemandModel aDemand, string someFilePaths)
        {
            // The list is cleared first, so a null or blank string leaves the demand with no
            // attachments.
            aDemand.AttachmentsToTenders.Clear();
            if (string.IsNullOrWhiteSpace(someFilePaths))
            {
                return;
            }

            string[] fileLinks = someFilePaths.Split(',');
            foreach (string fileLink in fileLinks)
            {
                if (!string.IsNullOrWhiteSpace(fileLink))
                {
                    var newAttachmentFile = _root.PTBuilder.CreateFileAttachment(ref aProject, fileLink.Trim());
                    aDemand.AttachmentsToTenders.Add(newAttachmentFile);
                }
            }
        }

        /// <summary>
        /// Accepts either of the two demand model types. Any other type throws an
        /// ArgumentException.
        /// </summary>
        public string ConvertDemandAttachmentFileListToCommaSeparatedString(IPTModelBase aDemand)
        {
            List<PTFileAttachmentModel> fileAttachments = null;
            var demand = aDemand as PTDemandModel;
            if (demand != null)
            {
                fileAttachments = demand.AttachmentsToTenders;
            }
            else
            {
                // Only due to historical confusion with different type names!
                var functionalDemand = aDemand as PTFunctionalDemandModel;
                if (functionalDemand != null)
                {
                    fileAttachments = functionalDemand.Attachments;
                }
                else
                {
                    throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_DefaultDemandTypeNotFoundInDefaultTypeList);
                }
            }
            return ConvertFileAttachmentListToCommaSeparatedString(fileAttachments);
        }

        /// <summary>
        /// This is the inverse of the split above. Paths that themselves contain commas will not
        /// round-trip.
        /// </summary>
        public string ConvertFileAttachmentListToCommaSeparatedString(in List<PTFileAttachmentModel> someFileAttachments)
        {
            if (someFileAttachments == null || someFileAttachments.IsEmpty())
            {
                return string.Empty;
            }

            var filePaths = new List<string>();
            foreach (var attachment in someFileAttachments)
            {
                filePaths.Add(attachment.FilePath);
            }
            return string.Join(",", filePaths);
        }

        public virtual bool CheckComplianceType(PTProcurementProject aProject, PTDemandModel aDemand, string aDemandAndComplianceTypeKey)
        {
            // An unknown key throws instead of returning false. Matching is by equality with the
            // project's registered instance.
            if (!aProject.DemandAndComplianceTypes.TryGetValue(aDemandAndComplianceTypeKey, out PTDemandAndComplianceType demandType))
            {
                throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_DefaultDemandTypeNotFoundInDefaultTypeList);
            }

            if (aDemand.DemandAndComplianceType == demandType)
            {
                return true;
            }
            return false;
        }

        public virtual void ChangeComplianceTypeForDemand(PTProcurementProject aProject, ref PTDemandModel aDemand, string aDemandAndComplianceTypeKey)
        {
            if (!aProject.DemandAndComplianceTypes.TryGetValue(aDemandAndComplianceTypeKey, out PTDemandAndComplianceType demandType))
            {
                throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_DefaultDemandTypeNotFoundInDefaultTypeList);
            }

            if (aDemand.DemandAndComplianceType != demandType)
            {
                aDemand.DemandAndComplianceType = demandType;
            }
        }

        /// <summary>
        /// Mandatory demands win whatever their compliance type is. Should types are tested in a
        /// fixed order from Critical down to LessImportant. Keys are resolved in the user's locale,
        /// so they must match the dictionary keys in that same language.
        /// </summary>
        public string GetComplianceType(PTProcurementProject aProject, PTDemandModel aDemand)
        {
            var lm = _root.LanguageManager;
            var culture = _root.ApplicationViewModel.AppSettings.UserLocale;
            bool IsComplianceType(LocString aDemandAndComplianceTypeKey)
            {
                return CheckComplianceType(aProject, aDemand, lm.Resolve(culture, aDemandAndComplianceTypeKey));
            }

            if (aDemand.IsMandatory)
            {
                return lm.Resolve(culture, LocStrings.DemandTable_TableOption_ShallDemand);
            }
            else if (IsComplianceType(LocStrings.DemandComplianceType_ShouldDemand_Critical_4options))
            {
                return lm.Resolve(culture, LocStrings.DemandTable_TableOption_ShouldDemandCritical);
            }
            else if (IsComplianceType(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_4options))
            {
                return lm.Resolve(culture, LocStrings.DemandTable_TableOption_ShouldDemandVeryImportant);
            }
            else if (IsComplianceType(LocStrings.DemandComplianceType_ShouldDemand_Important_4options))
            {
                return lm.Resolve(culture, LocStrings.DemandTable_TableOption_ShouldDemandImportant);
            }
            else if (IsComplianceType(LocStrings.DemandComplianceType_ShouldDemand_LessImportant_4options))
            {
                return lm.Resolve(culture, LocStrings.DemandTable_TableOption_ShouldDemandLessImportant);
            }

            // A non-mandatory demand that matches none of the four should types ends up here.
            throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_ObjectOfWrongType);
        }

        /// <summary>
        /// Recursively finds the first object of a specific type T in the item hierarchy given starting from a given point.
        /// </summary>
        /// <typeparam name="T">The type fo the item to find.</typeparam>
        /// <param name="aContainer">The container (and its siblings!) to start the search in.</param>
        /// <param name="aStartIndex">The index in the container's list of items to start the search from, if you want to exclude any previous items.</param>
        public T FindNextT<T>(in PTContainerViewModel aContainer, int aStartIndex) where T : PTViewModelBase
        {
            // SIBLING SEARCH: Go throug the item list of the current container, start at the most recent sibling.
            for (int i = aStartIndex; i < aContainer.Items.Count; i++)
            {
                var current = aContainer.Items[i];
                if (current is T result1)
                {
                    // First we check, and return, if we've found a demand. Note that "siblings" can also be demands. 
                    return result1;
                }
                else if (current is PTContainerViewModel container)
                {
                    // CHILD SEARCH: If not yet found demand, we then go through the hierarchy from this point given,
                    // e.g. check if this (potential list of) container has a demand,
                    // then if that doesn't exist, check if the child container has demands etc. until we hit
                    // a child container without children, in which case we jump out of the recursion and try another sibling to the current.
                    var result2 = FindNextT<T>(container, 0);
                    if (result2 != null)
                    {
                        return result2;
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Recursively finds the first object of a specific type T in the item hierarchy given starting from a given point.
        /// </summary>
        /// <typeparam name="T">The type fo the item to find.</typeparam>
        /// <param name="aContainer">The container (and its siblings!) to start the search in.</param>
        /// <param name="aStartIndex">The index in the container's list of items to start the search from, if you want to exclude any previous items.</param>
        public T FindPreviousT<T>(in PTContainerViewModel aContainer, int aStartIndex) where T : PTViewModelBase
        {
            // SIBLING SEARCH: Go throug the item list of the current container, start at the most recent sibling.
            for (int i = aStartIndex; i >= 0; i--)
            {
                var current = aContainer.Items[i];
                if (current is T result1)
                {
                    // First we check, and return, if we've found a demand. Note that "siblings" can also be demands. 
                    return result1;
                }
                else if (current is PTContainerViewModel container)
                {
                    // CHILD SEARCH: If not yet found demand, we then go through the hierarchy from this point given,
                    // e.g. check if this (potential list of) container has a demand,
                    // then if that doesn't exist, check if the child container has demands etc. until we hit
                    // a child container without children, in which case we jump out of the recursion and try another sibling to the current.
                    var result2 = FindPreviousT<T>(container, container.Items.Count - 1);
                    if (result2 != null)
                    {
                        return result2;
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Walks up the parents, searching later siblings at each level, until the project is
        /// reached. Every ancestor must be a PTContainerViewModel, or the cast in the sibling
        /// helper fails. With looping on, the search restarts from the project's first item, and
        /// this can return aCurrentItem itself.
        /// </summary>
        public T GetNextItemOfType<T>(in PTProcurementProjectViewModel aProject, in T aCurrentItem, bool aShouldLoopFlag) where T : PTViewModelBase
        {
            if (aProject == null || aCurrentItem == null)
            {
                throw AssertHelpers.CreateException<ArgumentNullException>(_root, LocStrings.Exception_NullReference);
            }

            // Jump betweeen siblings
            var curr = (PTViewModelBase)aCurrentItem;
            do
            {
                var nextT = FindNextSiblingItemWithT<T>(in curr);
                if (nextT != null)
                {
                    return nextT;
                }
                else
                {
                    // Jump up in tree.
                    curr = (PTViewModelBase)curr.Parent;
                }
            } while (curr != aProject);

            if (aShouldLoopFlag)
            {
                // The in parameter needs a variable of the exact declared type, so the project is
                // copied into a base-typed local.
                PTContainerViewModel project = aProject;
                return FindNextT<T>(in project, 0);
            }

            return default(T);
        }

        /// <summary>
        /// Mirrors GetNextItemOfType. With looping on, the search restarts from the project's last
        /// item.
        /// </summary>
        public T GetPreviousItemOfType<T>(in PTProcurementProjectViewModel aProject, in T aCurrentItem, bool aShouldLoopFlag) where T : PTViewModelBase
        {
            if (aProject == null || aCurrentItem == null)
            {
                throw AssertHelpers.CreateException<ArgumentNullException>(_root, LocStrings.Exception_NullReference);
            }

            // Jump betweeen siblings
            var curr = (PTViewModelBase)aCurrentItem;
            do
            {
                var nextT = FindPreviousSiblingItemWithT<T>(in curr);
                if (nextT != null)
                {
                    return nextT;
                }
                else
                {
                    // Jump up in tree.
                    curr = (PTViewModelBase)curr.Parent;
                }
            } while (curr != aProject);

            if (aShouldLoopFlag)
            {
                PTContainerViewModel project = aProject;
                return FindPreviousT<T>(in project, project.Items.Count - 1);
            }

            return default(T);
        }

        /// <summary>
        /// Get next item of type T in a flat hierarchy expanded view. If none is found, loop around via aShouldLoopFlag.
        /// </summary>
        /// <typeparam name="T">The type to search for.</typeparam>
        public T GetNextItemOfType<T>(in PTFlatHierarchyProxy<
            ProjectHierarchyExpandedFlags,
            PTViewModelBase,
            PTContainerViewModel> aFlatHierarchy,
            in PTViewModelBase aCurrentItem,
            bool aShouldLoopFlag)
            where T : PTViewModelBase
        {
            // The view is snapshotted into a list so that it can be indexed. If the current item
            // is not visible, IndexOf gives -1 and the forward scan starts at 0.
            var filterview = FilteredViewToList(aFlatHierarchy.FilteredView);
            int indexOfCurrent = filterview.IndexOf(aCurrentItem);
            int count = filterview.Count;
            for (int i = indexOfCurrent + 1; i < count; i++)
            {
                if (filterview[i] is T result)
                {
                    return result;
                }
            }
            if (aShouldLoopFlag)
            {
                // The wrap includes the current index, so the current item itself is returned when
                // it is the only match.
                for (int i = 0; i <= indexOfCurrent; i++)
                {
                    if (filterview[i] is T result)
                    {
                        return result;
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Get previous item of type T in a flat hierarchy expanded view. If none is found, loop around via aShouldLoopFlag.
        /// </summary>
        /// <typeparam name="T">The type to search for.</typeparam>
        public T GetPreviousItemOfType<T>(in PTFlatHierarchyProxy<
            ProjectHierarchyExpandedFlags,
            PTViewModelBase,
            PTContainerViewModel> aFlatHierarchy,
            in PTViewModelBase aCurrentItem,
            bool aShouldLoopFlag)
            where T : PTViewModelBase
        {
            var filterview = FilteredViewToList(aFlatHierarchy.FilteredView);
            // If the item is missing, IndexOf gives -1, the backward scan does nothing, and the
            // wrap scans the whole list down to index 0.
            int indexOfCurrent = filterview.IndexOf(aCurrentItem);
            for (int i = indexOfCurrent - 1; i >= 0; i--)
            {
                if (filterview[i] is T result)
                {
                    return result;
                }
            }
            if (aShouldLoopFlag)
            {
                int count = filterview.Count;
                // The wrap stops at the current index and includes it, matching the forward
                // version.
                for (int i = count - 1; i >= Math.Max(indexOfCurrent, 0); i--)
                {
                    if (filterview[i] is T result)
                    {
                        return result;
                    }
                }
            }
            return default(T);
        }

        private List<object> FilteredViewToList(System.ComponentModel.ICollectionView aFilteredView)
        {
            var list = new List<object>();
            foreach (var el in aFilteredView)
            {
                list.Add(el);
            }
            return list;
        }

        private T FindNextSiblingItemWithT<T>(in PTViewModelBase aChild) where T : PTViewModelBase
        {
            var parent = (PTContainerViewModel)aChild.Parent;
            int childIndex = parent.Items.IndexOf(aChild);
            return FindNextT<T>(in parent, childIndex + 1);
        }

        private T FindPreviousSiblingItemWithT<T>(in PTViewModelBase aChild) where T : PTViewModelBase
        {
            var parent = (PTContainerViewModel)aChild.Parent;
            int childIndex = parent.Items.IndexOf(aChild);
            return FindPreviousT<T>(in parent, childIndex - 1);
        }
    }
}
