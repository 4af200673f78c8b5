using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

/// <summary>
/// ViewModel for a PTContactModel
/// </summary>
public class PTContactViewModel : ViewModelBase
{
    /// <summary>
    /// Inner data containing relevant information for the contact
    /// </summary>
    private PTContactModel _contact;

    /// <summary>
    /// Inner data containing relevant information for the contact
    /// </summary>
    public PTContactModel Contact
    {
        get => _contact;
        set
        {
            // An empty name refreshes FullName and Initials, which are read straight from the
            // model and have no setters of their own.
            if (SetProperty(ref _contact, value))
                NotifyPropertyChanged("");
        }
    }

    /// <summary>
    /// Full name of the contact
    /// </summary>
    public string FullName
    {
        // Null while there is no contact model.
        get => Contact?.FullName;
    }

    /// <summary>
    /// Initials of the contact
    /// </summary>
    public string Initials
    {
        get => Contact?.Initials;
    }

    /// <summary>
    /// Create the <see cref="ViewModel"/> for an <see cref="PTContactModel"/>
    /// </summary>
    /// <param name="aContact">Contained data model</param>
    public PTContactViewModel(in PTContactModel aContact = null)
    {
        this.Contact = aContact;
    }
}
