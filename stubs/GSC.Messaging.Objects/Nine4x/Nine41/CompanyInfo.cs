// Stand-in for the maker's GSC.Messaging.Objects package: plain data objects holding only the members this library reads.

namespace GSC.Messaging.Objects.Nine4x.Nine41
{
	public class CompanyInfo
	{
		public string Ein { get; set; }
		public string CompanyName { get; set; }
		public string TradeName { get; set; }
		public string CompanyAddress { get; set; }
		public string CompanyCity { get; set; }
		public string CompanyState { get; set; }
		public string CompanyZip { get; set; }
		public string CountryCode { get; set; }
		public string ForeignState { get; set; }
		public string ForeignPostal { get; set; }
		public string ContactName { get; set; }
		public string ContactTitle { get; set; }
		public string ContactPhone { get; set; }
		public string ThirdPartyDesigneeName { get; set; }
		public string ThirdPartyDesigneePhone { get; set; }
		public string ThirdPartyDesigneePin { get; set; }
		public bool ThirdPartyDesigneeIndicator { get; set; }
	}
}
