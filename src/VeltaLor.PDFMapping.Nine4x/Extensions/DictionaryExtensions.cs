/*
 * AddRange adds each pair through Dictionary.Add, so a duplicate key throws ArgumentException and
 * the pairs added before it remain.
 */
using System.Collections.Generic;

namespace VeltaLor.PDFMapping.Extensions
{
	public static class DictionaryExtensions
	{
		public static void AddRange(this Dictionary<string, string> dictionary,
			IEnumerable<KeyValuePair<string, string>> pairs)
		{
			foreach (var pair in pairs)
			{
				dictionary.Add(pair);
			}
		}

		public static void Add(this Dictionary<string, string> dictionary, KeyValuePair<string, string> pair)
		{
			dictionary.Add(pair.Key, pair.Value);
		}
	}
}
