/*
 * Builds a form that edits one document's weight as a percentage and offers three buttons: save
 * the weight locked, unlock it, or cancel. The form stores nothing itself. Each button only calls
 * back into the caller.
 */
using System;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Core.ViewModels.Forms;

public class EditDocumentWeightFormViewModel : FormViewModel
{
    public DoubleFieldViewModel WeightInput { get; } = new()
    {
        Label = LocStrings.SummaryRFQTable_Header_Weight
    };

    public EditDocumentWeightFormViewModel(
        string aDocumentName,
        LocString aTitle,
        double aCurrentWeight,
        Action<double> aSaveLockedWeightAction,
        Action anUnlockWeightAction,
        Action aCancelAction ) : base( aTitle )
    {
        // The document name is added as an argument to the localized title.
        TitleArgs.Add( aDocumentName );

        // The stored weight is a fraction, but the field shows it times 100. The save button
        // divides by 100 again, so a weight of 0.25 shows as 25, and saving 25 passes 0.25 back.
        WeightInput.Value = aCurrentWeight * 100;
        RegisterFields( WeightInput );

        // Only the save callback receives a value; unlock and cancel run their callbacks with no
        // argument.
        AddButtons(
            new ButtonCommandModel(
                LocStrings.Document_Button_SaveLockedWeight,
                new RelayCommand( () => aSaveLockedWeightAction.Invoke( WeightInput.Value / 100 ) )
            ),
            new ButtonCommandModel(
                LocStrings.Document_Button_UnlockWeight,
                new RelayCommand( anUnlockWeightAction )
            ),
            new ButtonCommandModel(
                LocStrings.CommonButton_Cancel,
                new RelayCommand( aCancelAction )
            )
        );
    }
}
