/*
 * Builds a procurement project model and the objects inside it, such as demand and compliance
 * types, keywords, members, documents, price lists, demands, article rows and supplier response
 * lists, and adds many of them to the project. Most created objects get their ID from the
 * project's GetAndReserveNextPTUniqueID, so the order of calls fixes which ID each object
 * receives. Settings, localized strings, exceptions and the model version all come through the
 * shared root object, so Root must be set before any instance method runs. Adding a language seeds
 * that locale's demand and compliance types first and then its keywords, and the keyword step
 * depends on those types already existing. Static helpers at the end turn a string or a byte array
 * into an uppercase hex MD5 hash.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Factories
{
    public class PTBuilder
    {
        /// <summary>
        /// Shared root that supplies app settings, the language manager, the exception factory, the
        /// IO manager and the phrase builder; instance methods read it without a null check.
        /// </summary>
        private IRoot _root;

        /// <summary>
        /// Write-only injection point, so the builder cannot hand its root back to other code.
        /// </summary>
        public IRoot Root { set => _root = value; }



        #region Project

        /// <summary>
        /// Builds a new project seeded for one language, adds the given members without duplicates,
        /// then seeds default demand and compliance types and keywords for that language; the
        /// project is returned and not saved anywhere.
        /// </summary>
        public virtual PTProcurementProject CreateProject(
            string aProjectName,
            string aProjectFilePath,
            string aProjectCode = "",
            string aCurrency = "SEK",
            bool anIsPublicProcuremntFlag = false,
            CultureInfo aProjectLanguage = null,
            IEnumerable<PTContactModel> someProjectMembers = null)
        {
            // A null language falls back to the user's locale from app settings, so the project
            // always starts with exactly one language.
            aProjectLanguage ??= _root.ApplicationViewModel.AppSettings.UserLocale;

            // The language list is filled here so the seeding helpers below, which throw for a
            // language not in the project, accept this language; LastPTUniqueID starts at 1 and
            // the model version is the IO manager's latest project version.
            PTProcurementProject project = new()
            {
                ApplicationVersion = Assembly.GetEntryAssembly().GetName().Version.ToString(),
                ProjectName = aProjectName,
                ProjectCode = aProjectCode,
                Currency = aCurrency,
                IsPublicProcurement = anIsPublicProcuremntFlag,
                DocumentTypeWeightProportions = new()
                {
                    TotalDemandDocumentsWeight = _root.ApplicationViewModel.AppSettings.DefaultTotalWeightDemandDocuments,
                    TotalFunctionalDemandDocumentsWeight = _root.ApplicationViewModel.AppSettings.DefaultTotalWeightFunctionalDemandDocuments,
                    TotalPriceListsWeight = _root.ApplicationViewModel.AppSettings.DefaultTotalWeightPriceLists
                },
                FilePath = aProjectFilePath,
                ProjectLanguages = new() { aProjectLanguage },
                Keywords = new(),
                LastPTUniqueID = 1,
                ModelVersion = _root.IOManager.LatestProjectVersion,
                ProjectSearchPhrases = _root.PTPhraseBuilder.InitializeProjectSearchPhrases()
            };

            // A null member list is skipped; the helper would otherwise enumerate null.
            if (someProjectMembers != null)
            {
                AddToProject_ProjectMembers(ref project, someProjectMembers);
            }

            // Types must be seeded before keywords, because the keyword step looks each resolved
            // key up in DemandAndComplianceTypes and throws when it is missing.
            AddToProject_DefaultDemandAndComplianceTypesForLocale(ref project, aProjectLanguage);
            AddToProject_DefaultKeywordsForLocale(ref project, aProjectLanguage);

            // Final check that every keyword group for the new language points at an existing
            // demand and compliance type key; any gap throws an ArgumentException built by the
            // root's exception factory.
            foreach (var keywordsDemandType in project.Keywords[aProjectLanguage])
            {
                if (!project.DemandAndComplianceTypes.ContainsKey(keywordsDemandType.DefaultDemandAndComplianceTypeKey))
                    throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_DemandsAndComplianceTypeKeyCouldntBeResolved, keywordsDemandType.DefaultDemandAndComplianceTypeKey);
            }

            return project;
        }

        #endregion


        #region Above models

        /// <summary>
        /// Adds one demand and compliance type per default in app settings, keyed by the default's
        /// key resolved for the given locale; a resolved key already in the project is skipped, so
        /// calling this again for the same locale adds nothing.
        /// </summary>
        public virtual void AddToProject_DefaultDemandAndComplianceTypesForLocale(ref PTProcurementProject aProject, CultureInfo aLocale)
        {
            // The locale must already be in ProjectLanguages; a null locale appears as "null" in
            // the exception text.
            if (!aProject.ProjectLanguages.Contains(aLocale))
                throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_LanguageNotPartOfProject, aLocale?.ToString() ?? "null");

            var defDemandComplianceTypesList = _root.ApplicationViewModel.AppSettings.DefaultDemandComplianceTypes;

            // Works on the existing dictionary, or on a new one when the project has none yet,
            // which is stored back at the end.
            var demandAndComplianceTypes = aProject.DemandAndComplianceTypes ?? new();

            foreach (var demandAndComplianceType in defDemandComplianceTypesList)
            {
                // A default whose key resolves to null, empty or whitespace for this locale stops
                // the whole call with an exception.
                var key = _root.LanguageManager.Resolve(aLocale, demandAndComplianceType.Key);

                if (string.IsNullOrWhiteSpace(key))
                    throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_DemandsAndComplianceTypeKeyCouldntBeResolved, demandAndComplianceType.Key);

                // For example, if the default key resolves to the same text in two locales, the
                // second locale reuses the first entry instead of adding a duplicate.
                if (!demandAndComplianceTypes.ContainsKey(key))
                {
                    var isMandatory = demandAndComplianceType.Value.IsShallDemand;
                    var weight = demandAndComplianceType.Value.Weight;

                    try
                    {
                        // Option labels are translated for the locale while their numeric values
                        // are copied unchanged.
                        var options = demandAndComplianceType.Value.Options.ConvertAll(
                            (x) => new KeyValuePair<string, double>(_root.LanguageManager.Resolve(aLocale, x.Key), x.Value)
                        );

                        PTDemandAndComplianceType demandType = new(aProject.GetAndReserveNextPTUniqueID)
                        {
                            IsMandatory = isMandatory,
                            Weight = weight,
                            Options = options
                        };

                        demandAndComplianceTypes.Add(key, demandType);
                    }
                    catch (System.ArgumentNullException ex)
                    {
                        // ArgumentNullException derives from ArgumentException, so it must be
                        // caught first; both are wrapped in a PTException that names the resolved
                        // key.
                        throw new PTException(ex, LocStrings.Exception_DemandsAndComplianceTypeKeyCouldntBeResolved, key);
                    }
                    catch (System.ArgumentException ex)
                    {
                        throw new PTException(ex, LocStrings.Exception_DemandsAndComplianceTypeKeyCouldntBeResolved, key);
                    }
                }
            }

            // Needed only when the project started with no dictionary; otherwise the same instance
            // was changed in place.
            aProject.DemandAndComplianceTypes = demandAndComplianceTypes;
        }

        /// <summary>
        /// Merges the default keywords from app settings into the keyword groups for one project
        /// language; each keyword string is resolved for the language, split and added to the group
        /// of its demand and compliance type.
        /// </summary>
        public virtual void AddToProject_DefaultKeywordsForLocale(ref PTProcurementProject aProject, CultureInfo aProjectLanguage)
        {
            if (!aProject.ProjectLanguages.Contains(aProjectLanguage))
                throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_LanguageNotPartOfProject, aProjectLanguage?.ToString() ?? "null");

            var defaultKeywords = _root.ApplicationViewModel.AppSettings.DefaultKeywordsForDemandTypes;
            // Read without a null fallback, so the types for this language must be seeded before
            // this runs.
            var demandAndComplianceTypes = aProject.DemandAndComplianceTypes;

            var keywords = aProject.Keywords ?? new();
            // The language gets an empty list of keyword groups the first time it is seen.
            if (!keywords.ContainsKey(aProjectLanguage))
                keywords[aProjectLanguage] = new();

            var keywordsForCurrentProjectLanguage = keywords[aProjectLanguage];

            foreach (var keywordsDemandType in defaultKeywords)
            {
                // The default type key is resolved for this language so it matches the keys
                // written by the type seeding step.
                var demandAndComplianceTypeKey = _root.LanguageManager.Resolve(aProjectLanguage, keywordsDemandType.DefaultDemandComplianceKey);

                if (string.IsNullOrWhiteSpace(demandAndComplianceTypeKey))
                    throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_DemandsAndComplianceTypeKeyCouldntBeResolved, demandAndComplianceTypeKey);

                // A resolved key that names no existing type throws, which keeps each keyword
                // group tied to a real type.
                if (!demandAndComplianceTypes.ContainsKey(demandAndComplianceTypeKey))
                    throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_DemandsAndComplianceTypeKeyCouldntBeResolved, demandAndComplianceTypeKey);

                // Returns the matching group or appends a new empty one to this language's list.
                var kwList = GetKeywordsForDemandTypeFromList(ref keywordsForCurrentProjectLanguage, demandAndComplianceTypeKey);
                var keywordsString = _root.LanguageManager.Resolve(aProjectLanguage, keywordsDemandType.KeywordsStringKey);
                // Splits on commas and semicolons, trims and drops blanks; for example " a, b;;c "
                // gives a, b and c.
                var keywordsStringList = keywordsString?.Split(new[] { ',', ';' }).Select(x => x.Trim()).Where(x => !string.IsNullOrWhiteSpace(x)).ToList();

                // A key that resolves to null, or to only separators and spaces, throws instead of
                // leaving an empty group.
                if (keywordsStringList == null || keywordsStringList.Count == 0)
                    throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_DefaultKeywordsCouldntBeResolved, keywordsDemandType.KeywordsStringKey);

                // Keywords already in the group are skipped by exact, case-sensitive match, so
                // merging the defaults twice adds nothing.
                foreach (var keyword in keywordsStringList)
                {
                    if (!kwList.Keywords.Contains(keyword))
                        kwList.Keywords.Add(keyword);
                }
            }

            aProject.Keywords = keywords;
        }

        /// <summary>
        /// Adds a language to the project and seeds its types and then its keywords; the language
        /// has to be added first because both helpers throw for a language not in the project.
        /// </summary>
        public virtual void AddToProject_ProjectLanguage(ref PTProcurementProject aProject, CultureInfo aLocale)
        {
            // Appended without a Contains check; CreateDocumentOrPriceList checks membership
            // before calling this.
            aProject.ProjectLanguages.Add(aLocale);
            AddToProject_DefaultDemandAndComplianceTypesForLocale(ref aProject, aLocale);
            AddToProject_DefaultKeywordsForLocale(ref aProject, aLocale);
        }

        /// <summary>
        /// Adds one member unless it is null or the list already holds the same instance or a
        /// member with equal FullName, Initials and Company.
        /// </summary>
        public virtual void AddToProject_ProjectMember(ref PTProcurementProject aProject, PTContactModel aNewTeamMember)
        {
            // Check if newTeamMember is already Contact
            if (aNewTeamMember == null || aProject.ProjectMembers.Exists(x => x == aNewTeamMember || (x.FullName == aNewTeamMember.FullName && x.Initials == aNewTeamMember.Initials && x.Company == aNewTeamMember.Company))) return;
            aProject.ProjectMembers.Add(aNewTeamMember);
        }

        /// <summary>
        /// Passes each member to the single-member method, so null entries and duplicates,
        /// including duplicates within this batch, are skipped.
        /// </summary>
        public virtual void AddToProject_ProjectMembers(ref PTProcurementProject aProject, IEnumerable<PTContactModel> someNewTeamMembers)
        {
            foreach (var team_member in someNewTeamMembers)
            {
                AddToProject_ProjectMember(ref aProject, team_member);
            }
        }

        /// <summary>
        /// Records a supplier's answer in a response list; with a revision it compares the answer
        /// to that company's latest one and either bumps the latest revision number or inserts the
        /// answer as a new latest revision, and without one it starts a new company list at
        /// revision 0.
        /// </summary>
        public virtual void AddToProject_RFQResponseAnswer(
            ref PTProcurementProject aProject,
            ref PTRFQResponseListModel aRFQResponseListModel,
            PTRFQResponseModel aNewResponse,
            int aCompanyId,
            bool aRevision,
            EPTTypes anAnswerType)
        {
            bool hasRevision = aRevision;
            PTRFQSingleCompanyResponseListModel singleCompanyResponse = null;
            // A revision is only possible when a list for this company exists and holds at least
            // one answer; otherwise the call falls through to the new-list path.
            if (aRevision)
            {
                singleCompanyResponse = aRFQResponseListModel.ListData.Find(c => c.CompanyId == aCompanyId);
                if (singleCompanyResponse == null || singleCompanyResponse.ListData.Count == 0)
                    hasRevision = false;
            }

            if (hasRevision)
            {
                // Relies on the invariant kept below that index 0 holds the newest revision.
                PTRFQResponseModel latestRevision = singleCompanyResponse[0]; // "Latest" revision is always first element in list

                if (latestRevision == null)
                    throw _root.ExceptionFactory.CreateException<System.NullReferenceException>(LocStrings.Exception_NullReference);

                // For example, a latest revision number of 2 gives 3, whether or not a new answer
                // is stored.
                int tempRevNumber = latestRevision.RevisionNumber + 1;

                bool revisionIsEqualToLatestRevision = false;
                // Only functional demand, demand and price article answers can be revised; any
                // other type throws.
                switch (anAnswerType)
                {
                    case EPTTypes.FunctionalDemand:
                        {
                            // An answer with no comment and no attachments is treated as
                            // unchanged, so it only raises the revision number of the latest
                            // answer.
                            if (string.IsNullOrWhiteSpace(aNewResponse.Comment) && (aNewResponse.FileAttachments == null || aNewResponse.FileAttachments.Count == 0))
                                revisionIsEqualToLatestRevision = true;
                            else
                                revisionIsEqualToLatestRevision = ModelMethods.AreEqualFunctionalDemandResponseAnswers(aNewResponse, latestRevision);
                        }
                        break;
                    case EPTTypes.Demand:
                        {
                            if (string.IsNullOrWhiteSpace(aNewResponse.Comment) && (aNewResponse.FileAttachments == null || aNewResponse.FileAttachments.Count == 0))
                                revisionIsEqualToLatestRevision = true;
                            else
                                revisionIsEqualToLatestRevision = ModelMethods.AreEqualDemandResponseAnswers(aNewResponse, latestRevision);
                        }
                        break;
                    case EPTTypes.PriceArticleInfo:
                        {
                            // Price article answers are compared as the price article response
                            // type; the casts use as, so a different runtime type gives null here.
                            PTRFQPriceArticleInfoResponseModel priceArticleResponseModel = aNewResponse as PTRFQPriceArticleInfoResponseModel;
                            PTRFQPriceArticleInfoResponseModel latestPriceArticleRevision = latestRevision as PTRFQPriceArticleInfoResponseModel;
                            revisionIsEqualToLatestRevision = ModelMethods.AreEqualPriceListResponseAnswers(priceArticleResponseModel, latestPriceArticleRevision);
                        }
                        break;
                    default:
                        throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_InvalidArgument);
                }

                // An unchanged answer keeps the stored object and moves its revision number up by
                // one.
                if (revisionIsEqualToLatestRevision) // Latest revision, save only revision number
                {
                    singleCompanyResponse[0].RevisionNumber = tempRevNumber;
                }
                else // Save new revision
                {
                    // The new answer takes over the previous supplier bid compliance index and
                    // goes to index 0, keeping the newest revision first.
                    aNewResponse.RevisionNumber = tempRevNumber;
                    aNewResponse.SupplierBidComplianceIndex = latestRevision.SupplierBidComplianceIndex; // New revision will have same SupplierBitCompliance as previous
                    singleCompanyResponse.ListData.Insert(0, aNewResponse); // Have newest revision as index = 0
                }
            }
            else
            {
                //// Else, create PTRFQSingleCompanyResponseListModel for new revision
                aNewResponse.RevisionNumber = 0;
                // A first answer starts with a supplier bid compliance index equal to its own
                // compliance index.
                aNewResponse.SupplierBidComplianceIndex = aNewResponse.ComplianceIndex;
                // The company list is made through the root's builder, so an override on that
                // instance applies here too, and it takes a new project ID.
                PTRFQSingleCompanyResponseListModel aResponseList = _root.PTBuilder.CreateRFQSingleCompanyResponseListModel(ref aProject, aCompanyId);
                aResponseList.ListData.Add(aNewResponse);
                aRFQResponseListModel.ListData.Add(aResponseList);
            }
        }

        /// <summary>
        /// Creates a supplier contact with a new project ID and the given position; it is not added
        /// to the project.
        /// </summary>
        public virtual PTSupplierContactModel CreateSupplierContactModel(ref PTProcurementProject aProject, SupplierPosition aSupplierPosition)
        {
            return new(aProject.GetAndReserveNextPTUniqueID)
            {
                SupplierPosition = aSupplierPosition
            };
        }

        /// <summary>
        /// Creates a member and appends it directly, without the duplicate check used by
        /// AddToProject_ProjectMember.
        /// </summary>
        public virtual PTContactModel CreateInProject_ProjectMember(ref PTProcurementProject aProject, string aFullName, string someInitials = null)
        {
            // Null or whitespace initials are derived from the full name by
            // StringHelpers.GetInitials.
            if (someInitials.IsNullOrWhiteSpace())
            {
                someInitials = StringHelpers.GetInitials(aFullName);
            }

            PTContactModel member = new()
            {
                FullName = aFullName,
                Initials = someInitials,
            };
            aProject.ProjectMembers.Add(member);

            return member;
        }

        /// <summary>
        /// These three wrappers default to the project's first language, so the project must hold
        /// at least one language.
        /// </summary>
        public virtual PTDocumentModel CreateInProject_DemandDocument(ref PTProcurementProject aProject, CultureInfo aDocumentLanguage = null)
            => CreateInProject_DocumentOrPriceList(ref aProject, EPTTypes.DemandDocument, aDocumentLanguage ?? aProject.ProjectLanguages[0]);
        public virtual PTDocumentModel CreateInProject_FunctionalDemandDocument(ref PTProcurementProject aProject, CultureInfo aDocumentLanguage = null)
            => CreateInProject_DocumentOrPriceList(ref aProject, EPTTypes.FunctionalDemandDocument, aDocumentLanguage ?? aProject.ProjectLanguages[0]);
        public virtual PTDocumentModel CreateInProject_PolicyDocument(ref PTProcurementProject aProject, CultureInfo aDocumentLanguage = null)
            => CreateInProject_DocumentOrPriceList(ref aProject, EPTTypes.PolicyDocument, aDocumentLanguage ?? aProject.ProjectLanguages[0]);

        /// <summary>
        /// Creates a price list, adds it to the project and sets its vendor info; a null language
        /// is left for CreateDocumentOrPriceList to replace with the first project language.
        /// </summary>
        public virtual PTPriceListModel CreateInProject_PriceList(ref PTProcurementProject aProject,
            CultureInfo aDocumentLanguage = null, VendorInfoModel aVendorInfoModel = null)
        {
            // The as cast works because the PriceList type always builds a PTPriceListModel below.
            var priceList = CreateInProject_DocumentOrPriceList(ref aProject, EPTTypes.PriceList, aDocumentLanguage) as PTPriceListModel;
            priceList.VendorInfo = aVendorInfoModel ?? new VendorInfoModel();
            return priceList;
        }

        /// <summary>
        /// Creates a document or price list and then appends it to the project's
        /// DocumentsAndPriceLists.
        /// </summary>
        public virtual PTDocumentModel CreateInProject_DocumentOrPriceList(ref PTProcurementProject aProject, EPTTypes aDocumentType, CultureInfo aDocumentLanguage)
        {
            var newDocument = CreateDocumentOrPriceList(ref aProject, aDocumentType, aDocumentLanguage);
            AddToProject_DocumentOrPriceList(ref aProject, newDocument);
            return newDocument;
        }

        public virtual void AddToProject_DocumentOrPriceList(ref PTProcurementProject aProject, PTDocumentModel aDocument)
            => aProject.DocumentsAndPriceLists.ListData.Add(aDocument);

        public virtual PTDocumentModel CreateFunctionalDemandDocument(ref PTProcurementProject aProject, CultureInfo aDocumentLanguage = null)
            => CreateDocumentOrPriceList(ref aProject, EPTTypes.FunctionalDemandDocument, aDocumentLanguage);

        public virtual PTPriceListModel CreatePriceList(ref PTProcurementProject aProject,
            CultureInfo aDocumentLanguage = null, VendorInfoModel aVendorInfoModel = null)
        {
            var priceList = CreateDocumentOrPriceList(ref aProject, EPTTypes.PriceList, aDocumentLanguage) as PTPriceListModel;
            priceList.VendorInfo = aVendorInfoModel ?? new VendorInfoModel();
            return priceList;
        }

        /// <summary>
        /// Creates one of the four document types without adding it to the project; a null language
        /// becomes the first project language, and a language the project lacks is added along with
        /// its default types and keywords.
        /// </summary>
        public virtual PTDocumentModel CreateDocumentOrPriceList(ref PTProcurementProject aProject, EPTTypes aDocumentType, CultureInfo aDocumentLanguage)
        {
            var allowedDocumentTypes = new List<EPTTypes>()
                {
                    EPTTypes.DemandDocument,
                    EPTTypes.FunctionalDemandDocument,
                    EPTTypes.PolicyDocument,
                    EPTTypes.PriceList
                };

            // Any other type throws a plain ArgumentException, not one from the exception factory.
            if (!allowedDocumentTypes.Contains(aDocumentType))
                throw new System.ArgumentException($"Parameter aDocumentType is EPPTypes.{aDocumentType} which is not an allowed document type.");

            // The language is handled before the ID is reserved, so IDs taken by newly seeded
            // types come before the document's ID.
            if (aDocumentLanguage == null)
                aDocumentLanguage = aProject.ProjectLanguages[0];
            else if (!aProject.ProjectLanguages.Contains(aDocumentLanguage))
                AddToProject_ProjectLanguage(ref aProject, aDocumentLanguage);

            var documentID = aProject.GetAndReserveNextPTUniqueID;
            PTDocumentModel newDocument;
            // Price lists get their own model type with an empty MiscLabels collection; other
            // types share PTDocumentModel with the type stored on it.
            if (aDocumentType == EPTTypes.PriceList)
            {
                newDocument = new PTPriceListModel(aDocumentLanguage, documentID)
                {
                    MiscLabels = new()
                };
            }
            else
            {
                newDocument = new PTDocumentModel(aDocumentType, aDocumentLanguage, documentID);
            }

            return newDocument;
        }

        public virtual PTChapterModel CreateChapter(ref PTProcurementProject aProject)
        {
            return new(aProject.GetAndReserveNextPTUniqueID);
        }

        /// <summary>
        /// Finds the type by its key and creates the demand with it; an unknown key throws before
        /// any ID is reserved.
        /// </summary>
        public virtual PTDemandModel CreateDemand(ref PTProcurementProject aProject, string aShortDemandStatement, string aDemandAndComplianceTypeKey, string aDetailedDescription = "", string aParagraph = "", int aParagraphID = -1)
        {
            if (!aProject.DemandAndComplianceTypes.TryGetValue(aDemandAndComplianceTypeKey, out var demandAndComplianceType))
                throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_DefaultDemandTypeNotFoundInDefaultTypeList);

            return CreateDemand(ref aProject, aShortDemandStatement, demandAndComplianceType, aDetailedDescription, aParagraph, aParagraphID);
        }

        /// <summary>
        /// Creates a demand for a type that must be one of the project's dictionary values; the
        /// demand, its response list and its snapshot list each take a new project ID, in that
        /// order.
        /// </summary>
        public virtual PTDemandModel CreateDemand(ref PTProcurementProject aProject, string aDemandStatement, PTDemandAndComplianceType aDemandAndComplianceType, string aDetailedDescription = "", string aParagraph = "", int aParagraphID = -1)
        {
            // ContainsValue scans every value using the type's equality, so a type not stored in
            // this project is rejected.
            if (!aProject.DemandAndComplianceTypes.ContainsValue(aDemandAndComplianceType))
                throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_DefaultDemandTypeNotFoundInDefaultTypeList);

            PTDemandModel demand = new(aProject.GetAndReserveNextPTUniqueID)
            {
                Title = aDemandStatement,
                DemandAndComplianceType = aDemandAndComplianceType,
                RFQResponses = CreateRFQResponseListModel(ref aProject),
                Snapshots = CreateDemandSnapshotsListModel(ref aProject),
                DetailedDescription = aDetailedDescription,
                Paragraph = aParagraph,
                ParagraphID = aParagraphID
            };

            return demand;
        }

        /// <summary>
        /// Creates a price article row and appends it to the given price list; all values are
        /// passed through unchanged.
        /// </summary>
        public virtual PTPriceArticleInfoModel CreateInPriceList_PriceArticleInfo(
            ref PTProcurementProject aProject,
            ref PTPriceListModel aPriceList,
            string anArticleNumber = "",
            string aDescription = "",
            string aVendorMaterialNumber = "",
            double aTargetShareOfTotalBusiness = 0.0,
            uint aTargetQuantity = 1,
            string anOrdPriceUnit = "",
            decimal aNetPrice = 0,
            double aQuantityConversion = 0.0,
            string anOrderingUnit = "",
            string aProductionUnit = "",
            string aWarehouse = "",
            int aPlannedDelivery = 0,
            decimal aTargetPrice = 0,
            string aText = "",
            string aLineItemText = ""
            , string aMaterialCode = ""
        )
        {
            var model = CreatePriceArticleInfo(ref aProject, anArticleNumber, aDescription, aVendorMaterialNumber, aTargetShareOfTotalBusiness, aTargetQuantity, anOrdPriceUnit, aNetPrice, aQuantityConversion, anOrderingUnit, aProductionUnit, aWarehouse, aPlannedDelivery, aTargetPrice, aText, aLineItemText, aMaterialCode);
            aPriceList.ListData.Add(model);
            return model;
        }

        /// <summary>
        /// Builds a price article row with a new project ID and its own empty response list, which
        /// takes the next ID after the row; it is not added to any price list.
        /// </summary>
        public virtual PTPriceArticleInfoModel CreatePriceArticleInfo(
            ref PTProcurementProject aProject,
            string anArticleNumber = "",
            string aDescription = "",
            string aVendorMaterialNumber = "",
            double aTargetShareOfTotalBusiness = 0.0,
            uint aTargetQuantity = 1,
            string anOrdPriceUnit = "",
            decimal aNetPrice = 0,
            double aQuantityConversion = 0.0,
            string anOrderingUnit = "",
            string aProductionUnit = "",
            string aWarehouse = "",
            int aPlannedDelivery = 0,
            decimal aTargetPrice = 0,
            string aText = "",
            string aLineItemText = ""
        ,
            string aMaterialCode = ""
        )
        {
            PTPriceArticleInfoModel model = new(aProject.GetAndReserveNextPTUniqueID)
            {
                ArticleNumber = anArticleNumber,
                Description = aDescription,
                VendorMaterialNumber = aVendorMaterialNumber,
                TargetShareOfTotalBusiness = aTargetShareOfTotalBusiness,
                TargetQuantity = aTargetQuantity,
                OrdPriceUnit = anOrdPriceUnit,
                NetPrice = aNetPrice,
                QuantityConversion = aQuantityConversion,
                OrderingUnit = anOrderingUnit,
                ProductionUnit = aProductionUnit,
                Warehouse = aWarehouse,
                PlannedDelivery = aPlannedDelivery,
                TargetPrice = aTargetPrice,
                Text = aText,
                LineItemText = aLineItemText,
                MaterialCode = aMaterialCode,
                RFQResponses = CreateRFQResponseListModel(ref aProject)
            };

            return model;
        }


        /// <summary>
        /// Creates a functional demand with its own response and snapshot lists, a responsible
        /// person and a set of requirement levels; nothing is added to the project.
        /// </summary>
        public virtual PTFunctionalDemandModel CreateFunctionalDemand(
            ref PTProcurementProject aProject,
            string aDemandStatement,
            string anEvalMethod,
            bool anIsMandatoryFlag = false,
            int aNumberOfRequirementLevels = 2,
            string aDetailedDescription = "",
            string aParagraph = "",
            int aParagraphID = -1,
            string aPersonResponsible = "",
            double aWeight = -1,
            EWeightType aWeightType = EWeightType.Automatic)
        {
            // The responsible person is a new contact and is not added to ProjectMembers.
            PTContactModel contact = new()
            {
                FullName = aPersonResponsible,
                Initials = StringHelpers.GetInitials(aPersonResponsible)
            };

            // A negative weight, such as the default -1, means no weight was given: a mandatory
            // demand gets 0 and any other gets DefaultShouldDemandWeight from app settings.
            if (aWeight < 0)
            {
                aWeight = anIsMandatoryFlag ? 0 : _root.ApplicationViewModel.AppSettings.DefaultShouldDemandWeight;
            }

            PTFunctionalDemandModel demand = new(aProject.GetAndReserveNextPTUniqueID)
            {
                Title = aDemandStatement,
                DetailedDescription = aDetailedDescription,
                EvalMethod = anEvalMethod,
                RFQResponses = CreateRFQResponseListModel(ref aProject),
                Snapshots = CreateFunctionalDemandSnapshotsListModel(ref aProject),
                Paragraph = aParagraph,
                ParagraphID = aParagraphID,
                Weight = aWeight,
                WeightType = aWeightType,
                PersonResponsible = contact
            };

            // Levels are scored from zero up; the default of 2 gives two levels with 0 and 1
            // points and empty descriptions, and 0 or less gives none.
            for (int i = 0; i < aNumberOfRequirementLevels; i++)
            {
                demand.RequirementLevels.Add(new() { RequirementDescription = "", Points = i });
            }

            return demand;
        }

        /// <summary>
        /// Creates company info with a new project ID; it is not added to the project.
        /// </summary>
        public virtual PTCompanyInfoModel CreateCompanyInfoModel(ref PTProcurementProject aProject)
        {
            return new(aProject.GetAndReserveNextPTUniqueID);
        }

        /// <summary>
        /// The title is the file name part of the path, so a path ending in docs\spec.pdf gives
        /// spec.pdf; the file itself is not read.
        /// </summary>
        public virtual PTFileAttachmentModel CreateFileAttachment(ref PTProcurementProject aProject, string aFilePath)
        {
            PTFileAttachmentModel myFile = new(aProject.GetAndReserveNextPTUniqueID)
            {
                Title = System.IO.Path.GetFileName(aFilePath),
                FilePath = aFilePath
            };
            return myFile;
        }

        /// <summary>
        /// Returns a company list model with a new project ID; it is not added to the project.
        /// </summary>
        public virtual RFQCompanyListModel CompanyInfoModel(ref PTProcurementProject aProject)
        {
            return new(aProject.GetAndReserveNextPTUniqueID);
        }

        /// <summary>
        /// These factories only reserve an ID and create the model; callers decide where the result
        /// is stored.
        /// </summary>
        public virtual PTRFQResponseListModel CreateRFQResponseListModel(ref PTProcurementProject aProject)
        {
            return new(aProject.GetAndReserveNextPTUniqueID);
        }

        /// <summary>
        /// The company ID is stored on the list so AddToProject_RFQResponseAnswer can find that
        /// company's answers later.
        /// </summary>
        public virtual PTRFQSingleCompanyResponseListModel CreateRFQSingleCompanyResponseListModel(ref PTProcurementProject aProject, int aCompanyId)
        {
            return new(aProject.GetAndReserveNextPTUniqueID, aCompanyId);
        }

        public virtual PTRFQResponseModel CreateRFQResponseModel(ref PTProcurementProject aProject, int aCompanyId)
        {
            return new(aProject.GetAndReserveNextPTUniqueID, aCompanyId);
        }

        public virtual PTRFQPriceArticleInfoResponseModel CreateRFQPriceArticleInfoResponseModel(ref PTProcurementProject aProject, int aCompanyId)
        {
            return new(aProject.GetAndReserveNextPTUniqueID, aCompanyId);
        }

        /// <summary>
        /// Snapshot lists are created along with each demand or functional demand.
        /// </summary>
        public virtual PTDemandSnapshotsListModel CreateDemandSnapshotsListModel(ref PTProcurementProject aProject)
            => new(aProject.GetAndReserveNextPTUniqueID);

        public virtual PTFunctionalDemandSnapshotsListModel CreateFunctionalDemandSnapshotsListModel(ref PTProcurementProject aProject)
            => new(aProject.GetAndReserveNextPTUniqueID);

        #endregion

        /// <summary>
        /// Hashes the UTF-8 bytes of the string through the byte array overload, so equal text
        /// always gives the same hash.
        /// </summary>
        public static string CalculateMD5Hash(string aDataString)
        {
            // UTF-8 encoding keeps every character distinct and gives the same bytes as ASCII for
            // ASCII-only text. A null string is not turned into an empty
            // hash here, unlike a null array.
            return CalculateMD5Hash(Encoding.UTF8.GetBytes(aDataString));
        }

        /// <summary>
        /// Returns the MD5 of the bytes as uppercase hex, two digits per byte, which is 32
        /// characters for the 16-byte hash; a null array gives an empty string.
        /// </summary>
        public static string CalculateMD5Hash(byte[] aDataArr)
        {
            var sb = new StringBuilder();
            if (aDataArr != null)
            {
                byte[] hash = MD5.Create().ComputeHash(aDataArr);

                for (int i = 0; i < hash.Length; i++)
                {
                    // The X2 format pads each byte to two digits, so a byte of 10 becomes 0A and
                    // the total length stays fixed.
                    sb.Append(hash[i].ToString("X2"));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Finds the keyword group for a type key by linear search, or appends a new group with an
        /// empty keyword list, so each key has at most one group per language.
        /// </summary>
        private KeywordsForDemandType GetKeywordsForDemandTypeFromList(ref List<KeywordsForDemandType> aProjectKeywordsForCurrentLanguage, string aDemandAndComplianceTypeKey)
        {
            foreach (var kwForDemandType in aProjectKeywordsForCurrentLanguage)
            {
                if (kwForDemandType.DefaultDemandAndComplianceTypeKey == aDemandAndComplianceTypeKey)
                    return kwForDemandType;
            }
            var newKwList = new KeywordsForDemandType()
            {
                DefaultDemandAndComplianceTypeKey = aDemandAndComplianceTypeKey,
                Keywords = new List<string>()
            };
            // Appending here puts the new group straight into the project's list for the current
            // language.
            aProjectKeywordsForCurrentLanguage.Add(newKwList);
            return newKwList;
        }
    }
}
