// Stands in for the GeneXus runtime's utility classes: text, numbers, dates, collections and the
// event log (standard error here).
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class GXUtil
	{
		public static void SaveToEventLog(string source, Exception e)
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	public static class NumberUtil
	{
		// The leading number of the text, 0 when there is none.
		public static decimal Val(string text, string decimalPoint)
		{
			Match m = Regex.Match((text ?? "").Trim(), @"^[+-]?\d+(" + Regex.Escape(decimalPoint) + @"\d+)?");
			return m.Success ? decimal.Parse(m.Value.Replace(decimalPoint, "."), CultureInfo.InvariantCulture) : 0;
		}
	}

	public static class StringUtil
	{
		public static string Trim(string s)
		{
			return s.Trim(' ');
		}

		public static string Upper(string s)
		{
			return s.ToUpperInvariant();
		}

		// The number rounded to the decimals, right-aligned to the length.
		public static string Str(decimal value, int length, int decimals)
		{
			return Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
		}

		public static string NewLine()
		{
			return Environment.NewLine;
		}

		public static int StrCmp(string a, string b)
		{
			return string.CompareOrdinal(a, b);
		}
	}

	public static class DateTimeUtil
	{
		public static DateTime Today(IGxContext context)
		{
			return DateTime.Today;
		}

		public static DateTime ResetTime(DateTime date)
		{
			return date.Date;
		}

		public static DateTime DAdd(DateTime date, int days)
		{
			return date.AddDays(days);
		}
	}

	public interface IGxCollection
	{
		int Count { get; }
		void Add(Object item, int index);
		Object Item(int index);
		void Clear();
	}

	public class GxSimpleCollection : IGxCollection
	{
		private ArrayList items = new ArrayList();

		public int Count
		{
			get { return items.Count; }
		}

		// Every caller passes index 0, which appends.
		public void Add(Object item, int index)
		{
			items.Add(item);
		}

		public Object Item(int index)
		{
			return items[index - 1];
		}

		public void Clear()
		{
			items.Clear();
		}
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class ObjectCollectionAttribute : Attribute
	{
		public Type ItemType { get; set; }
	}
}
