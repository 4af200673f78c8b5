/*
 * Builds a fixed catalogue of default demand-and-compliance types. Each type has a localizable
 * key, a flag marking it as a shall or should demand, an importance weight, and labeled compliance
 * options that map to fractions from 0 to 1. The LocString fields hold the keys. Each matching
 * string property resolves its field through the root's language manager on every read, so an
 * IRoot must be supplied before any property is used. CreateDefaultComplianceTypes fills a
 * dictionary keyed by those same LocString fields, one settings model per type.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DrabeTia.Core;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.AppSettings;
using DrabeTia.Core.Models.Old;

namespace DrabeTia.Testdata.ExampleProjects.Old;

public class TestComplianceTypes
{
    /// <summary>
    /// Root that supplies the LanguageManager for every key property. It is set once in the
    /// constructor and read on each property access.
    /// </summary>
    private IRoot _root;

    /// <summary>
    /// Stores aRoot without checking it, so a null root only fails later, when a key property
    /// dereferences it.
    /// </summary>
    public TestComplianceTypes(IRoot aRoot)
    {
        _root = aRoot;
    }

    private const double DefaultShallDemandWeight = 0.0;
    private const double DefaultShouldDemandWeight = 8.0;

    /// <summary>
    /// Each LocString field serves twice: as a dictionary key in CreateDefaultComplianceTypes and
    /// as the value the matching string property resolves. Changing its text therefore affects
    /// both.
    /// </summary>
    public readonly LocString ShallComplianceKeyLocString = new("Shall DemandAndComplianceType");
    public readonly LocString ShouldCompliance_2_optionsKeyLocString = new("Should DemandAndComplianceType 2 options");
    public readonly LocString ShouldCompliance_3_optionsKeyLocString = new("Should DemandAndComplianceType 3 options");
    /// <summary>
    /// The fraction in the text matches the Weight this type gets in CreateDefaultComplianceTypes:
    /// 1/2 gives 0.5, 1/4 gives 0.25 and 3/4 gives 0.75.
    /// </summary>
    public readonly LocString ShouldCompliance_3_optionsHalfImportanceKeyLocString = new("Should DemandAndComplianceType 3 options, 1/2 importance");
    public readonly LocString ShouldCompliance_3_optionsQuarterImportanceKeyLocString = new("Should DemandAndComplianceType 3 options, 1/4 importance");
    public readonly LocString ShouldCompliance_3_optionsThreeQuarterImportanceKeyLocString = new("Should DemandAndComplianceType 3 options, 3/4 importance");
    public readonly LocString ShouldCompliance_4_optionsKeyLocString = new("Should DemandAndComplianceType 4 options");
    public readonly LocString ShouldCompliance_4_optionsHalfImportanceKeyLocString = new("Should DemandAndComplianceType 4 options, 1/2 importance");
    public readonly LocString ShouldCompliance_5_optionsKeyLocString = new("Should DemandAndComplianceType 5 options");
    public readonly LocString ShouldCompliance_6_optionsKeyLocString = new("Should DemandAndComplianceType 6 options");

    /// <summary>
    /// Resolved anew on each read and not cached, so every access goes through
    /// _root.LanguageManager.
    /// </summary>
    public string ShallComplianceKey
    {
        get => _root.LanguageManager.Resolve(ShallComplianceKeyLocString);
    }

    public string ShouldCompliance_2_optionsKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_2_optionsKeyLocString);
    }

    public string ShouldCompliance_3_optionsKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_3_optionsKeyLocString);
    }

    public string ShouldCompliance_3_optionsHalfImportanceKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_3_optionsHalfImportanceKeyLocString);
    }

    public string ShouldCompliance_3_optionsQuarterImportanceKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_3_optionsQuarterImportanceKeyLocString);
    }

    public string ShouldCompliance_3_optionsThreeQuarterImportanceKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_3_optionsThreeQuarterImportanceKeyLocString);
    }

    public string ShouldCompliance_4_optionsKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_4_optionsKeyLocString);
    }

    public string ShouldCompliance_4_optionsHalfImportanceKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_4_optionsHalfImportanceKeyLocString);
    }

    public string ShouldCompliance_5_optionsKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_5_optionsKeyLocString);
    }

    public string ShouldCompliance_6_optionsKey
    {
        get => _root.LanguageManager.Resolve(ShouldCompliance_6_optionsKeyLocString);
    }

    /// <summary>
    /// Each model's Options use nested collection-initializer syntax. This calls Add on the Options
    /// collection the model already holds instead of assigning a new one, so the model must create
    /// that collection itself.
    /// </summary>
    public Dictionary<string, PTComplianceType> CreateDefaultComplianceTypes()
    {
        // Keyed by LocString rather than by resolved text, so the entries do not depend on the
        // active language. Dictionary.Add throws ArgumentException when a key equal to an earlier
        // one is added, which is why every entry uses a different field.
        var output = new Dictionary<LocString, DemandsAndComplianceTypeSettingsModel>();

        // The only type with IsShallDemand set to true. Its options are binary: None maps to 0 and
        // Fully maps to 1.
        output.Add(ShallComplianceKeyLocString, new()
        {
            IsShallDemand = true,
            Weight = 1,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("None"), 0), 
                new KeyValuePair<LocString, double>(new LocString("Fully"), 1)
            }
        });

        // Has the same weight and options as the shall type; only IsShallDemand differs.
        output.Add(ShouldCompliance_2_optionsKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 1,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("None"), 0),
                new KeyValuePair<LocString, double>(new LocString("Fully"), 1)
            }
        });


        // Three levels, with Partly at 0.5, halfway between None and Fully.
        output.Add(ShouldCompliance_3_optionsKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 1,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("None"), 0),
                new KeyValuePair<LocString, double>(new LocString("Partly"), 0.5),
                new KeyValuePair<LocString, double>(new LocString("Fully"), 1)
            }
        });

        // Same three options as the plain three-level type; only Weight differs, 0.5 against 1.
        output.Add(ShouldCompliance_3_optionsHalfImportanceKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 0.5,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("None"), 0),
                new KeyValuePair<LocString, double>(new LocString("Partly"), 0.5),
                new KeyValuePair<LocString, double>(new LocString("Fully"), 1)
            }
        });


        // Same three options with Weight 0.25.
        output.Add(ShouldCompliance_3_optionsQuarterImportanceKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 0.25,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("None"), 0),
                new KeyValuePair<LocString, double>(new LocString("Partly"), 0.5),
                new KeyValuePair<LocString, double>(new LocString("Fully"), 1)
            }
        });


        // Same three options with Weight 0.75.
        output.Add(ShouldCompliance_3_optionsThreeQuarterImportanceKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 0.75,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("None"), 0),
                new KeyValuePair<LocString, double>(new LocString("Partly"), 0.5),
                new KeyValuePair<LocString, double>(new LocString("Fully"), 1)
            }
        });

        // The two middle values are thirds cut to two decimals: 1/3 becomes 0.33 and 2/3 becomes
        // 0.66. The steps between levels are therefore 0.33, 0.33 and 0.34 rather than equal.
        output.Add(ShouldCompliance_4_optionsKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 1,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("0%"), 0),
                new KeyValuePair<LocString, double>(new LocString("33%"), 0.33),
                new KeyValuePair<LocString, double>(new LocString("66%"), 0.66),
                new KeyValuePair<LocString, double>(new LocString("100%"), 1)
            }
        });

        // Same four levels as the previous type, with Weight 0.5.
        output.Add(ShouldCompliance_4_optionsHalfImportanceKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 0.5,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("0%"), 0),
                new KeyValuePair<LocString, double>(new LocString("33%"), 0.33),
                new KeyValuePair<LocString, double>(new LocString("66%"), 0.66),
                new KeyValuePair<LocString, double>(new LocString("100%"), 1)
            }
        });

        // Five levels spaced evenly by 1/(5-1) = 0.25. Each label's percentage is its value times
        // 100.
        output.Add(ShouldCompliance_5_optionsKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 1,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("0%"), 0),
                new KeyValuePair<LocString, double>(new LocString("25%"), 0.25),
                new KeyValuePair<LocString, double>(new LocString("50%"), 0.5),
                new KeyValuePair<LocString, double>(new LocString("75%"), 0.75),
                new KeyValuePair<LocString, double>(new LocString("100%"), 1)
            }
        });

        // Six levels spaced evenly by 1/(6-1) = 0.2, giving 0, 0.2, 0.4, 0.6, 0.8 and 1.
        output.Add(ShouldCompliance_6_optionsKeyLocString, new()
        {
            IsShallDemand = false,
            Weight = 1,
            Options =
            {
                new KeyValuePair<LocString, double>(new LocString("0%"), 0),
                new KeyValuePair<LocString, double>(new LocString("20%"), 0.2),
                new KeyValuePair<LocString, double>(new LocString("40%"), 0.4),
                new KeyValuePair<LocString, double>(new LocString("60%"), 0.6),
                new KeyValuePair<LocString, double>(new LocString("80%"), 0.8),
                new KeyValuePair<LocString, double>(new LocString("100%"), 1)
            }
        });

        return null;
    }
}
