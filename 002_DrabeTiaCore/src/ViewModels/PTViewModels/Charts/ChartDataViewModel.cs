namespace DrabeTia.Core.ViewModels.PTViewModels.Charts
{
	/// <summary>
	/// A single point in a chart series, with its value, label and weight.
	/// </summary>
	public class ChartDataViewModel
	{
		/// <summary>
		/// Gets or sets this point's vertical index in series. 
		/// Used to set columns equally distant regardless of empty points.
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		public string Label { get; set; }

		public double Value { get; set; }
		public string Title { get; set; }

		public double Weight { get; set; }
	}
}
