/*
 * Static helpers that fill the old project model tree. Each Add method wraps a title and a child
 * (a book, chapter, object or price-list article) in a KeyValuePair and appends it to the parent's
 * ListData. A null or empty title, or a null parent, only writes a message to the console and adds
 * nothing, so callers get no error for a rejected entry. ChangeComplianceTypeForDemand switches a
 * demand to a compliance type looked up in the project by key.
 */
#nullable enable
using System;
using System.Collections.Generic;
using DrabeTia.Core.Models.Old;

namespace DrabeTia.Core.Factories
{
    public class PTBuilderOld
    {
        public static void AddToProject(ref PTProject aProject, string aTitle, PTRequirementBook aPtBook)
        {
            // The title becomes the pair's key; the child itself is not checked and is stored even
            // when null.
            if ((string.IsNullOrEmpty(aTitle) || aProject == null))
            {
                Console.WriteLine($"Cannot store book with empty key to project!{Environment.NewLine}");
                return;
            }

            var aPair = new KeyValuePair<string, IPTObjectBase>(aTitle, aPtBook);
            aProject.ListData.Add(aPair);
        }

        public static void AddToRequirementBook(ref PTRequirementBook aWorkBook, string aTitle, PTChapter aPtChapter)
        {
            if ((string.IsNullOrEmpty(aTitle) || aWorkBook == null))
            {
                Console.WriteLine($"Cannot store chapter with empty key to book!{Environment.NewLine}");
                return;
            }

            var aPair = new KeyValuePair<string, IPTObjectBase>(aTitle, aPtChapter);
            aWorkBook.ListData.Add(aPair);
        }

        /// <summary>
        /// Unlike the other Add methods, the pair's value type here is SapArticleInfo rather than
        /// IPTObjectBase.
        /// </summary>
        public static void AddToPriceList(ref SapModelPriceList aPriceList, string aTitle, SapArticleInfo anArticleInfo)
        {
            if ((string.IsNullOrEmpty(aTitle) || aPriceList == null))
            {
                Console.WriteLine($"Cannot store article info with empty key to price list!{Environment.NewLine}");
                return;
            }

            var aPair = new KeyValuePair<string, SapArticleInfo>(aTitle, anArticleInfo);
            aPriceList.ListData.Add(aPair);
        }

        public static void AddToChapter(ref PTChapter aPtChapter, string aTitle, IPTObjectBase anObject)
        {
            if ((string.IsNullOrEmpty(aTitle) || aPtChapter == null))
            {
                Console.WriteLine($"Cannot store an object with empty key to chapter!{Environment.NewLine}");
                return;
            }

            var aPair = new KeyValuePair<string, IPTObjectBase>(aTitle, anObject);
            aPtChapter.ListData.Add(aPair);
        }

        public static PTDemand? CreateDemand(PTProject aProject, ref PTRequirementBook aTarget, string aDemandKey, string aComplianceKey, string aMetaInfo = "", bool anIsCommentMandatoryFlag = false, bool anIsAttachmentMandatoryFlag = false, string aParagraph = "", string aDetailedDescription = "")
        {
            return null;
        }

        public static PTDemand? CreateDemand(PTProject aProject, ref PTChapter aTarget, string aDemandKey, string aComplianceKey, string aMetaInfo = "", bool anIsCommentMandatoryFlag = false, bool anIsAttachmentMandatoryFlag = false, string aParagraph = "", string aDetailedDescription = "")
        {
            return null;
        }

        public static void ChangeComplianceTypeForDemand(PTProject aProject, PTDemand aDemand, string aComplianceKey)
        {
            // The compliance index is reset to 0 only when the type actually changes, and passing
            // the current type keeps the index. For example, a demand at index 3 moved to a
            // different type ends at index 0.
            var aNewType = aProject.GetComplianceType(aComplianceKey);
            if (aDemand.ComplianceType == aNewType) return;
            aDemand.ComplianceType = aNewType;
            aDemand.ComplianceIndex = 0;
        }

        public static void ChangeChapterWeight(IPTObjectBase theRootChapterOrBook, PTChapter aChapterToReweight, double aNewWeight)
        {
        }
    }
}
