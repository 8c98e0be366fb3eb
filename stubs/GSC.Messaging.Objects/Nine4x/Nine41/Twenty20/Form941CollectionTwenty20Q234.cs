// Stand-in for the maker's GSC.Messaging.Objects package: plain data objects holding only the members this library reads.

namespace GSC.Messaging.Objects.Nine4x.Nine41.Twenty20
{
	public class Form941CollectionTwenty20Q234 : Form941Collection
	{
		public Extra941Data Extra941Data { get; set; }
	}
}
