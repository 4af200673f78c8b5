using System.Collections.Specialized;
using DrabeTia.Core;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// Weights and scores, and an evaluation saved on a response with the scores that follow. The
/// weight and summarize commands and the evaluation form are view models that need WPF, so the
/// tests start at the core classes behind them: PTSummarizer on the project model, and the
/// response model that the evaluation form writes.
/// </summary>
public class WeightsAndScoresTests
{
    [Fact]
    public void Summarize_SupplierMeetingTheShallDemandAndAnsweringBetter_ScoresHigher()
    {
        var tender = new Tender();
        var (document, shall, should) = tender.AddDocument();
        var meets = tender.AddSupplier((shall, "Fully"), (should, "Mainly"));
        var fails = tender.AddSupplier((shall, "None"), (should, "Partly"));

        tender.CalculateWeightAndScores();

        // Without functional demand documents or price lists, demand documents carry all the weight.
        Assert.Equal(1, document.Weight, 6);
        // The shall demand has no weight; it decides AreAllMandatoryDemandsMet.
        Assert.Equal(0.67, meets.Scores.TotalScore, 6);
        Assert.Equal(0.33, fails.Scores.TotalScore, 6);
        Assert.True(meets.Scores.AreAllMandatoryDemandsMet);
        Assert.False(fails.Scores.AreAllMandatoryDemandsMet);
        Assert.Equal(0.67, meets.Scores.SubScores[document.PTUniqueID].Score, 6);
        Assert.Equal(0.33, fails.Scores.SubScores[document.PTUniqueID].Score, 6);
    }

    [Fact]
    public void SavedEvaluation_ComplianceChangedOnTheLatestRevision_ChangesTheScore()
    {
        var tender = new Tender();
        var (_, shall, should) = tender.AddDocument();
        var meets = tender.AddSupplier((shall, "Fully"), (should, "Mainly"));
        var revised = tender.AddSupplier((shall, "Fully"), (should, "Partly"));
        // A revised response with a new comment goes first in the supplier's list, as the latest revision.
        tender.Answer(revised, should, "Partly", "Armrests added.", aRevision: true);
        tender.CalculateWeightAndScores();
        Assert.Equal(0.33, revised.Scores.TotalScore, 6);

        // What EvaluateDemandFormViewModel.SaveResponse writes on the latest revision.
        var latestRevision = should.RFQResponses.ListData.Single(r => r.CompanyId == revised.PTUniqueID)[0];
        latestRevision.ComplianceIndex = Tender.OptionIndex(should, "Fully");
        latestRevision.PublicResponseToDemand = "The armrests meet the demand.";
        latestRevision.IsEvaluationDone = true;
        // The summarize command calculates the scores only.
        new PTSummarizer(TestRoot.Instance).CalculateScores(tender.Project);

        Assert.Equal(1, revised.Scores.TotalScore, 6);
        Assert.True(revised.Scores.TotalScore > meets.Scores.TotalScore);
    }

    [Fact]
    public void EvaluationForm_RevisionListCleared_RaisesOneRemovePerRevision()
    {
        // The evaluation forms clear their revision list when the supplier changes. A list that
        // WPF binds accepts changes of one item only.
        var revisions = new PTObservableCollection<string> { "Revision 1", "Revision 0" };
        var removals = 0;
        revisions.CollectionChanged += (_, anEvent) =>
        {
            if (anEvent.Action == NotifyCollectionChangedAction.Remove)
            {
                Assert.Single(anEvent.OldItems);
                removals++;
            }
        };

        revisions.Clear();

        Assert.Equal(2, removals);
        Assert.Empty(revisions);
    }

    [Fact]
    public void CalculateWeight_LockedDocumentWeight_IsKeptAndTheOtherDocumentTakesTheRest()
    {
        var tender = new Tender();
        var (locked, _, lockedShould) = tender.AddDocument();
        var (other, _, otherShould) = tender.AddDocument();
        // What the document's weight form saves.
        locked.Weight = 0.25;
        locked.WeightType = EWeightType.UserSet;
        locked.WeightIsLocked = true;
        var supplier = tender.AddSupplier((lockedShould, "Fully"), (otherShould, "None"));

        tender.CalculateWeightAndScores();

        Assert.Equal(0.25, locked.Weight, 6);
        Assert.Equal(0.75, other.Weight, 6);
        Assert.Equal(0.25, supplier.Scores.TotalScore, 6);
        // The segmented results chart stacks each document's sub-score times its weight, which
        // adds up to the total score.
        Assert.Equal(supplier.Scores.TotalScore, new[] { locked, other }.Sum(d => supplier.Scores.SubScores[d.PTUniqueID].Score * d.Weight), 6);
    }

    [Fact]
    public void CalculateWeight_AllWeightOnDemandDocumentsButNoneInTheProject_FunctionalDemandsAndPriceListsShareIt()
    {
        var root = TestRoot.Instance;
        var project = new Tender().Project;
        var functionalDemands = root.PTBuilder.CreateInProject_FunctionalDemandDocument(ref project);
        functionalDemands.ListData.Add(root.PTBuilder.CreateFunctionalDemand(ref project, "The chair is comfortable.", "A test seating."));
        var priceList = root.PTBuilder.CreateInProject_PriceList(ref project);
        root.PTBuilder.CreateInPriceList_PriceArticleInfo(ref project, ref priceList, "A1");
        project.DocumentTypeWeightProportions = new() { TotalDemandDocumentsWeight = 1 };

        new PTSummarizer(root).CalculateWeight(project);

        Assert.Equal(0.5, functionalDemands.Weight, 6);
        Assert.Equal(0.5, priceList.Weight, 6);
    }

    [Theory]
    [InlineData(0.4, true)]   // the proportions sum to 0.9
    [InlineData(0.6, true)]   // to 1.1
    [InlineData(0.54, false)] // to 1.04, within the tolerance of 0.05
    public void CalculateWeight_DocumentTypeProportionsNotSummingToOne_Throws(double aPriceListsWeight, bool aThrows)
    {
        var tender = new Tender();
        tender.AddDocument();
        tender.Project.DocumentTypeWeightProportions = new()
        {
            TotalDemandDocumentsWeight = 0.3,
            TotalFunctionalDemandDocumentsWeight = 0.2,
            TotalPriceListsWeight = aPriceListsWeight
        };

        var exception = Record.Exception(() => new PTSummarizer(TestRoot.Instance).CalculateWeight(tender.Project));

        if (aThrows)
            Assert.Equal(LocStrings.Exception_SumOfWeightDistribution, Assert.IsType<PTException>(exception).LocString);
        else
            Assert.Null(exception);
    }
}
