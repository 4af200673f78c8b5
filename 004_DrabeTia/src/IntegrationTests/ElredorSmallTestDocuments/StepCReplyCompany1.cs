/*
 * Builds a fixed set of PTComplianceType fixtures for integration tests, each pairing a Weight
 * with an ordered list of label-to-number options that runs from 0 up to 1. The shall fixture has
 * weight 0. The should fixtures have weight 1, 0.75, 0.5 or 0.25 and two to six options. Every
 * instance is created once by a static field initializer and then shared, so any change made to
 * its Weight or Options is seen by every later reader in the same process.
 */
using System.Collections.Generic;
using DrabeTia.Core.Models.Old;

namespace DrabeTia.IntegrationTests.ElredorSmallTestDocuments;

public static class StepCReplyCompany1
{
	/// <summary>
	/// These constants are fixed when the code is compiled and are written into the initializers
	/// that name them. Editing one changes only those fixtures, not the ones given literal weights
	/// such as 0.5.
	/// </summary>
	private const double DefaultShallDemandWeight = 0;
    private const double DefaultShouldDemandWeight = 1;
    
    /// <summary>
    /// The nested collection initializer on Options calls Add on the list the new object already
    /// holds rather than assigning a new list. The PTComplianceType constructor must therefore
    /// leave Options non-null, or initialization throws.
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
    /// The half, quarter and three-quarter fixtures repeat the None 0, Partly 0.5 and Fully 1
    /// options of the 3-vals field and differ from it only in Weight: 0.5, 0.25 and 0.75.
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
    /// The four values are 0, 0.33, 0.66 and 1, so the last gap is 0.34 rather than 0.33. Each
    /// label string is a separate literal and is not derived from its number.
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

    public static PTComplianceType _shouldCompliance_4_half_importance_vals = new PTComplianceType()
    {
        Weight = 0.5,
        Options =
        {
            new KeyValuePair<string, double>("0%", 0),
            new KeyValuePair<string, double>("33%", 0.33),
            new KeyValuePair<string, double>("66%", 0.66),
            new KeyValuePair<string, double>("100%", 1),
        }
    };
    
    /// <summary>
    /// With n options the values split 0 to 1 into n-1 equal steps: 5 options step by 0.25, and the
    /// 6-vals field below steps by 0.2.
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
