/*
 * Builds a fixed example price list in memory and returns it. A vendor record is made first,
 * because the price list is constructed from it. Two article records are then added one after the
 * other through PTBuilderOld.AddToPriceList, each with its ShortDescription as the second
 * argument.
 */
using DrabeTia.Core.Factories;
using DrabeTia.Core.Models.Old;

namespace DrabeTia.Testdata.ExamplePricelists.PetersMiberix;

public static class CPI_20100601_3011
{
    public static SapModelPriceList BuildCPI_20100601_3011()
    {
        var vendorInfo = new VendorInfo
        {
            Vendor = "1036661",
            VendorName = "CPI Engineering Service, Inc",
            SalesPerson = "CPI Engineering Service, Inc",
            Description = "COMPRESSOR & MEDICAL WHITE OILS",
            Agreement = "4600010178",
            Currency = "EUR",
            DateChanged = "2010.06.01",
            ChangedBy = "Erik Dahl",
            OurRef = "Erik Dahl",
            AchillesCode = "Raw material & finished goods"
        };

        // Must be created before any article is added, since every AddToPriceList call below takes
        // this instance by ref.
        var priceList = new SapModelPriceList(vendorInfo);

        // Strings are kept exactly as given, including the trailing spaces in ShortDescription,
        // OrdPriceUnit and ActiveCode, so code that compares them must account for the padding.
        var articleInfo = new SapArticleInfo
        {
            GrNo = "",
            MaterialCode = "4301",
            VendorMaterialCode = "",
            ShortDescription = "OIL,SOLEST 31-HE,1x1USG,CPI ENGINEER         ",
            OrdPriceUnit = "PC     ",
            NetPrice = 24.05,
            QuantityConversion = 1.0,
            OrderingUnit = "PC     ",
            PlannedDelivery = 25.0,
            Unknown1 = "",
            Unknown2 = "",
            Unknown3 = "",
            Unknown4 = "",
            ActiveCode = "C   ",
            TargetQuantity = 10000
        };

        // Passed by ref, so the call may assign a different instance to priceList, and the later
        // calls and the return see that instance.
        PTBuilderOld.AddToPriceList(ref priceList, articleInfo.ShortDescription, articleInfo);

        // Differs from the first article only in MaterialCode (4302 instead of 4301), so both
        // calls pass the same ShortDescription.
        var articleInfo1 = new SapArticleInfo
        {
            GrNo = "",
            MaterialCode = "4302",
            VendorMaterialCode = "",
            ShortDescription = "OIL,SOLEST 31-HE,1x1USG,CPI ENGINEER         ",
            OrdPriceUnit = "PC     ",
            NetPrice = 24.05,
            QuantityConversion = 1.0,
            OrderingUnit = "PC     ",
            PlannedDelivery = 25.0,
            Unknown1 = "",
            Unknown2 = "",
            Unknown3 = "",
            Unknown4 = "",
            ActiveCode = "C   ",
            TargetQuantity = 10000
        };
        PTBuilderOld.AddToPriceList(ref priceList, articleInfo1.ShortDescription, articleInfo1);

        return priceList;
    }
}
