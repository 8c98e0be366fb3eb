// Stand-in for the maker's GSC.Messaging.Objects package: plain data objects holding only the members this library reads.

namespace GSC.Messaging.Objects.Nine4x.Nine41
{
	public class Form941Collection
	{
		public CompanyInfo CompanyInfo { get; set; }
		public Data941 Data941 { get; set; }
		public DataScheduleB DataScheduleB { get; set; }
	}
}
