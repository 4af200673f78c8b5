/*
 * Abstract meta-info entry linking a phrase Guid to a string value.
 */
using System;

namespace DrabeTia.Core.Models.MetaInfo
{
    public abstract class SearchPhraseMetaInfoBase
        : MetaInfoBase
    {
        public Guid PhraseId { get; set; }

        public string Value { get; set; }
    }
}
