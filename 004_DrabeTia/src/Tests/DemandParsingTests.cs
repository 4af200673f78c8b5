using System.Globalization;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.LanguageProcessing;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// How shall/should sentences of an imported document become demands. NpoiWordReader and
/// PdfPigReader take the project and phrase view models, which need WPF, so the test runs the
/// steps they run for each paragraph: split into sentences, search each selected phrase as a whole
/// word, and create a demand of the phrase's default type.
/// </summary>
public class DemandParsingTests
{
    [Fact]
    public void Paragraph_BecomesOneDemandForEachWholeWordPhraseMatch()
    {
        var root = TestRoot.Instance;
        var settings = root.ApplicationViewModel.AppSettings;
        var project = root.PTBuilder.CreateProject("Parsing", "Parsing.pt", "", "SEK", false, CultureInfo.GetCultureInfo("en"), null);
        var document = root.PTBuilder.CreateInProject_DemandDocument(ref project);

        // The phrases selected by default, each with the demand type its kind defaults to.
        var selectedPhrases = settings.AppSettings.StandardSearchPhrases.ListData
            .OfType<PTPhraseGroupModelBase<PTPhraseModelBase>>()
            .Where(group => group.Title == "en")
            .SelectMany(group => group.ListData)
            .Where(phrase => settings.AppSettings.SelectedSearchPhrasesDefaultValue.Contains(phrase.Id.ToString()))
            .Select(phrase => (phrase.Title, TypeKey: root.LanguageManager.Resolve(phrase is PTShallPhraseModel ? settings.DefaultShallDemandKey : settings.DefaultShouldDemandKey)))
            .ToList();

        const string paragraph = "The supplier shall deliver within 30 days. Packaging should be recyclable. Shallow crates are fine. Dr. Smith must sign.";
        var parsingHelper = new CommonTextDocumentParsingHelper(root);
        foreach (var sentence in SentenceExtractor.SplitIntoSentences(paragraph))
            foreach (var (phrase, typeKey) in selectedPhrases)
                foreach (var found in parsingHelper.SearchForDemands(sentence, phrase))
                    document.ListData.Add(root.PTBuilder.CreateDemand(ref project, found, typeKey, "", paragraph));

        var demands = document.ListData.Cast<PTDemandModel>().ToList();
        Assert.Equal(new[] { "The supplier shall deliver within 30 days.", "Packaging should be recyclable.", "Dr. Smith must sign." }, demands.Select(d => d.Title));
        Assert.Equal(new[] { true, false, true }, demands.Select(d => d.DemandAndComplianceType.IsMandatory));

        // A period inside closing quotes ends its sentence; a dotted initialism does not.
        Assert.Equal(new[] { "The label shall read \"Fragile\".", "The U.S. office should approve it." },
            SentenceExtractor.SplitIntoSentences("The label shall read \"Fragile.\" The U.S. office should approve it."));
    }

    [Fact]
    public void NewProject_SplitsTheKeywordListsIntoOneKeywordEach()
    {
        var root = TestRoot.Instance;
        var english = CultureInfo.GetCultureInfo("en");

        var project = root.PTBuilder.CreateProject("Keywords", "Keywords.pt", "", "SEK", false, english, null);

        // "shall, must, …": split on commas and semicolons, trimmed, under the shall demand type.
        var shallKeywords = project.Keywords[english].Single(k => k.DefaultDemandAndComplianceTypeKey == root.LanguageManager.Resolve(english, LocStrings.DemandComplianceType_ShallDemand));
        Assert.Equal(new[] { "shall", "must", "forbidden", "prohibited", "mandatory", "required" }, shallKeywords.Keywords);
        Assert.Equal(2, project.Keywords[english].Count);
    }

    [Fact]
    public void SearchPhraseRootGroups_AreReadonlyAndShowTheirTexts_AUsersGroupKeepsItsName()
    {
        // The phrase panel's group row shows a title through TryLocalizeConverter (LanguageManager.TryResolve)
        // and enables Delete only for a group that is not read-only.
        var root = TestRoot.Instance;
        var settings = root.ApplicationViewModel.AppSettings.AppSettings;
        PTPhraseGroupModel[] roots = [settings.StandardSearchPhrases, settings.CustomSearchPhrases, root.PTPhraseBuilder.InitializeProjectSearchPhrases()];

        Assert.All(roots, group => Assert.True(group.IsReadonly));
        Assert.Equal(["Standard search phrases", "My search phrases", "Project search phrases"], roots.Select(group => root.LanguageManager.TryResolve(group.Title)));
        var usersGroup = root.PTPhraseBuilder.CreateShallPhraseGroup("Chairs");
        Assert.False(usersGroup.IsReadonly);
        Assert.Equal("Chairs", root.LanguageManager.TryResolve(usersGroup.Title));
    }
}
