/*
 * Fixed header texts for SAP PMSM and PTM documents, plus one length limit. Attributes common to
 * both document kinds are single strings, while PTM-only attributes are split into pairs of
 * constants ending in 1 and 2, each holding one part of the header text. Being const, every value
 * is copied into calling assemblies at compile time, so a change only takes effect once those
 * assemblies are rebuilt.
 */
namespace DrabeTia.Core.Properties
{
    public static class SapConstants
    {
        /// <summary>
        /// The only numeric constant here; unlike the header strings, it sets a character length of
        /// 40 for short descriptions.
        /// </summary>
        public const int ShortDescriptionLength = 40;

        // Attributes common PMSM and PTM documents:
        public const string Vendor = "VENDOR";
        public const string VendorName = "VENDOR NAME";
        public const string Salesperson = "SALESPERSON";
        public const string Description = "DESCRIPTION"; // OBS! Different header terms depending on document types

        public const string Agreement = "AGREEMENT";
        public const string Currency = "CURRENCY";
        public const string DateChanged = "DATE CHANGED";
        public const string ChangedBy = "CHANGED BY";
        public const string OurRef = "OUR REF.";
        public const string AchillesCode = "ACHILLES CODE"; // AKA sustainability, sustainability code, sustainability evaluation, etc

        // Attributes unique for PTM documents:
        public const string GrNo1 = "";
        public const string GrNo2 = "";
        public const string Material1 = "";
        public const string Material2 = "MATERIAL";
        public const string VendorMaterial1 = "";
        public const string VendorMaterial2 = "VENDORMATERIAL";
        public const string ShortDescription1 = "";
        public const string ShortDescription2 = "SHORT DESCRIPTION";
        public const string OrdPriceUnit1 = "ORD.PRICE";
        public const string OrdPriceUnit2 = "UNIT";
        public const string NetPrice1 = "NET";
        public const string NetPrice2 = "PRICE";
        public const string QuantityConversion1 = "QUANTITY";
        public const string QuantityConversion2 = "CONVERSION";
        public const string OrderingUnit1 = "ORDERING";
        /// <summary>
        /// Same text as OrdPriceUnit2, so the second part alone cannot tell the ordering unit from
        /// the order price unit; the first part is needed to separate them.
        /// </summary>
        public const string OrderingUnit2 = "UNIT";
        public const string PlannedDelivery1 = "PLANNED";
        public const string PlannedDelivery2 = "DELIVERY";
        public const string Unknown11 = "";
        public const string Unknown12 = "";
        public const string Unknown21 = "";
        public const string Unknown22 = "";
        public const string Unknown31 = "";
        public const string Unknown32 = "";
        public const string Unknown41 = "";
        public const string Unknown42 = "";
        public const string ActCode1 = "ACT.";
        public const string ActCode2 = "CODE";
        /// <summary>
        /// Here the whole header text sits in the first part, the reverse of Material, whose text
        /// is in the second part.
        /// </summary>
        public const string TargetQuantity1 = "TARGET QUANTITY";
        public const string TargetQuantity2 = "";
    }
}
