/*
 * Turns functional-demand data into stored attachments and display values. It rebuilds a demand's
 * attachment list from a comma-separated path string. It also maps a company's compliance index to
 * the points of the matching requirement level, and those points plus a comment to an evaluation
 * text. Throughout, -1 marks "no points", which the evaluation turns into a comment-only string.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;
using System;

namespace DrabeTia.Core.Helpers
{
    public class PTFunctionalDemandHelper
    {
        /// <summary>
        /// Clears the list first, so a null, empty or whitespace string leaves no attachments;
        /// entries are split on commas without trimming, blank ones such as the middle of "a,,b"
        /// are skipped, and every other entry becomes an attachment built by the root's PTBuilder
        /// for the project.
        /// </summary>
        public static void ReplaceFunctionalDemandAttachmentFilesWithCommaSeparetedString(ref PTProcurementProject aProject, ref PTFunctionalDemandModel aDemand, string someFilePaths)
        {
            aDemand.Attachments.Clear();

            if (string.IsNullOrWhiteSpace(someFilePaths))
            {
                return;
            }

            var FilePathAsSingleStrings = someFilePaths.Split(',');

            foreach (var filePath in FilePathAsSingleStrings)
            {
                if (!string.IsNullOrWhiteSpace(filePath))
                {
                    var attachment = Root.Instance.PTBuilder.CreateFileAttachment(ref aProject, filePath);

                    aDemand.Attachments.Add(attachment);
                }
            }
        }

        /// <summary>
        /// Returns -1 when the demand has no responses or none for the company; otherwise that
        /// response's compliance index selects the points.
        /// </summary>
        public static int GetLatestResponsePoints(in PTFunctionalDemandViewModel aDemand, int aCompanyId)
        {
            if (aDemand.RFQResponses.Items.IsEmpty())
            {
                return -1;
            }

            var singleCompanyLatestRevision = aDemand.RFQResponses.GetSingleCompanyResponseList(aCompanyId);

            if (singleCompanyLatestRevision == null)
            {
                return -1;
            }

            var complianceIndex = singleCompanyLatestRevision.ComplianceIndex;

            return GetFunctionalDemandResponsePointsByComplianceIndex(in aDemand, in complianceIndex);
        }

        /// <summary>
        /// Yields -1 for a null demand, missing levels or an index that IsValidIndex rejects, so
        /// the indexer is never reached out of range; e.g. index 2 with three levels returns the
        /// third level's Points.
        /// </summary>
        public static int GetFunctionalDemandResponsePointsByComplianceIndex(in PTFunctionalDemandViewModel aDemand, in int aComplianceIndex)
        {
            var points = -1;
            if (aDemand?.RequirementLevels != null)
            {
                if (aDemand.RequirementLevels.IsValidIndex(aComplianceIndex))
                {
                    points = aDemand.RequirementLevels[aComplianceIndex].Points;
                }
            }

            return points;
        }

        public static string GetFunctionalDemandEvaluation(in PTRFQResponseViewModel aResponse,
            in PTFunctionalDemandViewModel aDemand)
        {
            var complianceIndex = aResponse == null ? -1 : aResponse.ComplianceIndex;
            var points = GetFunctionalDemandResponsePointsByComplianceIndex(in aDemand, in complianceIndex);

            var publicResponse = aResponse?.PublicResponseToDemand;

            return GetFunctionalDemandEvaluation(in points, in publicResponse);
        }

        /// <summary>
        /// With 3 points, no comment gives "3" and comment "ok" gives "3: ok"; with -1 only the
        /// comment is returned, or an empty string for a blank one.
        /// </summary>
        public static string GetFunctionalDemandEvaluation(in int somePoints,
            in string aComment)
        {
            if (somePoints == -1)
            {
                // Hide awarded points when there are none
                var emptyOrComment = string.IsNullOrWhiteSpace(aComment) ? string.Empty : aComment;
                return emptyOrComment;
            }

            var pointsOrComment = string.IsNullOrWhiteSpace(aComment) ? somePoints.ToString() : $"{somePoints}: {aComment}";
            return pointsOrComment;
        }
    }
}
