/*
 * Meta-info entry carrying one free string value beside its name.
 */
namespace DrabeTia.Core.Models.MetaInfo
{
    public class StringMetaInfo
        : MetaInfoBase
    {
        public string Value { get; set; }
    }
}
