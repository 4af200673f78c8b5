/*
 * Wraps one PTRFQResponseViewModel with a chosen revision number and forwards each read-only
 * property to it. It re-raises the response's PropertyChanged under the same property name, so
 * bindings on the proxy update. Initialize must run before any property is read, because Response
 * stays null until then.
 */
using System;

using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Proxies
{
	public class PTRFQResponseRevisionProxy : ViewModelBase
	{
		public PTRFQResponseViewModel Response { get; private set; } = null!;
		public int RevisionNumber { get; private set; }

		public DateTime CreatedOn => Response.CreatedOn;

		public int CompanyId => Response.CompanyId;

		public int ComplianceIndex => Response.ComplianceIndex;

		public string Comment => Response.Comment;

		public string ResponseToComment => Response.ResponseToComment;

		public string FileAttachments => Response.FileAttachments;

		public string ResponseToAttachment => Response.ResponseToAttachment;

		public string PublicResponseToDemand => Response.PublicResponseToDemand;

		public string InternalNotes => Response.InternalNotes;

		public bool IsApplicable => Response.IsApplicable;

		public int SupplierBidComplianceIndex => Response.SupplierBidComplianceIndex;

		public virtual void Initialize(in PTRFQResponseViewModel aResponse, int aRevisionNumber)
		{
			if (aResponse == null)
			{
				throw GetRoot().ExceptionFactory.CreateException<ArgumentNullException>(LocStrings.Exception_NullReference);
			}
			Response = aResponse;
			Response.PropertyChanged += OnPropertyChanged;
			RevisionNumber = aRevisionNumber;
			// The revision number may equal or be below the response's own: with
			// Response.RevisionNumber 3, passing 3 succeeds and 4 throws. The check runs after
			// Response is assigned and subscribed, so both stay set when it throws.
			if (aRevisionNumber > Response.RevisionNumber)
			{
				throw GetRoot().ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
			}
		}
		private void OnPropertyChanged(object? aSender, System.ComponentModel.PropertyChangedEventArgs someArgs)
		{
			NotifyPropertyChanged(someArgs.PropertyName);
		}
	}
}
