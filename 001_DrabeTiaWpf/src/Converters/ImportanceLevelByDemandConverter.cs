/*
 * Returns the localized importance-level text for a demand or a functional demand. For a demand,
 * the containing text document must have a project view model with a project as its parent.
 * ComplianceHelper then gives the level in the document's culture. For a functional demand, the
 * weight selects the text. Null or unset input gives Binding.DoNothing, and any other type throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Wpf.Converters;

public class ImportanceLevelByDemandConverter : IValueConverter
{
    public object Convert(object? aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        if (aValue is null || aValue == DependencyProperty.UnsetValue)
        {
            return Binding.DoNothing;
        }

        if (aValue is PTDemandViewModel demand)
        {
            PTTextDocumentViewModel? textDocument = demand.GetRoot()
                                       .ModelHelpMethods
                                       .GetDocumentContainerViewModel(demand) as PTTextDocumentViewModel;
            if (textDocument?.Parent is PTProcurementProjectViewModel projectViewModel)
            {
                if (projectViewModel.Project is not null)
                {
                    var project = projectViewModel.Project;
                    return new ComplianceHelper(demand.GetRoot()).GetImportanceLevel(ref project, demand.GetDataModel<PTDemandModel>(), textDocument.DocumentCulture);
                }
            }

            // Reached when the container is not a text document, or its parent is not a project
            // view model holding a project.
            throw AssertHelpers.CreateException<NotSupportedException>(this, LocStrings.Exception_ObjectOfWrongType);
        }

        if (aValue is PTFunctionalDemandViewModel functionalDemand)
        {
            string? retVal = functionalDemand.GetRoot()
                                   .LanguageManager.Resolve(LocStrings.Exception_UnknownComplianceType);

            // The weight must match exactly: 0.5 maps to less important and 1 to very important.
            // Any other value, such as 0.75, throws NotSupportedException.
            switch (functionalDemand.Weight)
            {
                case 0.5:
                    retVal = functionalDemand.GetRoot().LanguageManager.Resolve(LocStrings.DemandTable_TableOption_LessImportant);
                    break;

                case 1:
                    retVal = functionalDemand.GetRoot().LanguageManager.Resolve(LocStrings.DemandTable_TableOption_VeryImportant);
                    break;

                default:
                    throw AssertHelpers.CreateException<NotSupportedException>(this, LocStrings.Exception_ObjectOfWrongType);
            }

            return retVal;
        }

        throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
    }

    public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        throw new NotImplementedException();
    }
}
