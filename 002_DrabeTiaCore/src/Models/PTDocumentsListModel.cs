/*
 * A document list model whose items are PTDocumentModel entries, created only within this
 * assembly.
 */
namespace DrabeTia.Core.Models
{
    public class PTDocumentsListModel : PTListModelBase<PTDocumentModel>
    {

        internal PTDocumentsListModel() : base(EPTTypes.DocumentsList, 1)
        {
        }
	}
}
