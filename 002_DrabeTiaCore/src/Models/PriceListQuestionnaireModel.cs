/*
 * Holds the data of a price list: vendor details, per-article pricing, weighting and target
 * figures, and extra free-form values. A PTPriceListModel carries one VendorInfoModel and a list
 * of MiscLabel entries. Each PTPriceArticleInfoModel has its own Misc dictionary of MiscValue
 * entries keyed by string. Articles and price lists can only be constructed inside this assembly.
 * Several working values on them are marked JsonIgnore, so they are never serialized.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using DrabeTia.Core.Interfaces;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Vendor header data, all kept as plain strings, including DateChanged.
    /// </summary>
    public class VendorInfoModel
    {
        public string Vendor              { get; set; }
        public string VendorName          { get; set; }
        public string SalesPerson         { get; set; }
        public string Description         { get; set; }
        public string Agreement           { get; set; }
        public string Currency            { get; set; }
        public string DateChanged         { get; set; }
        public string ChangedBy           { get; set; }
        public string OurRef              { get; set; }
        public string AchillesCode        { get; set; }
    }

    public class PTPriceArticleInfoModel : IPTModelBase
    {
        public string Title                   { get; set; }
        public string ArticleNumber           { get; set; }
        public string Description             { get; set; }
        public string VendorMaterialNumber    { get; set; }
        public bool   WeightIsLocked          { get; set; }
        public bool   IsMandatory             { get; set; }
        /// <summary>
        /// By default a new article is applicable, included in the RFQ, and weighted 1.0 with the
        /// weight marked as set automatically.
        /// </summary>
        public bool   IsApplicable            { get; set; } = true;
        public bool   IsPartOfRFQ             { get; set; } = true;
        public double Weight                  { get; set; } = 1.0;
        public bool   WeightIsAutomaticallySet{ get; set; } = true;
        public double TargetShareOfTotalBusiness { get; set; }
        /// <summary>
        /// Unsigned, so a target quantity cannot be negative.
        /// </summary>
        public uint   TargetQuantity          { get; set; }
        public string OrdPriceUnit            { get; set; }
        public decimal NetPrice               { get; set; }
        public double QuantityConversion      { get; set; }
        public string OrderingUnit            { get; set; }
        public string ProductionUnit          { get; set; }
        public string Warehouse               { get; set; }
        public int PlannedDelivery            { get; set; }
        public decimal TargetPrice            { get; set; }
        public string Text                    { get; set; }
        public string LineItemText            { get; set; }
        public string MaterialCode            { get; set; }
        /// <summary>
        /// Set to the UTC time at which the object is constructed.
        /// </summary>
        public DateTime CreatedOn             { get; set; } = DateTime.UtcNow;
        public List<IMetaInfo> MetaInfo       { get; } = new List<IMetaInfo>();
        /// <summary>
        /// Not initialized, so this stays null until a dictionary is assigned.
        /// </summary>
        public Dictionary<string, MiscValue> Misc { get; set; }

        /// <summary>
        /// TempLowestPrice starts at decimal.MaxValue, so any real price compares lower; for
        /// example, a first price of 12.5 is smaller than it.
        /// </summary>
        [JsonIgnore]
        public decimal? TempLowestPrice { get; set; } = decimal.MaxValue;

        /// <summary>
        /// TempHighestPrice starts at decimal.MinValue, so any real price compares higher.
        /// </summary>
        [JsonIgnore]
        public decimal? TempHighestPrice { get; set; } = decimal.MinValue;

        /// <summary>
        /// Because these working values are ignored by JSON, a loaded object keeps these starting
        /// values until code sets them.
        /// </summary>
        [JsonIgnore]
        public decimal? TempTotalAveragePrice { get; set; } = decimal.MinValue;

        [JsonIgnore]
        public double TempShareOfBusiness { get; set; } = double.MinValue;

        /// <summary>
        /// The id is fixed here and has no setter, so it cannot change after construction.
        /// </summary>
        internal PTPriceArticleInfoModel(int id)
        {
            PTUniqueID = id;
        }

        /// <summary>
        /// Always reports PriceArticleInfo, whatever the instance holds.
        /// </summary>
        public EPTTypes Type => EPTTypes.PriceArticleInfo;

        public int PTUniqueID { get; }

        public EWeightType WeightType {get;}

        public PTContactModel PersonResponsible { get; set; }

        public PTRFQResponseListModel RFQResponses { get; set; }
    }

    /// <summary>
    /// Each value has both a text slot and a numeric slot.
    /// </summary>
    public class MiscValue
    {
        public string Text { get; set; }
        public double Number { get; set; }
    }

    /// <summary>
    /// Describes an extra column by its label, whether it holds a number, and whether it should be
    /// exported.
    /// </summary>
    public class MiscLabel
    {
        public string Label             { get; set; }
        public bool IsNumber            { get; set; }
        public bool ShouldBeExported    { get; set; }
    }

    /// <summary>
    /// A price list document: vendor details plus labels for extra columns, built on
    /// PTDocumentModel with the PriceList type.
    /// </summary>
    public class PTPriceListModel : PTDocumentModel
    {
        /// <summary>
        /// Initialized here, so a newly constructed list never starts with null vendor info or
        /// labels.
        /// </summary>
        public VendorInfoModel VendorInfo { get; set; } = new VendorInfoModel();

        public List<MiscLabel> MiscLabels { get; set; } = new List<MiscLabel>();
        
        /// <summary>
        /// Starts at decimal.MinValue and is ignored by JSON, so it is never stored.
        /// </summary>
        [JsonIgnore]
        public decimal? WeightedNormalizedSum { get; set; } = decimal.MinValue;

        /// <summary>
        /// Passes the PriceList type, the list's culture and the id to the document base.
        /// </summary>
        internal PTPriceListModel(CultureInfo aPriceListLanguage, int id): base(EPTTypes.PriceList, aPriceListLanguage, id)
        {
        }
    }
}
