/*
 * Base import and export configuration that the document-specific configs extend, holding document
 * type, language, IO kind, version, document id and a map from column index to header text.
 */
using DrabeTia.Core.DocumentHandling.Common;
using System.Collections.Generic;
using System.Globalization;

namespace DrabeTia.Core.Models.IOConfig
{
    public class PTIOConfigModelBase
    {
        public PTIOConfigModelBase()
        {
        }

        public EPTTypes DocumentType { get; set; }
        public CultureInfo DocumentLanguage { get; set; }
        public DocumentsIOOptions DocumentIOType { get; set; }
        public uint DocumentIOVersion { get; set; }
        /// <summary>
        /// Starts at -1, not 0, until a caller assigns an id.
        /// </summary>
        public int DocumentId { get; set; } = -1;

        /// <summary>
        /// KEY -- Column index
        /// VALUE -- Table header
        /// </summary>
        public Dictionary<int, string> TableHeaders { get; set; } = new Dictionary<int, string>();
    }
}
