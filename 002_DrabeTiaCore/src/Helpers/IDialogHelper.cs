using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;
using Application = System.Windows.Application;
using System.Collections.ObjectModel;

namespace DrabeTia.Core.Helpers
{
    /// <summary>
    /// Dialog contract. The default-implemented overloads all forward to the main ShowError with
    /// args and details.
    /// </summary>
    public interface IDialogHelper
    {
        ICommand PlaceholderCommand { get; }

        
        void Init(IRoot aRoot);

        
        void ShowError(WindowViewModel aWindowVM, LocString aTitle, LocString aMessage, ObservableCollection<object> someMessageArgs, string someDetails = null, string someExtendedDetails = null);

        
        /// <summary>
        /// Message goes in the details, and the full ToString with stack trace goes in the extended
        /// details. A null exception leaves both null.
        /// </summary>
        public void ShowError(WindowViewModel aWindowVM, LocString aTitle, LocString aMessage, Exception anException)
        {

            ShowError(aWindowVM, aTitle, aMessage, null, anException?.Message, anException?.ToString());
        }

        
        public void ShowError(WindowViewModel aWindowVM, LocString aTitle, LocString aMessage, ObservableCollection<object> someMessageArgs, Exception anException)
        {

            ShowError(aWindowVM, aTitle, aMessage, someMessageArgs, anException?.Message, anException?.ToString());
        }

        
        /// <summary>
        /// No message args are passed for this overload.
        /// </summary>
        public void ShowError(WindowViewModel aWindowVM, LocString aTitle, LocString aMessage, string someDetails = null, string someExtendedDetails = null)
        {

            ShowError(aWindowVM, aTitle, aMessage, null, someDetails, someExtendedDetails);
        }

        
        void ShowAlert(WindowViewModel aWindowVM, LocString aTitle, LocString aMessage, ObservableCollection<object> someTitleArgs = null, ObservableCollection<object> someMessageArgs = null);


#region Smaller/Quick dialogs
        
        void ShowPlaceholderActionAlert(ViewModelBase aViewModel);
        #endregion Smaller/Quick dialogs


        #region Larger/Advanced dialogs
        /// <summary>
        /// Open the Respond to RFQ window for the selected project from an admin match collection of GUIDs.
        /// </summary>
        /// <returns>Awaitable background task.</returns>
        
        Task OpenRFQResponseFileActionAsync(ICommand anOnOpenCommand);
        #endregion Larger/Advanced dialogs


        #region Dialogs & Pickers
        /// <summary>
        /// Method which handles the opening of a Save file dialog, so the user can pick a location 
        /// to which PDF documents should be exported.
        /// </summary>
        /// <param name="anOKAction">
        /// Action method to be performed when the dialog confirmation button is pressed. The string
        /// passed to the method is the file path which the user has selected.
        /// </param>
        /// <param name="aFilter">
        /// The options for what file types are to be sorted, as well as the file types the program
        /// recognizes. ex: "Multiple file formats (*.pdf, *.xml)|*.pdf; *.xml|PDF files (*.pdf)|*.pdf|XML files (*.xml)|*.xml"
        /// </param>
        /// <param name="aDefaultExtension">
        /// Default file extension which is appended to the provided file path, in case the user has
        /// not typed an extension.
        /// </param>
        /// <returns>Awaitable background task for the event.</returns>
        
        Task ShowSaveFileDialogAsync(Func<string, Task> anOKAction, string aFilter = "", string aDefaultExtension = "");

        /// <summary>
        /// Method which handles the opening of an Open file dialog, so the user can pick a file.
        /// </summary>
        /// <param name="anOKAction">
        /// Action method to be performed when the dialog confirmation button is pressed. The string
        /// passed to the method is the file path which the user has selected.
        /// </param>
        /// <param name="aFilter">
        /// The options for what file types are to be sorted, as well as the file types the program
        /// recognizes. ex: "Multiple file formats (*.pdf, *.xml)|*.pdf; *.xml|PDF files (*.pdf)|*.pdf|XML files (*.xml)|*.xml"
        /// </param>
        /// <param name="aDefaultExtension">
        /// Default file extension which is appended to the provided file path, in case the user has
        /// not typed an extension.
        /// </param>
        /// <returns>Awaitable background task for the event.</returns>
        
        Task ShowOpenFileDialogAsync(Action<string> anOKAction, string aFilter = "", string aDefaultExtension = "");

        /// <summary>
        /// Method which shows a Save file popup, after a successful export of a file to a valid file path.
        /// </summary>
        /// <param name="aWindowVM">ViewModel for the parent window containing this export process.</param>
        /// <param name="aFilePath">File path of the file which was exported.</param>
        /// <param name="aTitle">Title of the popup window.</param>
        /// <param name="aMessage">Message text shown on the popup.</param>
        /// <param name="anOpenFileButtonText">
        /// Button text of the file optional button, which opens the saved file.
        /// </param>
        
        void ShowSuccessfulFileSaveDialog(WindowViewModel aWindowVM, string aFilePath, LocString aTitle, LocString aMessage, LocString anOpenFileButtonText);

        /// <summary>
        /// Method which opens the SaveFileDialog prompting the user to declare the destination on the
        /// users machine for their exported tender.
        /// </summary>
        
        string ShowExportTenderFileDialog();

        void ShowLockedFeatureDialog(WindowViewModel aWindowVM);
        #endregion Dialogs & Pickers
    }
}
