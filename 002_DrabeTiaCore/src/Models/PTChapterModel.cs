/*
 * Chapter entry in the list model hierarchy, carrying a document type and language; its internal
 * constructor fixes the type to Chapter.
 */
using System.Globalization;

namespace DrabeTia.Core.Models
{
    public class PTChapterModel : PTListModelBase<IPTModelBase>
    {
        public EPTTypes DocumentType { get; set; }
        
        public CultureInfo DocumentLanguage { get; set; }
        
        internal PTChapterModel(int id) : base(EPTTypes.Chapter, id)
        {
        }
    }
}
