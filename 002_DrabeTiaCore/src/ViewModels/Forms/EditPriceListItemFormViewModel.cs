/*
 * Builds the edit form for one price list item, with one typed field per item column. Identifiers,
 * units and descriptions use text fields, while shares, quantities, prices and delivery use
 * numeric fields. The constructor copies each value from the given item, or a default when the
 * item is null, then registers every field with the base form. No save logic lives here; callers
 * read the public field properties.
 */
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Forms;

public class EditPriceListItemFormViewModel : FormViewModel
{
    public StringFieldViewModel ArticleNumber { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_ArticleServiceNumber_Full
    };

    public StringFieldViewModel Description { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_Description,
        IsMultiline = true
    };

    public StringFieldViewModel VendorMaterialNumber { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_VendorMaterialNumber_Full
    };

    /// <summary>
    /// Numeric fields differ in type: the share and the quantity conversion are doubles, the two
    /// prices are decimals, target quantity is unsigned and planned delivery is a signed integer.
    /// </summary>
    public DoubleFieldViewModel TargetShareOfTotalBusiness { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full
    };

    public UIntFieldViewModel TargetQuantity { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_TargetQuantity_Full
    };

    public StringFieldViewModel OrderingPriceUnit { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_OrderingPriceUnit_Full
    };

    public DecimalFieldViewModel NetPrice { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_Netprice
    };

    public DoubleFieldViewModel QuantityConversion { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_QuantityConversion_Full
    };

    public StringFieldViewModel OrderingUnit { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_OrderingUnit_Full
    };

    public StringFieldViewModel ProductionUnit { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_ProductionUnit_Full
    };

    public StringFieldViewModel Warehouse { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_Warehouse
    };

    public IntFieldViewModel PlannedDelivery { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_PlannedDelivery_Full
    };

    public DecimalFieldViewModel TargetPrice { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_TargetPrice
    };

    public StringFieldViewModel Text { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_Text,
        IsMultiline = true
    };

    public StringFieldViewModel LineItemText { get; } = new()
    {
        Label = LocStrings.PriceListTable_Header_LineItemText,
        IsMultiline = true
    };

    /// <summary>
    /// A null item is accepted and gives a blank form for a new entry.
    /// </summary>
    public EditPriceListItemFormViewModel( LocString aTitle, PTPriceArticleInfoViewModel aPriceListItem ) : base( aTitle )
    {
        // The item's section becomes a title argument only when an item exists.
        if ( aPriceListItem != null )
        {
            TitleArgs.Add( aPriceListItem.Section );
        }
        
        // Each value falls back when the item or that property is null. Strings fall back to empty
        // and numbers to zero, with one exception below.
        ArticleNumber.Value = aPriceListItem?.ArticleNumber ?? string.Empty;
        Description.Value = aPriceListItem?.Description ?? string.Empty;
        VendorMaterialNumber.Value = aPriceListItem?.VendorMaterialNumber ?? string.Empty;
        TargetShareOfTotalBusiness.Value = aPriceListItem?.TargetShareOfTotalBusiness ?? 0;
        // Target quantity is the only numeric field that defaults to 1 instead of 0, so a new item
        // starts with a quantity of one.
        TargetQuantity.Value = aPriceListItem?.TargetQuantity ?? 1;
        OrderingPriceUnit.Value = aPriceListItem?.OrdPriceUnit ?? string.Empty;
        NetPrice.Value = aPriceListItem?.NetPrice ?? 0;
        QuantityConversion.Value = aPriceListItem?.QuantityConversion ?? 0;
        OrderingUnit.Value = aPriceListItem?.OrderingUnit ?? string.Empty;
        ProductionUnit.Value = aPriceListItem?.ProductionUnit ?? string.Empty;
        Warehouse.Value = aPriceListItem?.Warehouse ?? string.Empty;
        PlannedDelivery.Value = aPriceListItem?.PlannedDelivery ?? 0;
        TargetPrice.Value = aPriceListItem?.TargetPrice ?? 0;
        Text.Value = aPriceListItem?.Text ?? string.Empty;
        LineItemText.Value = aPriceListItem?.LineItemText ?? string.Empty;

        // All fifteen fields are registered with the base form after their initial values are set.
        RegisterFields(
            ArticleNumber, 
            Description, 
            VendorMaterialNumber, 
            TargetShareOfTotalBusiness, 
            TargetQuantity, 
            OrderingPriceUnit, 
            NetPrice, 
            QuantityConversion, 
            OrderingUnit, 
            ProductionUnit, 
            Warehouse, 
            PlannedDelivery, 
            TargetPrice, 
            Text, 
            LineItemText
        );
    }
}
