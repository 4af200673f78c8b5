using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using System.Collections.Generic;

namespace DrabeTia.Core.ViewModels.PTViewModels.Charts
{
	/// <summary>
	/// A chart series: its type, its points and a colour code.
	/// </summary>
	public class ChartSeriesViewModel : ViewModelBase
	{
		/// <summary>
		/// Gets or sets a type of this series. 
		/// </summary>
		public ChartSeriesType SeriesType { get; set; }

		public List<ChartDataViewModel> Values { get; set; }

		public int ColorCode { get; set; }

	}
}
