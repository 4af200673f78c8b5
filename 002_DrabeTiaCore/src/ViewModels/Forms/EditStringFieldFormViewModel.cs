/*
 * Builds a one-field dialog that either adds a new string or edits an existing one, depending on
 * whether the current value is null. A null value gives Add and Add and new buttons; a non-null
 * value gives Save and Save and next. Both save buttons are enabled only while the input is not
 * blank and is not tantamount to the original, and a listener on the field's Value re-evaluates
 * them. Text is sanitized before it reaches the caller's save callback.
 */
using System;
using System.ComponentModel;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Core.ViewModels.Forms;

public sealed class EditStringFieldFormViewModel : FormViewModel
{
    /// <summary>
    /// Kept so the input can be compared with it, both to enable saving and to decide whether
    /// save-and-proceed writes anything.
    /// </summary>
    private string _originalValue;
    private Action<string, bool> _onSaveAction;
    private Action _proceedAction;
    
    private IPTCommand SaveCommand { get; }
    private IPTCommand SaveAndProceedCommand { get; }
    
    public StringFieldViewModel StringInput { get; }

    public EditStringFieldFormViewModel( 
        LocString aFormTitle, 
        LocString aFieldLabel, 
        string aCurrentStringValue, 
        Action<string, bool> anOnSaveAction, 
        Action anOnCancelAction, 
        Action aProceedAction = null
    ) : base( aFormTitle )
    {
        // Save original state
        _originalValue = aCurrentStringValue;
        _onSaveAction = anOnSaveAction;
        _proceedAction = aProceedAction;

        // Create commands
        SaveCommand = new RelayCommand( SaveAction, ValidateSaveCommand );
        SaveAndProceedCommand = new RelayCommand( SaveAndProceedAction, ValidateSaveCommand );

        // Setup fields
        StringInput = new StringFieldViewModel
        {
            Label = aFieldLabel,
            Value = aCurrentStringValue,
            IsFocused = true
        };
        
        RegisterFields( StringInput );

        // Create buttons
        AddButtons( new[]
        {
            new ButtonCommandModel( aCurrentStringValue != null ? LocStrings.CommonButton_Save : LocStrings.CommonButton_Add, SaveCommand )
        } );

        // The save-and-proceed button appears only when a proceed action is given, and it sits
        // between Save and Cancel.
        if ( aProceedAction != null )
        {
            AddButtons( new[]
            {
                new ButtonCommandModel( aCurrentStringValue != null ? LocStrings.CommonButton_SaveAndNext : LocStrings.CommonButton_AddAndNew, SaveAndProceedCommand )
            } );
        }
        
        AddButtons( new []
        {
            new ButtonCommandModel( LocStrings.CommonButton_Cancel, new RelayCommand( () => anOnCancelAction.Invoke() ) )
        } );

        // Add necessary listeners
        PropertyChangedEventManager.AddHandler( StringInput, OnStringInputPropertyChanged, nameof( StringInput.Value ) );
    }

    private void SaveAction()
    {
        // Passes true as the second argument; save-and-proceed passes false.
        _onSaveAction.Invoke( InputHelpers.SanitizeString( StringInput.Value ), true );
    }

    private void SaveAndProceedAction()
    {
        // The sanitized text is written back into the field, which raises the Value listener and
        // re-evaluates both commands.
        StringInput.Value = InputHelpers.SanitizeString( StringInput.Value );
        
        // Saving is skipped when the sanitized text is blank or equal to the original, and the
        // proceed action runs either way.
        if ( !string.IsNullOrWhiteSpace( StringInput.Value ) && StringInput.Value != _originalValue )
        {
            _onSaveAction.Invoke( StringInput.Value, false );
        }
        // This is non-null here because the command is bound to a button only when a proceed
        // action was supplied.
        _proceedAction.Invoke();
    }

    private bool ValidateSaveCommand()
    {
        return !string.IsNullOrWhiteSpace( StringInput.Value ) && 
               !StringInput.Value.IsTantamount( _originalValue );
    }
    
    /// <summary>
    /// Subscribed only to changes of StringInput.Value, so button enablement follows every edit of
    /// the text.
    /// </summary>
    private void OnStringInputPropertyChanged( object aSender, PropertyChangedEventArgs anArg )
    {
        SaveCommand?.OnCanExecuteChanged();
        SaveAndProceedCommand?.OnCanExecuteChanged();
    }
}
