/*
 * Metadata name keys whose string values each match the constant's own name.
 */
namespace DrabeTia.Core.Models.MetaInfo;

public static class MetaInfoNames
{
    public const string ImportChapterLevel = "ImportChapterLevel";
    public const string ImportPhraseShall = "ImportPhraseShall";
    public const string ImportPhraseShould = "ImportPhraseShould";
    public const string ImportUri = "ImportUri"; 
}
