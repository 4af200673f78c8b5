/*
 * Import and export configuration for functional demand documents, adding a map from text keys to
 * weights.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.Models.IOConfig
{
    public class PTFunctionalDemandDocumentsIOConfigModel
        : PTIOConfigModelBase
    {
        public Dictionary<string, double> ImportanceWeightMapper { get; set; } = new Dictionary<string, double>();
    }
}
