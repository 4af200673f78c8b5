/*
 * Describes the price list table layout. TableHeadersMapper ties each zero-based column position
 * to its localized header, TableHeadersWidth gives a width per header, and the lookup methods
 * translate between them. GetAllTableColumnTitles lists the optional headers followed by the
 * mandatory record id, which is the same order as the mapper keys 0 to 15, so a title's index in
 * that list equals its mapper key. The IRoot passed in is used only to build the exception thrown
 * for an unknown header.
 */
using System.Collections.Generic;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.PriceLists
{
    public class PriceListDocumentsConstants
    {
        private readonly IRoot _root;

        /// <summary>
        /// The root reference is kept for exception creation. The dictionaries below are field
        /// initializers, so each instance gets its own copies.
        /// </summary>
        public PriceListDocumentsConstants(in IRoot aRoot)
        {
            this._root = aRoot;
        }

        /// <summary>
        /// Keys 0 to 15 follow the TableHeader enum values, with key 15 being the common record id
        /// column.
        /// </summary>
        public readonly Dictionary<int, LocString> TableHeadersMapper = new Dictionary<int, LocString>
        {
            {0, LocStrings.PriceListTable_Header_ArticleServiceNumber_Full},
            {1, LocStrings.PriceListTable_Header_Description},
            {2, LocStrings.PriceListTable_Header_VendorMaterialNumber_Full},
            {3, LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full},
            {4, LocStrings.PriceListTable_Header_TargetQuantity_Full},
            {5, LocStrings.PriceListTable_Header_OrderingPriceUnit_Full},
            {6, LocStrings.PriceListTable_Header_Netprice},
            {7, LocStrings.PriceListTable_Header_QuantityConversion_Full},
            {8, LocStrings.PriceListTable_Header_OrderingUnit_Full},
            {9, LocStrings.PriceListTable_Header_ProductionUnit_Full},
            {10, LocStrings.PriceListTable_Header_Warehouse},
            { 11, LocStrings.PriceListTable_Header_PlannedDelivery_Full },
            { 12, LocStrings.PriceListTable_Header_TargetPrice },
            {13, LocStrings.PriceListTable_Header_Text},
            { 14, LocStrings.PriceListTable_Header_LineItemText },
            { 15, LocStrings.CommonTableHeader_RecordId }
        };

        /// <summary>
        /// The record id header has no entry here, so GetColumnWidthByTitleLocString gives it the
        /// default of 4000. Any entry added here overrides that default.
        /// </summary>
        public readonly Dictionary<LocString, int> TableHeadersWidth = new Dictionary<LocString, int>
        {
            {LocStrings.PriceListTable_Header_ArticleServiceNumber_Full, 8000},
            {LocStrings.PriceListTable_Header_Description, 16000},
            {LocStrings.PriceListTable_Header_VendorMaterialNumber_Full, 8000},
            {LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full, 8000},
            {LocStrings.PriceListTable_Header_TargetQuantity_Full, 4000},
            {LocStrings.PriceListTable_Header_OrderingPriceUnit_Full, 8000},
            {LocStrings.PriceListTable_Header_Netprice, 4000},
            {LocStrings.PriceListTable_Header_QuantityConversion_Full, 8000},
            {LocStrings.PriceListTable_Header_OrderingUnit_Full, 4000},
            {LocStrings.PriceListTable_Header_ProductionUnit_Full, 4000},
            {LocStrings.PriceListTable_Header_Warehouse, 4000},
            {LocStrings.PriceListTable_Header_PlannedDelivery_Full, 8000},
            { LocStrings.PriceListTable_Header_TargetPrice, 4000 },
            {LocStrings.PriceListTable_Header_Text, 8000},
            { LocStrings.PriceListTable_Header_LineItemText, 8000 }
        };

        /// <summary>
        /// Searches linearly using == on LocString and returns the first matching key, so the
        /// description header returns 1. When no header matches, it throws an ArgumentException
        /// built by the root's exception factory.
        /// </summary>
        public int GetTableHeadersKeyByValue(in LocString aTableHeader)
        {
            foreach (var vPair in TableHeadersMapper)
            {
                if (aTableHeader == vPair.Value)
                {
                    return vPair.Key;
                }
            }
            throw _root.ExceptionFactory.CreateException<System.ArgumentException>(LocStrings.Exception_InvalidArgument);
        }

        /// <summary>
        /// Optional titles come first and the mandatory record id last, giving 16 titles in
        /// mapper-key order.
        /// </summary>
        public List<LocString> GetAllTableColumnTitles()
        {
            List<LocString> titles = new List<LocString>();
            titles.AddRange(GetAllOptionalTableColumnTitles());
            titles.AddRange(GetAllMandatoryTableColumnTitles());
            return titles;
        }

        public List<LocString> GetAllMandatoryTableColumnTitles()
        {
            List<LocString> titles = new List<LocString>();
            titles.Add(LocStrings.CommonTableHeader_RecordId);
            return titles;
        }

        public List<LocString> GetAllOptionalTableColumnTitles()
        {
            List<LocString> titles = new List<LocString>();
            titles.Add(LocStrings.PriceListTable_Header_ArticleServiceNumber_Full);
            titles.Add(LocStrings.PriceListTable_Header_Description);
            titles.Add(LocStrings.PriceListTable_Header_VendorMaterialNumber_Full);
            titles.Add(LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full);
            titles.Add(LocStrings.PriceListTable_Header_TargetQuantity_Full);
            titles.Add(LocStrings.PriceListTable_Header_OrderingPriceUnit_Full);
            titles.Add(LocStrings.PriceListTable_Header_Netprice);
            titles.Add(LocStrings.PriceListTable_Header_QuantityConversion_Full);
            titles.Add(LocStrings.PriceListTable_Header_OrderingUnit_Full);
            titles.Add(LocStrings.PriceListTable_Header_ProductionUnit_Full);
            titles.Add(LocStrings.PriceListTable_Header_Warehouse);
            titles.Add(LocStrings.PriceListTable_Header_PlannedDelivery_Full);
            titles.Add(LocStrings.PriceListTable_Header_TargetPrice);
            titles.Add(LocStrings.PriceListTable_Header_Text);
            titles.Add(LocStrings.PriceListTable_Header_LineItemText);
            return titles;
        }

        /// <summary>
        /// Titles without an entry fall back to 4000, the same value as the narrowest widths in the
        /// table.
        /// </summary>
        public int GetColumnWidthByTitleLocString(LocString aTitleLocString)
        {
            int width = 4000; //default value
            if (TableHeadersWidth.ContainsKey(aTitleLocString))
            {
                width = TableHeadersWidth[aTitleLocString];
            }
            return width;
        }

        /// <summary>
        /// Values mirror the TableHeadersMapper keys, with PTUniqueID at 15 matching the record id
        /// header.
        /// </summary>
        private enum TableHeader
        {
            ArticleNumber = 0,
            Description = 1,
            VendorMaterialNumber = 2,
            TargetShareOfTotalBusiness = 3,
            TargetQuantity = 4,
            OrderingPriceUnit = 5,
            NetPrice = 6,
            QuantityConversion = 7,
            OrderingUnit = 8,
            ProductionUnit = 9,
            Warehouse = 10,
            PlannedDelivery = 11, 
            TargetPrice = 12,
            Text = 13,
            LineItemText = 14,
            PTUniqueID = 15
        }
    }
}
