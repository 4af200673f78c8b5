/*
 * Search-phrase meta-info whose constructor fixes MetaName to the shall import phrase tag.
 */
namespace DrabeTia.Core.Models.MetaInfo
{
    public class ShallSearchPhraseMetaInfo
        : SearchPhraseMetaInfoBase
    {
        public ShallSearchPhraseMetaInfo()
        {
            MetaName = "ImportPhraseShall";
        }
    }
}
