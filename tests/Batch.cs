using System;
using System.Collections.Generic;
using System.IO;
using GeneXus.Programs;
using Microsoft.Data.Sqlite;
using Xunit;

// The program's configuration is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// A database made from db/schema.sql and the given data, its configuration file, and the
	// program started on it through Main.
	public class Batch : IDisposable
	{
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "acd-" + Guid.NewGuid().ToString("N"));

		public Batch(string data, bool schema = true)
		{
			Directory.CreateDirectory(Dir);
			File.WriteAllText(Path.Combine(Dir, "test.config"), "<configuration><appSettings><add key=\"Connection-Default-Datasource\" value=\"" + Path.Combine(Dir, "efactura.db") + "\" /></appSettings></configuration>");
			Exec((schema ? File.ReadAllText("schema.sql") : "") + data + ";");
		}

		public int Run()
		{
			return acontrolesdiarios.Main(new[] { "\\config:" + Path.Combine(Dir, "test.config") });
		}

		public void Exec(string sql)
		{
			using SqliteConnection connection = Open();
			new SqliteCommand(sql, connection).ExecuteNonQuery();
		}

		// Each row's columns joined by '|'.
		public List<string> Rows(string sql)
		{
			List<string> rows = new List<string>();
			using SqliteConnection connection = Open();
			using SqliteDataReader reader = new SqliteCommand(sql, connection).ExecuteReader();
			while ( reader.Read() )
			{
				object[] values = new object[reader.FieldCount];
				reader.GetValues(values);
				rows.Add(string.Join("|", values));
			}
			return rows;
		}

		public string Value(string sql)
		{
			return Rows(sql)[0];
		}

		private SqliteConnection Open()
		{
			SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Dir, "efactura.db") + ";Pooling=False");
			connection.Open();
			return connection;
		}

		public void Dispose()
		{
			Directory.Delete(Dir, true);
		}
	}
}
