/*
 * Adds price figures to a single company's response list. It reads them from the first item, which
 * it treats as the latest revision, and re-raises their change notifications only when they come
 * from that item.
 */
using System.ComponentModel;

namespace DrabeTia.Core.ViewModels.PTViewModels;

public class PTRFQSingleCompanyPriceItemResponseListViewModel : PTRFQSingleCompanyResponseListViewModel<PTRFQPriceArticleInfoResponseViewModel,
    DrabeTia.Core.ViewModels.Proxies.PTRFQPriceArticleInfoResponseRevisionProxy>
{
    #region View-Model Property Forwarders
    #region Figures

    public override PTRFQPriceArticleInfoResponseViewModel LatestRevision =>
        Items.Count != 0 ? (PTRFQPriceArticleInfoResponseViewModel)Items[0] : null;

    /// <summary>
    /// With no items, FigureOfMerit and Weight fall back to -1 and NetPrice to null.
    /// </summary>
    public double FigureOfMerit => LatestRevision?.FigureOfMerit ?? -1;

    public decimal? NetPrice => LatestRevision?.NetPrice;

    public double Weight => LatestRevision?.Weight ?? -1;

    #endregion // Figures

    protected override void OnResponsePropertyChanged(object aSender, PropertyChangedEventArgs someEventArgs)
    {
        base.OnResponsePropertyChanged(aSender, someEventArgs);
        
        // Changes from older revisions do not affect the figures shown, so they are ignored.
        if (aSender != LatestRevision)
            return;

        switch (someEventArgs.PropertyName)
        {
            case nameof(FigureOfMerit):
            case nameof(NetPrice):
            case nameof(Weight):
                NotifyPropertyChanged(someEventArgs.PropertyName);
                break;
        }
    }
    #endregion // View-Model Property Forwarders
}
