/*
 * Form with one document-name text field that has a localized label and starts as an empty string.
 */
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Core.ViewModels.Forms
{
    public class NewDocumentFormViewModel : FormViewModel
    {
        public StringFieldViewModel DocumentName { get; } = new StringFieldViewModel() 
                                                                { 
                                                                    Label = LocStrings.CreateDocumentDialogBox_Label_DocumentName, 
                                                                    Value = "" 
                                                                };

        public NewDocumentFormViewModel(LocString aTitle)
            : base(aTitle)
        {
            // Runs after the base constructor has attached the change handlers, so this addition
            // is reported through them.
            RegisterFields(DocumentName);
        }
    }
}
