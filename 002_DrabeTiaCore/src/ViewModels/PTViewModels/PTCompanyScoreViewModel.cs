/*
 * Wraps a company score model for binding, reading the mandatory-demand flag and total score
 * straight from the model and mirroring its sub-scores as child view models keyed by
 * RegardingPtUniqueId. The constructor hooks the dictionary's change event before the first
 * refresh, so the initial fill also goes through
 * ViewModelHelpers.OnDictionaryChildrenChangedHandler.
 */
using System.Collections.Specialized;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

/// <summary>
/// ViewModel for a PTCompanyScore
/// </summary>
public class PTCompanyScoreViewModel : ViewModelBase
{
    /// <summary>
    /// Inner data containing relevant information for the company score
    /// </summary>
    private readonly PTCompanyScore _companyScore;

    public PTCompanyScore CompanyScore => _companyScore;

    public bool? AreAllMandatoryDemandsMet => _companyScore.AreAllMandatoryDemandsMet;

    public double TotalScore => _companyScore.TotalScore;

    public PTObservableDictionary<int, PTSubScoreViewModel> SubScores { get; } = new();

    public PTCompanyScoreViewModel(PTCompanyScore aCompanyScore)
    {
        _companyScore = aCompanyScore;

        SubScores.CollectionChanged += SubScoresCollectionChanged;
        
        RefreshSubScores();
    }

    /// <summary>
    /// Rebuilds the mirror from scratch, clearing then re-adding one view model per model
    /// sub-score, so each call raises change events for every entry.
    /// </summary>
    public void RefreshSubScores()
    {
        SubScores.Clear();
        foreach (PTSubScore subscore in _companyScore.SubScores.Values)
            SubScores.Add(subscore.RegardingPtUniqueId, new PTSubScoreViewModel(subscore));
    }
    
    private void SubScoresCollectionChanged(object aSender, NotifyCollectionChangedEventArgs someEventArgs)
    {
        ViewModelHelpers.OnDictionaryChildrenChangedHandler<int, PTSubScoreViewModel>(this, aSender, someEventArgs);
    }
}
