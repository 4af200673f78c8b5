using System;
using System.Windows.Input;
using DrabeTia.Core.MVVM;

namespace DrabeTia.Core.ViewModels.Start;

/// <summary>
/// ViewModel for the "Send Feedback" tab on the DrabeTia Start view
/// </summary>
public class SendFeedbackViewModel : LocalizedViewModel
{
    /// <summary>
    /// HTML-formatted feedback url link
    /// </summary>
    public string SendFeedbackLink { get; private set; }
    
    /// <summary>
    /// Command to launch the feedback web page
    /// </summary>
    public ICommand NavigateToFeedbackUrlCommand { get; }

    /// <summary>
    /// Default constructor
    /// </summary>
    public SendFeedbackViewModel()
    {
        // The command has no can-execute predicate, so it is always enabled.
        NavigateToFeedbackUrlCommand = new RelayCommand(NavigateToFeedbackUrlAction);
    }
    
    protected override void OnAddedToWindow()
    {
        base.OnAddedToWindow();
        Initialize();
    }

    /// <summary>
    /// Initialization, called when view was added to window
    /// </summary>
    private void Initialize()
    {
        IRoot root = GetRoot();
        // The link is built here rather than in the constructor because GetRoot() needs the view
        // model to be attached to a window first.
        SendFeedbackLink = @"<Hyperlink Command=""{Binding NavigateToFeedbackUrlCommand}"">" +
                           System.Security.SecurityElement.Escape(root.ApplicationViewModel.AppSettings.SendFeedbackUrl) + "</Hyperlink>";
        
        // Raised by hand because SendFeedbackLink has a private setter with no change
        // notification.
        InvokePropertyChanged(false, nameof(this.SendFeedbackLink));
    }
    
    /// <summary>
    /// Navigate to the 'feedback' url link
    /// </summary>
    private void NavigateToFeedbackUrlAction()
    {
        IRoot      root = GetRoot();
        // new Uri throws if the configured SendFeedbackUrl is empty or not an absolute URI.
        root.ShellHelper.NavigateToUrl(new Uri(root.ApplicationViewModel.AppSettings.SendFeedbackUrl));
    }
}
