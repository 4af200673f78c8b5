/*
 * Builds an English test project through PTBuilder and adds demand documents, suppliers and their
 * answers in the way the tender importer stores them, then runs weighting and scoring with
 * PTSummarizer. Each helper passes the shared Project field by ref to the builder, so everything
 * they create belongs to the same project.
 */
using System.Globalization;
using DrabeTia.Core;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Tests;

/// <summary>
/// A project built with PTBuilder, with demand documents and suppliers whose answers are
/// stored as the tender importer stores them.
/// </summary>
internal sealed class Tender
{
    private static readonly CultureInfo English = CultureInfo.GetCultureInfo("en");
    private readonly IRoot _root = TestRoot.Instance;
    /// <summary>
    /// A field rather than a property, because C# can pass only a field or variable by ref, as
    /// every builder call does.
    /// </summary>
    public PTProcurementProject Project = TestRoot.Instance.PTBuilder.CreateProject("Office chairs", "chairs.pt", aProjectLanguage: English);

    public (PTDocumentModel, PTDemandModel Shall, PTDemandModel Should) AddDocument()
    {
        var document = _root.PTBuilder.CreateInProject_DemandDocument(ref Project);
        var shall = _root.PTBuilder.CreateDemand(ref Project, "The chair shall be adjustable.",
            _root.LanguageManager.Resolve(English, LocStrings.DemandComplianceType_ShallDemand));
        var should = _root.PTBuilder.CreateDemand(ref Project, "The chair should have armrests.",
            _root.LanguageManager.Resolve(English, _root.ApplicationViewModel.AppSettings.DefaultShouldDemandKey));
        document.ListData.AddRange([shall, should]);
        return (document, shall, should);
    }

    public PTCompanyInfoModel AddSupplier(params (PTDemandModel Demand, string Option)[] someAnswers)
    {
        var company = _root.PTBuilder.CreateCompanyInfoModel(ref Project);
        Project.RespondingCompanies.Add(company);
        // Answers are stored in the order given, one response per pair.
        foreach (var (demand, option) in someAnswers) Answer(company, demand, option);
        return company;
    }

    public void Answer(PTCompanyInfoModel aCompany, PTDemandModel aDemand, string anOption, string aComment = null, bool aRevision = false)
    {
        var response = _root.PTBuilder.CreateRFQResponseModel(ref Project, aCompany.PTUniqueID);
        // An option name that is not in the demand's options gives -1, as FindIndex does, and that
        // is stored as the answer.
        response.ComplianceIndex = OptionIndex(aDemand, anOption);
        response.Comment = aComment;
        // A local is needed to pass the response list by ref.
        var responses = aDemand.RFQResponses;
        // With aRevision set, the response is stored as a revision of the company's answer on this
        // demand.
        _root.PTBuilder.AddToProject_RFQResponseAnswer(ref Project, ref responses, response, aCompany.PTUniqueID, aRevision, EPTTypes.Demand);
    }

    public static int OptionIndex(PTDemandModel aDemand, string anOption) =>
        aDemand.DemandAndComplianceType.Options.FindIndex(o => o.Key == anOption);

    /// <summary>The weight command, then the summarize command.</summary>
    public void CalculateWeightAndScores()
    {
        var summarizer = new PTSummarizer(_root);
        // Weights are calculated before scores, because the scores are built from each document's
        // weight.
        summarizer.CalculateWeight(Project);
        summarizer.CalculateScores(Project);
    }
}
