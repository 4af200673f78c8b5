using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
namespace DrabeTia.Core.ViewModels.PTViewModels
{
	/// <summary>
	/// Read-only wrapper that exposes a requirement level's description and points for binding.
	/// </summary>
	public sealed class RequirementLevelViewModel : ViewModelBase
	{
		private RequirementLevel _requirementLevel;

		/// <summary>
		/// Gets this requirement level's description.
		/// </summary>
		public string RequirementDescription => _requirementLevel.RequirementDescription;

		/// <summary>
		/// Gets these points.
		/// </summary>
		public int Points => _requirementLevel.Points;


		public RequirementLevelViewModel(RequirementLevel aRequirementLevel)
		{
			_requirementLevel = aRequirementLevel;
		}
	}
}
