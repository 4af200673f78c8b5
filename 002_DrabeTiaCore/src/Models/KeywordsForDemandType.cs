/*
 * Groups a list of keywords with a default demand-and-compliance type key.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.Models
{
	public class KeywordsForDemandType
	{
		public List<string> Keywords { get; set; }

		public string DefaultDemandAndComplianceTypeKey { get; set; }
	}
}
