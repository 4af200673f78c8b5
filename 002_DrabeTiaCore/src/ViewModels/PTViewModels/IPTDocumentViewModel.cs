/*
 * Contract for document view models: type, title, applicability, unique ID and weight, plus calls
 * to refresh hierarchical counters, invalidate save state and remove a responding company by ID.
 */
using System.Text.Json.Serialization;
using DrabeTia.Core.Models;
using Newtonsoft.Json;
using DrabeTia.Core.Models.AppSettings;
using DrabeTia.Core.Types;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public interface IPTDocumentViewModel
    {
        LocString DocumentType { get; }
        string Title { get; }
        bool IsApplicable { get; }
        int PTUniqueID { get; }
        double Weight { get; }
        void InvalidateHierarchicalCounters();
        void DeleteRespondingCompany(int aRespondingCompanyID);
        void InvalidateSaveState();
    }
}
