/*
 * Search-phrase meta-info whose constructor fixes MetaName to the should import phrase tag.
 */
namespace DrabeTia.Core.Models.MetaInfo
{
    public class ShouldSearchPhraseMetaInfo
        : SearchPhraseMetaInfoBase
    {
        public ShouldSearchPhraseMetaInfo()
        {
            MetaName = "ImportPhraseShould";
        }
    }
}
