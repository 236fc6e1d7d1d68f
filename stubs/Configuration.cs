// Stands in for the GeneXus runtime's configuration: the program's settings are read from a
// .NET appSettings file (client.exe.config beside the program, or the one given by \config:).
using System;
using System.IO;
using System.Xml.Linq;

namespace GeneXus.Configuration
{
	public static class Config
	{
		public static string ConfigFileName { get; set; } = Path.Combine(AppContext.BaseDirectory, "client.exe.config");

		public static string GetValue(string key)
		{
			foreach (XElement add in XDocument.Load(ConfigFileName).Descendants("add"))
			{
				if ((string)add.Attribute("key") == key)
					return (string)add.Attribute("value");
			}
			return "";
		}
	}
}
