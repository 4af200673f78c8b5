/*
 * Keeps an editable copy of a procurement project's settings. Whenever the Project dependency
 * property changes, a fresh ProjectSetupFormViewModel is built, given Reset and Save relay
 * commands, and filled from the project. Edits stay in the form until Save copies them back,
 * including the purchaser profile. A null Project also clears SetupForm, which is why the command
 * predicates test Project first.
 */
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms;
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main;

public partial class ProjectProfile : UserControl
{
    /// <summary>
    /// Registered with a null default and Project_Changed as its callback, so each change of value
    /// rebuilds the form.
    /// </summary>
    public static readonly DependencyProperty ProjectProperty =
        DependencyProperty.Register(
            nameof(Project),
            typeof(PTProcurementProjectViewModel),
            typeof(ProjectProfile),
            new UIPropertyMetadata(null, Project_Changed));

    public PTProcurementProjectViewModel Project
    {
        get => (PTProcurementProjectViewModel)GetValue(ProjectProperty);
        set => SetValue(ProjectProperty, value);
    }
    #region Properties
    public static readonly DependencyProperty SetupFormProperty =
        DependencyProperty.Register(
            nameof(SetupForm),
            typeof(ProjectSetupFormViewModel),
            typeof(ProjectProfile),
            new UIPropertyMetadata());

    public ProjectSetupFormViewModel SetupForm
    {
        get => (ProjectSetupFormViewModel)GetValue(SetupFormProperty);
        private set => SetValue(SetupFormProperty, value);
    }

    #endregion

    #region Construction and Initialization

    public ProjectProfile()
    {
        InitializeComponent();
    }
    #endregion

    #region Command Validations

    private bool ValidateResetCommand()
    {
        // Testing Project first short-circuits before SetupForm is used, and SetupForm is null
        // whenever Project is.
        return Project != null && SetupForm.HasChanges(Project);
    }
    #endregion

    #region Command Implementation

    private void ResetFormViewModel()
    {
        // SetValues takes a ref argument, and a property cannot be passed by ref, so it is copied
        // to a local first.
        var project = Project;
        SetupForm.SetValues(ref project);
    }

    private bool ValidateSaveCommand()
    {
        // Save needs a project, a name that is not empty or whitespace (so "   " disables it), and
        // unsaved differences.
        return Project != null
            && !string.IsNullOrWhiteSpace(SetupForm.ProjectName.Value)
            && SetupForm.HasChanges(Project);
    }

    private void HandleSaveCommand()
    {
        Project.ProjectName = SetupForm.ProjectName.Value;
        Project.IsPublicProcurement = SetupForm.IsPublicProcurement.Value;
        // Assumes the currency selector has a selected item whose Data is a string, or the cast
        // fails.
        Project.Currency = (string)SetupForm.Currency.SelectedValue.Data;
        // The free-text additional info is stored as a pair under the fixed key "Additional Info".
        Project.AdditionalInfoField1 = new KeyValuePair<string, string>("Additional Info", SetupForm.AdditionalInfo.Value);
        Project.AnswerDate = SetupForm.AnswerDate.Value;
        Project.ProjectMembers = SetupForm.ProjectMembers.Value;
        Project.ProjectCode = SetupForm.ProjectNumber.Value;
        Project.UseRaltevioInRFQ = SetupForm.UseRaltevioInRfq.Value;

        // Purchaser details are written next, then the buttons re-query their predicates against
        // the updated project.
        ApplyPurchaserProfile();
        RefreshButtonStates();
        Project.InvalidateSaveState();
    }

    /// <summary>
    /// Static callback required by the property metadata; it forwards to the instance and ignores
    /// other sender types.
    /// </summary>
    private static void Project_Changed(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs someArgs)
    {
        (aDependencyObject as ProjectProfile)?.OnProjectChanged();
    }

    private void OnProjectChanged()
    {
        if (Project == null)
        {
            SetupForm = null;
            return;
        }

        // The commands wrap this control's methods, so their predicates read the Project that is
        // current when they run.
        SetupForm = new ProjectSetupFormViewModel(Project.GetRoot())
        {
            ResetCommand = new RelayCommand(ResetFormViewModel, ValidateResetCommand),
            SaveCommand = new RelayCommand(HandleSaveCommand, ValidateSaveCommand),
        };

        ResetFormViewModel();
    }


    #endregion

    /// <summary>
    /// Requires PurchaserProfile and its Address to be non-null; every contact and address field is
    /// overwritten from the form.
    /// </summary>
    private void ApplyPurchaserProfile()
    {
        Project.PurchaserProfile.FullName = SetupForm.PurchaserProfileName.Value;
        Project.PurchaserProfile.Email = SetupForm.PurchaserProfileEmail.Value;
        Project.PurchaserProfile.PhoneNumber = SetupForm.PurchaserProfilePhoneNumber.Value;
        Project.PurchaserProfile.Address.Address1 = SetupForm.PurchaserProfileAddress1.Value;
        Project.PurchaserProfile.Address.Address2 = SetupForm.PurchaserProfileAddress2.Value;
        Project.PurchaserProfile.Address.City = SetupForm.PurchaserProfileCity.Value;
        Project.PurchaserProfile.Address.ZipCode = SetupForm.PurchaserProfileZipCode.Value;
        Project.PurchaserProfile.Address.Country = SetupForm.PurchaserProfileCountry.Value;
    }

    private void RefreshButtonStates()
    {
        // Notifying both commands lets bound controls re-run ValidateSaveCommand and
        // ValidateResetCommand; missing commands are skipped.
        SetupForm.SaveCommand?.OnCanExecuteChanged();
        SetupForm.ResetCommand?.OnCanExecuteChanged();
    }
}
