/*
 * Names the fixed row and column positions used when reading price list sheets: one set for a
 * simple layout and one for the layout listed in SapColumns.
 */
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using static DrabeTia.Core.Helpers.AssertHelpers;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.PriceLists
{
    /// <summary>
    /// Three header rows come before the data, which starts at zero-based row 3.
    /// </summary>
    internal enum SimplePriceListRows
    {
        HeaderRow1 = 0,
        HeaderRow2 = 1,
        HeaderRow3 = 2,
        FirstDataRow = 3
    }

    internal enum SimplePriceListDataColumns
    {
        /// <summary>
        /// Values are implicit, 0 to 15 in declaration order, so inserting or reordering a member
        /// shifts every later column.
        /// </summary>
        ArticleServiceNumber,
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
        LineItemText,
        OutOfRangePosition
    }

    internal enum SapColumns
    {
        EmptyHeaderOrGrNr = 0,
        VendorHeadingOrMaterialCode = 1,
        VendorInfoOrVendorMaterial = 2,
        ShortDescription = 3,
        OrdPriceUnit = 4,
        NetPrice = 5,
        QuantityConversion = 6,
        OrderingUnit = 7,
        PlannedDelivery = 8,
        /// <summary>
        /// Explicit values fix each column index regardless of member order.
        /// </summary>
        Unknown1 = 9,
        Unknown2 = 10,
        Unknown3 = 11,
        Unknown4 = 12,
        ActiveCode = 13,
        TargetQuantity = 14,
        OutOfRangePosition = 15,
    }
}
