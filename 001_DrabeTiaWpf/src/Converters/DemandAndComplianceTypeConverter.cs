/*
 * Turns a bound demand-and-compliance type plus a view model into a display name for that type.
 * The two values may come in either order. The view model's window view model, cast to the main
 * window view model, supplies the current project and the root. Mandatory types resolve straight
 * to the shall-demand key from the app settings. For other types, the code looks up the key under
 * which the project stores that exact type object. If that key matches one of four "should" labels
 * as written in the project language, the short form of that label is returned; otherwise the key
 * itself is returned. ConvertBack always throws.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;

namespace DrabeTia.Wpf.Converters;
public sealed class DemandAndComplianceTypeConverter : IMultiValueConverter
{
    public object? Convert(object[]? someValues, Type? aTargetType, object? aParameter, CultureInfo? aCulture)
    {
        if (someValues is null)
        {
            return null;
        }

        // Exactly two values are required, so a wrong binding count fails loudly instead of
        // showing a wrong name.
        if (someValues.Length != 2)
        {
            throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
        }

        IRoot root = null!;
        PTDemandAndComplianceType demandAndComplianceType = null!;
        PTProcurementProject project = null!;

        // Any value that is not a compliance type must be a ViewModelBase, or the call throws. If
        // both values are compliance types, the later one wins, project stays null and the method
        // returns null.
        for (var i = 0; i < someValues.Length; i++)
        {
            if (someValues[i] is PTDemandAndComplianceType foundComplianceType)
            {
                demandAndComplianceType = foundComplianceType;
            }
            else
            {
                if (someValues[i] is not ViewModelBase foundViewModelBase)
                {
                    throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
                }

                // The cast throws InvalidCastException when the window view model is not a
                // PTMainWindowViewModel.
                PTMainWindowViewModel foundMainWindow = (PTMainWindowViewModel)foundViewModelBase.GetWindowViewModel();
                project = foundMainWindow.CurrentProject.Project;
                root = foundMainWindow.GetRoot();
            }
        }

        if (demandAndComplianceType is not null && project is not null)
        {
            if (demandAndComplianceType.IsMandatory)
            {
                // It's the shall demand, no other chechings needed
                return root.LanguageManager.Resolve(root.ApplicationViewModel.AppSettings.DefaultShallDemandKey);
            }

            var languageManager = root.LanguageManager;
            CultureInfo projectLanguage = project.ProjectLanguages[0];
            // Searches the project's dictionary for the entry whose value is this type object. The
            // key found is the name the project uses for the type.
            var complianceTypeFoundInProject = (from KeyValuePair<string, PTDemandAndComplianceType> pair in project.DemandAndComplianceTypes
                                                where pair.Value == demandAndComplianceType
                                                select pair).FirstOrDefault();

            // When nothing matches, FirstOrDefault yields the default pair (null key, null value),
            // so comparing against that default detects a type that does not belong to the
            // project.
            if (complianceTypeFoundInProject.Equals(default(KeyValuePair<string, PTDemandAndComplianceType>)))
            {
                throw root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_DemandsAndComplianceTypeNotInProject);
            }

            var ShouldFullfillTranslations = new Dictionary<LocString, LocString>();
            ShouldFullfillTranslations.Add(LocStrings.DemandComplianceType_ShouldDemand_Critical_4options, LocStrings.DemandComplianceType_ShouldDemand_Critical);
            ShouldFullfillTranslations.Add(LocStrings.DemandComplianceType_ShouldDemand_Important_4options, LocStrings.DemandComplianceType_ShouldDemand_Important);
            ShouldFullfillTranslations.Add(LocStrings.DemandComplianceType_ShouldDemand_LessImportant_4options, LocStrings.DemandComplianceType_ShouldDemand_LessImportant);
            ShouldFullfillTranslations.Add(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_4options, LocStrings.DemandComplianceType_ShouldDemand_VeryImportant);

            // Each long label is resolved in the project's first language and compared with the
            // stored key. For example, a key equal to the project-language text of
            // Critical_4options returns the Critical label, resolved by Resolve with no explicit
            // culture.
            foreach (var translation in ShouldFullfillTranslations)
            {
                if (languageManager.Resolve(projectLanguage, translation.Key) == complianceTypeFoundInProject.Key)
                {
                    return languageManager.Resolve(translation.Value);
                }
            }

            // When no label matches, the project's own key is shown unchanged.
            return complianceTypeFoundInProject.Key;
        }

        // Reached when the compliance type or the view model was absent from the bound values.
        return null;
    }

    public object?[]? ConvertBack(object aValue, Type?[]? someTargetTypes, object? aParameter, CultureInfo? aCulture)
    {
        throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
    }
}
