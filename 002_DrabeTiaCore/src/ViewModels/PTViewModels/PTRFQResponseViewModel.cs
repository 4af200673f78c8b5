/*
 * Wraps one PTRFQResponseModel revision for binding. Identification fields and fields supplied by
 * the supplier are read-only forwarders. Evaluation fields (compliance index, answers, notes,
 * applicability, evaluation done) write through to the model only when the value differs, then
 * notify under their own name and call InvalidateSaveState. Replacing Response notifies every
 * property at once, so all forwarders re-read the new model.
 */
using System;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

public class PTRFQResponseViewModel : PTViewModelBase
{
    #region View-Model Property Forwarders
    #region Texts
    /// <summary>
    /// Version number of the response.
    /// </summary>
    public int RevisionNumber => _response.RevisionNumber;

    /// <summary>
    /// Timestamp of when the response was uploaded.
    /// </summary>
    public DateTime CreatedOn => _response.CreatedOn;
    /// <summary>
    /// Like the other forwarders, this dereferences the model and needs Response to be set first.
    /// </summary>
    public int CompanyId => _response.CompanyId;
    public string Comment => _response.Comment;
    public string ResponseToAttachment => _response.ResponseToAttachment;
    public int SupplierBidComplianceIndex => _response.SupplierBidComplianceIndex;
    public int ComplianceIndex
    {
        get => _response.ComplianceIndex;
        set
        {
            if (_response.ComplianceIndex != value)
            {
                _response.ComplianceIndex = value;
                NotifyPropertyChanged(nameof(ComplianceIndex));
                InvalidateSaveState();
            }
        }
    }

    public string ResponseToComment
    {
        get => _response.ResponseToComment;
        set
        {
            // Strings are compared with IsTantamount rather than ==, so only values it does not
            // treat as equivalent are written and notified.
            if (!_response.ResponseToComment.IsTantamount(value))
            {
                _response.ResponseToComment = value;
                NotifyPropertyChanged(nameof(ResponseToComment));
                InvalidateSaveState();
            }
        }
    }

    public string PublicResponseToDemand
    {
        get => _response.PublicResponseToDemand;
        set
        {
            if (!_response.PublicResponseToDemand.IsTantamount(value))
            {
                _response.PublicResponseToDemand = value;
                NotifyPropertyChanged(nameof(PublicResponseToDemand));
                InvalidateSaveState();
            }
        }
    }

    public string InternalNotes
    {
        get => _response.InternalNotes;
        set
        {
            if (!_response.InternalNotes.IsTantamount(value))
            {
                _response.InternalNotes = value;
                NotifyPropertyChanged(nameof(InternalNotes));
                InvalidateSaveState();
            }
        }
    }

    /// <summary>
    /// Recomputed on every read from the root view model's DemandHelper, so this view model must
    /// sit under a root; only the change-all notification from replacing Response refreshes it.
    /// </summary>
    public string FileAttachments => GetRoot().DemandHelper.ConvertFileAttachmentListToCommaSeparatedString(Response.FileAttachments);
    #endregion // Texts

    #region Flags
    public bool IsApplicable
    {
        get => _response.IsApplicable;
        set
        {
            if (_response.IsApplicable != value)
            {
                _response.IsApplicable = value;
                NotifyPropertyChanged(nameof(IsApplicable));
                InvalidateSaveState();
            }
        }
    }

    public bool IsEvaluationDone
    {
        get => _response.IsEvaluationDone;
        set
        {
            if (_response.IsEvaluationDone != value)
            {
                _response.IsEvaluationDone = value;
                // PTRFQResponseListViewModel watches for this property name on its items and
                // re-raises it as DCN_IsEvaluationDone.
                NotifyPropertyChanged(nameof(IsEvaluationDone));
                InvalidateSaveState();
            }
        }
    }
    #endregion // Flags
    #endregion // View-Model Property Forwarders

    #region Properties
    public virtual PTRFQResponseModel Response
    {
        get => _response;
        set
        {
            // The early return skips the change-all notification and the save-state invalidation
            // when the same model is assigned again.
            if (_response == value) return;
            SetProperty(ref _response, value);
            // An empty name signals that every property changed, since each forwarder now reads a
            // different model.
            NotifyPropertyChanged(string.Empty);
            InvalidateSaveState();
        }
    }
    #endregion // Properties

    #region Public Methods

    public override IPTModelBase GetDataModel() => Response;

    #endregion // Public Methods

    #region Fields
    private PTRFQResponseModel _response;
    #endregion // Fields
}
