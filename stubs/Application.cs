// Stands in for the GeneXus runtime's application context: it holds the open data stores,
// commits and closes them, and formats dates.
using System;
using System.Collections.Generic;
using System.Globalization;
using GeneXus.Data;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		LocalUtil localUtil { get; }
		Dictionary<string, IGxDataStore> DataStores { get; }
		IGxDataStore GetDataStore(string name);
		void SetDefaultTheme(string theme);
		void SetSubmitInitialConfig(IGxContext context);
		void CommitDataStores(string name);
		void CloseConnections();
		string GetMessage(string id, string language);
	}

	public class GxContext : IGxContext
	{
		public short Gx_err { get; set; }
		public LocalUtil localUtil { get; } = new LocalUtil();
		public Dictionary<string, IGxDataStore> DataStores { get; } = new Dictionary<string, IGxDataStore>();

		public IGxDataStore GetDataStore(string name)
		{
			return DataStores[name];
		}

		// There are no themes in a batch.
		public void SetDefaultTheme(string theme)
		{
		}

		// The configuration is static here, so a submitted copy already shares it.
		public void SetSubmitInitialConfig(IGxContext context)
		{
		}

		public void CommitDataStores(string name)
		{
			foreach (IGxDataStore ds in DataStores.Values)
				ds.Commit();
		}

		public void CloseConnections()
		{
			foreach (IGxDataStore ds in DataStores.Values)
				ds.Close();
			DataStores.Clear();
		}

		// There are no message resources here: the id stands as its own text.
		public string GetMessage(string id, string language)
		{
			return id;
		}
	}

	public class LocalUtil
	{
		public string DToC(DateTime date, int format, string separator)
		{
			return date.ToString("dd" + separator + "MM" + separator + "yy", CultureInfo.InvariantCulture);
		}

		public string TToC(DateTime dateTime, int dateDigits, int timeDigits, int ampm, int format, string dateSeparator, string timeSeparator, string between)
		{
			return DToC(dateTime, format, dateSeparator) + between + dateTime.ToString("HH" + timeSeparator + "mm", CultureInfo.InvariantCulture);
		}
	}
}
