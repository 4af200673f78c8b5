/*
 * Defines a second, independent set of PTComplianceType fixtures with the same field names and
 * option lists as StepCReplyCompany1, each a Weight plus ordered label-to-number options from 0 to
 * 1. Because these are separate static objects, a test can change the fixtures of one class
 * without touching the other. Each is created once by its field initializer and shared by every
 * reader in the process.
 */
using System.Collections.Generic;
using DrabeTia.Core.Models.Old;

namespace DrabeTia.IntegrationTests.ElredorSmallTestDocuments;

public static class StepCReplyCompany2
{
	/// <summary>
	/// The shall weight is 0 and the default should weight is 1. Only the fields that name these
	/// constants pick them up, while fields with literal weights keep their own values.
	/// </summary>
	private const double DefaultShallDemandWeight = 0;
    private const double DefaultShouldDemandWeight = 1;
    
    /// <summary>
    /// The shall fixture offers just two options, None at 0 and Fully at 1. Options is filled by
    /// Add calls on the list the constructor already created, so that list must not be null.
    /// </summary>
    public static PTComplianceType _shallCompliance = new PTComplianceType()
    {
        Weight = DefaultShallDemandWeight,
        Options =
        {
            new KeyValuePair<string, double>("None", 0),
            new KeyValuePair<string, double>("Fully", 1)
        }
    };
    
    public static PTComplianceType _shouldCompliance_2_vals = new PTComplianceType()
    {
        Weight = DefaultShouldDemandWeight,
        Options =
        {
            new KeyValuePair<string, double>("None", 0),
            new KeyValuePair<string, double>("Fully", 1),
        }
    };
    
    /// <summary>
    /// Three options spaced 0.5 apart: None 0, Partly 0.5, Fully 1.
    /// </summary>
    public static PTComplianceType _shouldCompliance_3_vals = new PTComplianceType()
    {
        Weight = DefaultShouldDemandWeight,
        Options =
        {
            new KeyValuePair<string, double>("None", 0),
            new KeyValuePair<string, double>("Partly", 0.5),
            new KeyValuePair<string, double>("Fully", 1),
        },
    };

    /// <summary>
    /// This fixture and the next two keep the same three options and differ only in Weight, set to
    /// 0.5, 0.25 and 0.75.
    /// </summary>
    public static PTComplianceType _shouldCompliance_3_half_importance_vals = new PTComplianceType()
    {
        Weight = 0.5,
        Options =
        {
            new KeyValuePair<string, double>("None", 0),
            new KeyValuePair<string, double>("Partly", 0.5),
            new KeyValuePair<string, double>("Fully", 1),
        }
    };
    
    public static PTComplianceType _shouldCompliance_3_quarter_importance_vals = new PTComplianceType()
    {
        Weight = 0.25,
        Options =
        {
            new KeyValuePair<string, double>("None", 0),
            new KeyValuePair<string, double>("Partly", 0.5),
            new KeyValuePair<string, double>("Fully", 1),
        },
    };
    
    public static PTComplianceType _shouldCompliance_3_three_quarter_importance_vals = new PTComplianceType()
    {
        Weight = 0.75,
        Options =
        {
            new KeyValuePair<string, double>("None", 0),
            new KeyValuePair<string, double>("Partly", 0.5),
            new KeyValuePair<string, double>("Fully", 1),
        },
    };
    
    /// <summary>
    /// The four values 0, 0.33, 0.66 and 1 leave a final gap of 0.34, and the percent labels are
    /// independent strings, not computed from these numbers.
    /// </summary>
    public static PTComplianceType _shouldCompliance_4_vals = new PTComplianceType()
    {
        Weight = DefaultShouldDemandWeight,
        Options =
        {
            new KeyValuePair<string, double>("0%", 0),
            new KeyValuePair<string, double>("33%", 0.33),
            new KeyValuePair<string, double>("66%", 0.66),
            new KeyValuePair<string, double>("100%", 1),
        }
    };

    /// <summary>
    /// Uses the same four options, 0, 0.33, 0.66 and 1, as the field above.
    /// </summary>
    public static PTComplianceType _shouldCompliance_4_half_importance_vals = new PTComplianceType()
    {
        Weight = DefaultShouldDemandWeight,
        Options =
        {
            new KeyValuePair<string, double>("0%", 0),
            new KeyValuePair<string, double>("33%", 0.33),
            new KeyValuePair<string, double>("66%", 0.66),
            new KeyValuePair<string, double>("100%", 1),
        }
    };
    
    /// <summary>
    /// Five options split 0 to 1 into four equal steps of 0.25.
    /// </summary>
    public static PTComplianceType _shouldCompliance_5_vals = new PTComplianceType()
    {
        Weight = DefaultShouldDemandWeight,
        Options =
        {
            new KeyValuePair<string, double>("0%", 0),
            new KeyValuePair<string, double>("25%", 0.25),
            new KeyValuePair<string, double>("50%", 0.5),
            new KeyValuePair<string, double>("75%", 0.75),
            new KeyValuePair<string, double>("100%", 1),
        }
    };

    /// <summary>
    /// Six options split 0 to 1 into five equal steps of 0.2, with labels running from 0% to 100%.
    /// </summary>
    public static PTComplianceType _shouldCompliance_6_vals = new PTComplianceType()
    {
        Weight = DefaultShouldDemandWeight,
        Options =
        {
            new KeyValuePair<string, double>("0%", 0),
            new KeyValuePair<string, double>("20%", 0.2),
            new KeyValuePair<string, double>("40%", 0.4),
            new KeyValuePair<string, double>("60%", 0.6),
            new KeyValuePair<string, double>("80%", 0.8),
            new KeyValuePair<string, double>("100%", 1),            
        }
    };
}
