/*
 * Picks an SVG icon path that shows the importance level of a demand or a functional demand.
 * Mandatory demands always get the shall icon. Other demands get their level text from
 * ComplianceHelper, using the nearest text document's culture and the project found above it, and
 * that text selects one of four "should" icons. Functional demands look up their weight in
 * ImportanceLevel.FunctionalDemandsMap. Null or unset input gives Binding.DoNothing, and any other
 * type throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using static DrabeTia.Wpf.Styles.WpfIcons;

namespace DrabeTia.Wpf.Converters;

public class ImportanceLevelIconConverter : IValueConverter
{
    public object Convert(object? aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        if (aValue is null || aValue == DependencyProperty.UnsetValue)
        {
            return Binding.DoNothing;
        }

        if (aValue is PTDemandViewModel demand)
        {
            return GetDemandIcon(demand);
        }

        if (aValue is PTFunctionalDemandViewModel functionalDemand)
        {
            return GetFunctionalDemandIcon(functionalDemand);
        }

        throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
    }

    public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        throw new NotImplementedException();
    }

    private string GetDemandIcon(PTDemandViewModel aDemand)
    {
        if (aDemand.IsMandatory)
        {
            return "/Resources/Images/Icons/ImportanceLevels/ShallMandatory.svg";
        }

        var textDocument = aDemand.FindAncestor<PTTextDocumentViewModel>(false);
        var document = textDocument?.FindAncestor<PTProcurementProjectViewModel>(false);

        if (textDocument is null || document is null)
        {
            // Without both a text document and a project view model above the demand, neither the
            // culture nor the project is available, so the call throws.
            throw AssertHelpers.CreateException<NotSupportedException>(this, LocStrings.Exception_NullReference);
        }

        var root = document.GetRoot();

        var projectModel = document.Project;
        string demandComplianceImportance = new ComplianceHelper(root).GetImportanceLevel(ref projectModel, aDemand.GetDataModel<PTDemandModel>(), textDocument.DocumentCulture);

        var lm = root.LanguageManager;
        // The keys are labels resolved at call time in the current language, so a level text in
        // another language finds no entry. The indexer below then throws KeyNotFoundException. If
        // two labels resolve to the same text, the initializer throws on the duplicate key.
        var importanceIconMap = new Dictionary<string, string>
        {
            { lm.Resolve(LocStrings.DemandTable_TableOption_Critical), "/Resources/Images/Icons/ImportanceLevels/ShouldCritical.svg" },
            { lm.Resolve(LocStrings.DemandTable_TableOption_VeryImportant), "/Resources/Images/Icons/ImportanceLevels/ShouldVeryImportant.svg" },
            { lm.Resolve(LocStrings.DemandTable_TableOption_Important), "/Resources/Images/Icons/ImportanceLevels/ShouldImportant.svg" },
            { lm.Resolve(LocStrings.DemandTable_TableOption_LessImportant), "/Resources/Images/Icons/ImportanceLevels/ShouldLessImportant.svg" }
        };

        return importanceIconMap[demandComplianceImportance];
    }

    private string GetFunctionalDemandIcon(PTFunctionalDemandViewModel aFunctionalDemand)
    {
        double weight = aFunctionalDemand.Weight;
        // The weight goes to CollectionHelpers.GetRampValue together with
        // ImportanceLevel.FunctionalDemandsMap, and the resulting string is used as the icon path.
        return CollectionHelpers.GetRampValue(in weight, 
                                              in ImportanceLevel.FunctionalDemandsMap);
    }
}
