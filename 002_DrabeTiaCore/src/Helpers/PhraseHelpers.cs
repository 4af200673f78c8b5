/*
 * Turns selectable phrase proxies into search-phrase meta-info records, each carrying the wrapped
 * phrase's Id and the proxy's Title.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using DrabeTia.Core.Models.MetaInfo;
using DrabeTia.Core.ViewModels.Proxies;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.PTViewModels.Phrases;

namespace DrabeTia.Core.Helpers
{
    public class PhraseHelpers
    {
        private readonly IRoot _root;

        public PhraseHelpers(IRoot aRoot)
        {
            _root = aRoot;
        }

        /// <summary>
        /// Output holds every shall-phrase entry before any should-phrase entry, each group in
        /// input order, because the sequence is filtered twice, once per type. A proxy whose Phrase
        /// is null or of another type is dropped. Example: [should A, shall B, other C] gives
        /// [Shall B, Should A].
        /// </summary>
        public List<SearchPhraseMetaInfoBase> GetSearchPhraseMetaInfo(IEnumerable<PTSelectablePhraseProxy> somePhrases)
        {
            var searchPhraseMetaInfos = new List<SearchPhraseMetaInfoBase>();

            // Get all selected shall phrases' IDs
            searchPhraseMetaInfos.AddRange(somePhrases.Where(p => p.Phrase is PTShallPhraseViewModel)
                .Select(p => new ShallSearchPhraseMetaInfo()
                {
                    PhraseId = p.Phrase.Id,
                    Value = p.Title
                })
            );

            // Get all selected should phrases' IDs
            searchPhraseMetaInfos.AddRange(somePhrases.Where(p => p.Phrase is PTShouldPhraseViewModel)
                .Select(p => new ShouldSearchPhraseMetaInfo()
                {
                    PhraseId = p.Phrase.Id,
                    Value = p.Title
                })
            );

            return searchPhraseMetaInfos;
        }
    }
}
