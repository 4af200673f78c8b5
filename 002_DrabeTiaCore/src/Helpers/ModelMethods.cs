/*
 * Provides lookups and comparisons over the procurement model tree. It resolves a dotted section
 * number to a model. It walks a project's documents, chapters and demands to check that mandatory
 * comments or attachments exist for one company and revision. It also picks out items, companies,
 * contacts and business IDs, and compares two responses field by field. The recursive checks and
 * the section lookup descend the same nesting of list models, and the response comparisons share
 * AttachmentsListsAreEqual. Instance members read Root, which must be set before they raise
 * exceptions; static members need no instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Helpers
{
    /// <summary>
    /// Simplification methods for the models.
    /// </summary>
    
    public class ModelMethods : IModelMethods
    {
        
        /// <summary>
        /// The setter is public and the getter private, so callers inject the root after
        /// construction and only this class reads it. It is used to build PTException messages and
        /// the null-view-model exception.
        /// </summary>
        public IRoot Root { private get; set; }

        /// <summary>
        /// Get reference to a PTModel in a list, determined by the provided section string.
        /// </summary>
        /// <param name="aListModel"></param>
        /// <param name="aSectionNumber"></param>
        /// <returns></returns>
        
        public IPTModelBase GetPTModelBySectionNumber(IPTListModel aListModel, string aSectionNumber)
        {
            // Retrieve subsectionNumber by separating the string at the first occurring '.',
            // if the string only contains one 'subesection number' then the string doesn't contain a '.'.
            string[] subsectionNumbers = aSectionNumber.Split(new char[] { '.' }, 2);

            // The subsection number is one-up, but index must be zero-up.
            int listIndex = int.Parse(subsectionNumbers[0]) - 1;

            // Verify that the listIndex actually is inside the model list.
            if (listIndex < 0 || listIndex >= aListModel.Count)
            {
                // listIndex is out of bounds.
                throw new PTException(this.Root, LocStrings.Exception_SubsectionOutOfRange, $"{subsectionNumbers[0]}", $"{(subsectionNumbers.Length > 1 ? subsectionNumbers[1] : string.Empty)}");
            }

            // Check if the number of subsections is bigger than 1.
            if (subsectionNumbers.Length > 1)
            {
                // Retrieve the PTModelBase and see if the PTModelBase is a PTListModel, if it is then we need to iterate deeper.
                object obj = aListModel[listIndex];

                // A remainder after the first dot continues only when the indexed element is
                // itself a list model. For example, "2.3.1" splits into "2" and "3.1", so element
                // 1 must be a list. Otherwise control falls past both checks to the not-a-list
                // exception.
                if (obj is IPTListModel listModel)
                {
                    // Each call handles one level. "2.3.1" resolves list[1], then that item's [2]
                    // from "3.1", then that item's [0] from "1".
                    return GetPTModelBySectionNumber(listModel, subsectionNumbers[1]);
                }
            }

            // Verify that the subsection list is empty, indicating that we want to return the PTModelBase and not a IPTListModel.
            if (subsectionNumbers.Length == 1)
            {
                // A single number such as "3" returns aListModel[2], whether that element is a
                // leaf or a list. A part that fails int.Parse throws FormatException before any
                // bounds check.
                return aListModel[listIndex];
            }

            // The subsection number is not valid.
            throw new PTException(this.Root, LocStrings.Exception_SubsectionIsNotAList, $"{subsectionNumbers[0]}", $"{subsectionNumbers[1]}");
        }

        
        /// <summary>
        /// Recursively walks the project, document and chapter levels down to demands. It returns
        /// false as soon as a demand with CommentIsMandatory lacks a non-blank comment in the
        /// response for aCompanyId and aRevision. Other model types, and empty documents or
        /// chapters, count as satisfied.
        /// </summary>
        public static bool CheckMandatoryCommentsExist(IPTModelBase aPTObject, int aCompanyId, int aRevision = 0)
        {
            // Starts as true, so any node that matches no case, or that has no children, passes
            // the check.
            bool found = true;

            switch (aPTObject)
            {
                case PTProcurementProject project:
                    {
                        foreach (var subProject in project.DocumentsAndPriceLists)
                        {
                            if (!CheckMandatoryCommentsExist(subProject, aCompanyId, aRevision))
                            {
                                found = false;
                                // This break leaves only the foreach, skipping the remaining
                                // documents once one has failed. The break after the loop then
                                // leaves the switch.
                                break;
                            }
                        }
                        break;
                    }
                case PTDocumentModel document:
                    {
                        if (document.Count > 0)
                        {
                            foreach (var model in document)
                            {
                                if (!CheckMandatoryCommentsExist(model, aCompanyId, aRevision))
                                {
                                    found = false;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case PTChapterModel chapter:
                    {
                        if (chapter.Count > 0)
                        {
                            foreach (var model in chapter)
                            {
                                if (!CheckMandatoryCommentsExist(model, aCompanyId, aRevision))
                                {
                                    found = false;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case PTDemandModel demand:
                    {
                        // The response is looked up by company and revision and may be null; the
                        // ?. below treats a null response as a missing comment.
                        var response = demand.RFQResponses[aCompanyId, aRevision];
                        if (demand.CommentIsMandatory)
                        {
                            // Whitespace-only text counts as missing, so a comment of "   " still
                            // fails the check.
                            if (string.IsNullOrWhiteSpace(response?.Comment))
                            {
                                found = false;
                            }
                        }
                        break;
                    }
            }

            return found;
        }

        
        /// <summary>
        /// Performs the same walk as CheckMandatoryCommentsExist. Here a demand with
        /// AttachmentIsMandatory fails when its response for the company and revision has no
        /// attachments.
        /// </summary>
        public static bool CheckMandatoryAttachmentsExist(IPTModelBase aPTObject, int aCompanyId, int aRevision = 0)
        {
            bool found = true;

            switch (aPTObject)
            {
                case PTProcurementProject project:
                    {
                        foreach (var subProject in project.DocumentsAndPriceLists)
                        {
                            if (!CheckMandatoryAttachmentsExist(subProject, aCompanyId, aRevision))
                            {
                                found = false;
                                break;
                            }
                        }
                        break;
                    }
                case PTDocumentModel document:
                    {
                        if (document.Count > 0)
                        {
                            foreach (var model in document)
                            {
                                if (!CheckMandatoryAttachmentsExist(model, aCompanyId, aRevision))
                                {
                                    found = false;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case PTChapterModel chapter:
                    {
                        if (chapter.Count > 0)
                        {
                            foreach (var model in chapter)
                            {
                                if (!CheckMandatoryAttachmentsExist(model, aCompanyId, aRevision))
                                {
                                    found = false;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case PTDemandModel demand:
                    {
                        var response = demand.RFQResponses[aCompanyId, aRevision];
                        if (demand.AttachmentIsMandatory)
                        {
                            // A null response, a null attachment list and an empty list all count
                            // as missing.
                            if (response?.FileAttachments == null || response?.FileAttachments.Count == 0)
                            {
                                found = false;
                            }
                        }
                        break;
                    }
            }

            return found;
        }

        /// <summary>
        /// Retrieves the Title of a PTModel document, in the top most list of the project, specified by the index.
        /// </summary>
        /// <param name="aProject"></param>
        /// <param name="anIndex"></param>
        /// <returns></returns>
        
        public static string GetProjectItemTitle(PTProcurementProject aProject, int anIndex)
        {
            // An index at or past the number of top-level documents yields an empty string instead
            // of throwing.
            string title = string.Empty;

            //NOTE: Currently uses DocumentsAndPriceLists, but can in the future be changed to RFQDocumentsAndPriceLists of a single company.
            if (anIndex < aProject.DocumentsAndPriceLists.Count)
            {
                PTDocumentModel model = aProject.DocumentsAndPriceLists[anIndex];
                title = model.Title;
            }

            return title;
        }

        /// <summary>
        /// Retrieves a PTModel document, in the top most list of the project, specified by the index.
        /// </summary>
        /// <param name="aProject"></param>
        /// <param name="anIndex"></param>
        /// <returns></returns>
        
        public static PTDocumentModel GetProjectItem(PTProcurementProject aProject, int anIndex)
        {
            // Uses the same bound as GetProjectItemTitle, but gives null instead of an empty
            // string when the index is too large.
            PTDocumentModel documentModel = null;
            //NOTE: Currently uses DocumentsAndPriceLists, but can in the future be changed to RFQDocumentsAndPriceLists of a single company.
            if (anIndex < aProject.DocumentsAndPriceLists.Count)
            {
                documentModel = aProject.DocumentsAndPriceLists[anIndex];
            }

            return documentModel;
        }

        /// <summary>
        /// Retrieves the index of a PTModel document in the top most list of the project, that is the specified item.
        /// </summary>
        /// <param name="aProject"></param>
        /// <param name="aDocumentModel"></param>
        /// <returns></returns>
        
        public static int GetProjectItemIndex(PTProcurementProject aProject, PTDocumentModel aDocumentModel)
        {
            // Searches the top-level list's underlying data and returns the document's zero-based
            // position, or -1 when the document is not in it.
            return aProject.DocumentsAndPriceLists.ListData.IndexOf(aDocumentModel);
        }

        /// <summary>
        /// Retrieves info about a specific company from their company's Id.
        /// </summary>
        /// <param name="aProject"></param>
        /// <param name="aCompanyId">Id of the company.</param>
        /// <returns></returns>
        
        public PTCompanyInfoModel GetRespondingCompanyById(PTProcurementProject aProject, int aCompanyId)
        {
            // Returns the first responding company whose PTUniqueID equals aCompanyId, or null
            // when none matches.
            return aProject.RespondingCompanies.Find(c => c.PTUniqueID == aCompanyId);
        }

        
        /// <summary>
        /// Two price-list responses are equal only when every answer field matches. The text-like
        /// fields are compared through IsTantamount, and NetPrice, PlannedDelivery and
        /// QuantityConversion through Equals. The nested ifs stop at the first mismatch.
        /// </summary>
        public static bool AreEqualPriceListResponseAnswers(PTRFQPriceArticleInfoResponseModel aResponse, PTRFQPriceArticleInfoResponseModel aComparisonResponse)
        {
            if (aResponse.LineItemText.IsTantamount(aComparisonResponse.LineItemText))
            {
                if (aResponse.NetPrice.Equals(aComparisonResponse.NetPrice) &&
                    aResponse.OrderingPriceUnit.IsTantamount(aComparisonResponse.OrderingPriceUnit) &&
                    aResponse.OrderingUnit.IsTantamount(aComparisonResponse.OrderingUnit))
                {
                    if (aResponse.PlannedDelivery.Equals(aComparisonResponse.PlannedDelivery))
                    {
                        if (aResponse.QuantityConversion.Equals(aComparisonResponse.QuantityConversion) &&
                            aResponse.Text.IsTantamount(aComparisonResponse.Text) &&
                            aResponse.VendorMaterialNumber.IsTantamount(aComparisonResponse.VendorMaterialNumber))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        
        /// <summary>
        /// Two demand responses are equal when their attachments match by title, their comments
        /// match through IsTantamount, and their ComplianceIndex values are equal.
        /// </summary>
        public static bool AreEqualDemandResponseAnswers(PTRFQResponseModel aResponse, PTRFQResponseModel aComparisonResponse)
        {
            if (AttachmentsListsAreEqual(aResponse.FileAttachments, aComparisonResponse.FileAttachments) &&
                aResponse.Comment.IsTantamount(aComparisonResponse.Comment))
            {
                if (aResponse.ComplianceIndex.Equals(aComparisonResponse.ComplianceIndex))
                {
                    return true;
                }
            }

            return false;
        }

        
        /// <summary>
        /// Works like AreEqualDemandResponseAnswers, except that ComplianceIndex is not compared,
        /// so two responses that differ only in compliance count as equal.
        /// </summary>
        public static bool AreEqualFunctionalDemandResponseAnswers(PTRFQResponseModel aResponse, PTRFQResponseModel aComparisonResponse)
        {
            if (AttachmentsListsAreEqual(aResponse.FileAttachments, aComparisonResponse.FileAttachments) &&
                aResponse.Comment.IsTantamount(aComparisonResponse.Comment))
            {
                return true;
            }

            return false;
        }

        
        public static PTRFQResponseModel GetLastResponseByCompanyId(PTRFQResponseListModel aResponse, int aCompanyId)
        {
            // Takes the first ListData entry whose CompanyId matches and returns its element at
            // index 0, or null when no entry has that company.
            return aResponse.ListData.Find(c => c.CompanyId == aCompanyId)?[0];
        }

        
        public string GetBusinessId(PTCompanyInfoModel someCompanyInfo, EOrgNumType aType)
        {
            // A null company info gives null, and so does a company with no business ID of the
            // requested type. Otherwise the CompanyID of the first matching entry is returned.
            var ModelBusinessId = someCompanyInfo?.BusinessIDs.FirstOrDefault(model => model.Type == aType);

            return ModelBusinessId?.CompanyID;
        }

        
        public PTSupplierContactModel FindSupplierContact(PTCompanyInfoModel someCompanyInfo, SupplierPosition aSupplierPosition)
        {
            if (someCompanyInfo is null)
            {
                return null;
            }

            // Returns the first contact that holds the requested position, or null when there is
            // none.
            return someCompanyInfo.SupplierContact.FirstOrDefault(model => model.SupplierPosition == aSupplierPosition);
        }

        
        /// <summary>
        /// Climbs the Parent chain recursively until it reaches a view model that is both an
        /// IPTDocumentViewModel and a PTContainerViewModel.
        /// </summary>
        public ViewModels.PTViewModels.PTContainerViewModel GetDocumentContainerViewModel(ViewModels.ViewModelBase aViewModel)
        {
            if (aViewModel is null)
            {
                // The recursion ends here when the chain runs out without finding such a
                // container, so the result is this exception rather than null.
                throw AssertHelpers.CreateException<NullReferenceException>(Root, LocStrings.Exception_NullReference);
            }

            if (aViewModel is ViewModels.PTViewModels.IPTDocumentViewModel && aViewModel is ViewModels.PTViewModels.PTContainerViewModel document)
            {
                return document;
            }

            return this.GetDocumentContainerViewModel(aViewModel.Parent);
        }

        /// <summary>
        /// Compares attachment lists by title only. Two null lists are equal; exactly one null
        /// list, or differing counts, are not. Otherwise every title in the first list must appear
        /// in the second, in any order.
        /// </summary>
        private static bool AttachmentsListsAreEqual(List<PTFileAttachmentModel> anAttachmentsList, List<PTFileAttachmentModel> anComparisonAttachmentsList)
        {
            if (anAttachmentsList is null && anComparisonAttachmentsList is null)
            {
                return true;
            }

            // Count is read only after the first two clauses have ruled out a single null list,
            // and the both-null case has already returned, so neither list is null by the third
            // clause.
            if (anAttachmentsList is null && anComparisonAttachmentsList != null ||
                anAttachmentsList != null && anComparisonAttachmentsList is null ||
                anAttachmentsList.Count != anComparisonAttachmentsList.Count)
            {
                return false;
            }

            foreach (PTFileAttachmentModel attachment in anAttachmentsList)
            {
                // Each title is searched for on its own rather than paired off, so lists titled
                // [a, a] and [a, b] compare equal.
                PTFileAttachmentModel comparisonAttachment = anComparisonAttachmentsList.Find(a => a.Title == attachment.Title);

                if (comparisonAttachment is null)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
