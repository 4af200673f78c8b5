using System.Collections.Generic;

namespace DrabeTia.Core.Models.IOConfig
{
    public class PTTextDocumentsIOConfigModel
        : PTIOConfigModelBase
    {
        /// <summary>
        /// Maps importance text in a document to the title of a demand compliance type.
        /// </summary>
        public Dictionary<string, string> ImportanceDemandComplianceTypeTitleMapper { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// KEY -- Title found in documents.
        /// VALUE -- Row type corresponding to that title.
        /// </summary>
        public Dictionary<string, int> RowTypeMapper { get; set; } = new Dictionary<string, int>();
        /// <summary>
        /// Used when a title is not found in RowTypeMapper.
        /// </summary>
        public int DefaultRowType { get; set; }

        /// <summary>
        /// Root container.
        /// </summary>
        public int RootContainerId { get; set; } = -1;

        /// <summary>
        /// KEY -- Title found in documents.
        /// VALUE -- Yes/no value corresponding to that title.
        /// </summary>
        public Dictionary<string, bool> YesNoMapper { get; set; } = new Dictionary<string, bool>();
        /// <summary>
        /// Used when a title is not found in YesNoMapper.
        /// </summary>
        public bool DefaultYesNo { get; set; }
    }
}
