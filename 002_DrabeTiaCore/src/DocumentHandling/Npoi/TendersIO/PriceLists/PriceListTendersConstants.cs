/*
 * Holds the size and position constants of a price-list sheet and maps a header column index to
 * its localized title. The exporter reads titles by the same indices it uses when writing item
 * cells, so a column change must be made in both places.
 */
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.PriceLists;

internal class PriceListTendersConstants
{
    /// <summary>
    /// Column widths passed to header-cell creation. Only the Description column uses the wider
    /// value.
    /// </summary>
    internal const int PriceListStandardColumnWidth = 5632;
    internal const int PriceListDescriptionColumnWidth = 8960;
    /// <summary>
    /// The exporter adds 2 to this offset, so the first item row is row 3, just below the header
    /// rows 1 and 2.
    /// </summary>
    internal const int PriceListDocumentRowCounterOffset = 1;

    /// <summary>
    /// These are the four arguments of CreateFreezePane, in order: column split, row split,
    /// leftmost column and top row. Columns 0–1 and rows 0–2, including both header rows, stay
    /// fixed while the sheet scrolls.
    /// </summary>
    internal static readonly int[] FreezePriceListPaneRange = { 2, 3, 2, 3 };

    /// <summary>
    /// Covers indices 0 through 15. Any other value, negative or 16 and above, returns the
    /// unknown-title string instead of throwing, so the result is never null. For example, index 15
    /// yields the evaluation-comment title used by revision headers.
    /// </summary>
    internal LocString GetTitleAsLocStringFromColumnIndexInPriceList(int aTitleColumnIndex)
    {
        LocString titleLocString = null;

        if (aTitleColumnIndex == 0)
        {
            titleLocString = LocStrings.PriceListTable_Header_ArticleServiceNumber_Full; 
        }
        else if (aTitleColumnIndex == 1)
        {
            titleLocString = LocStrings.PriceListTable_Header_Description; 

        }
        else if (aTitleColumnIndex == 2)
        {
            titleLocString = LocStrings.PriceListTable_Header_VendorMaterialNumber_Full; 

        }
        else if (aTitleColumnIndex == 3)
        {
            titleLocString = LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full; 

        }
        else if (aTitleColumnIndex == 4)
        {
            titleLocString = LocStrings.PriceListTable_Header_TargetQuantity_Full; 
        }
        else if (aTitleColumnIndex == 5)
        {
            titleLocString = LocStrings.PriceListTable_Header_OrderingPriceUnit; 
        }
        else if (aTitleColumnIndex == 6)
        {
            titleLocString = LocStrings.PriceListTable_Header_Netprice; 

        }
        else if (aTitleColumnIndex == 7)
        {
            titleLocString = LocStrings.PriceListTable_Header_QuantityConversion; 

        }
        else if (aTitleColumnIndex == 8)
        {
            titleLocString = LocStrings.PriceListTable_Header_OrderingUnit; 

        }
        else if (aTitleColumnIndex == 9)
        {
            titleLocString = LocStrings.PriceListTable_Header_ProductionUnit_Full; 

        }
        else if (aTitleColumnIndex == 10)
        {
            titleLocString = LocStrings.PriceListTable_Header_Warehouse; 
        }
        else if (aTitleColumnIndex == 11)
        {
            titleLocString = LocStrings.PriceListTable_Header_PlannedDeliveryTime; 

        }
        else if (aTitleColumnIndex == 12)
        {
            titleLocString = LocStrings.PriceListTable_Header_TargetPrice; 

        }
        else if (aTitleColumnIndex == 13)
        {
            titleLocString = LocStrings.PriceListTable_Header_Text; 

        }
        else if (aTitleColumnIndex == 14)
        {
            titleLocString = LocStrings.PriceListTable_Header_LineItemText; 

        }
        else if (aTitleColumnIndex == 15)
        {
            titleLocString = LocStrings.PriceListTable_Header_EvaluationComment; 
        }
        else
        {
            titleLocString = LocStrings.TenderImport_Validation_UnknownTitle; 
        }

        return titleLocString;
    }
}
