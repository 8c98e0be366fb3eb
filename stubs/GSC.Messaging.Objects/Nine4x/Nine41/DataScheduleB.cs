// Stand-in for the maker's GSC.Messaging.Objects package: plain data objects holding only the members this library reads.

namespace GSC.Messaging.Objects.Nine4x.Nine41
{
	public class DataScheduleB
	{
		public ScheduleBMonthlyAmounts Month1 { get; set; }
		public ScheduleBMonthlyAmounts Month2 { get; set; }
		public ScheduleBMonthlyAmounts Month3 { get; set; }
	}
}
