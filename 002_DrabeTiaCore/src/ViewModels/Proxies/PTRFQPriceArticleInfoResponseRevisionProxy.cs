/*
 * Revision proxy for price article responses. It adds four price fields read straight from the
 * response, cast to PTRFQPriceArticleInfoResponseViewModel.
 */
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Proxies
{
	public class PTRFQPriceArticleInfoResponseRevisionProxy : PTRFQResponseRevisionProxy
	{
		public PTRFQPriceArticleInfoResponseViewModel PriceItemResponse { get; private set; } = null!;

		public string VendorMaterialNumber => PriceItemResponse.VendorMaterialNumber;

		public string OrdPriceUnit => PriceItemResponse.OrdPriceUnit;

		public decimal? NetPrice => PriceItemResponse.NetPrice;

		public int PlannedDelivery => PriceItemResponse.PlannedDelivery;

		public override void Initialize(in PTRFQResponseViewModel aResponse, int aRevisionNumber)
		{
			// The base call runs first, so a null response fails there with ArgumentNullException
			// before the cast. A response of another type then throws InvalidCastException.
			base.Initialize(in aResponse, aRevisionNumber);
			PriceItemResponse = (PTRFQPriceArticleInfoResponseViewModel)aResponse;
		}
	}
}
