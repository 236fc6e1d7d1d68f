// Stands in for the GeneXus runtime's data stores: one SQLite connection each, always inside a
// transaction that takes the write lock at its first write; a commit goes on in a new one, and
// closing loses what is uncommitted.
using Microsoft.Data.Sqlite;

namespace GeneXus.Data
{
	public enum GXType
	{
		Int16,
		Int32,
		Int64,
		VarChar,
		Date,
		DateTime
	}

	public interface IGxDataStore
	{
		SmartCacheProvider SmartCacheProvider { get; }
		SqliteConnection Connection { get; }
		SqliteTransaction Transaction { get; }
		void Commit();
		void Close();
	}

	public class GxDataStore : IGxDataStore
	{
		public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();
		public SqliteConnection Connection { get; }
		public SqliteTransaction Transaction { get; private set; }

		public GxDataStore(string dataSource)
		{
			Connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dataSource, Pooling = false }.ToString());
			Connection.Open();
			Transaction = Connection.BeginTransaction(deferred: true);
		}

		public void Commit()
		{
			Transaction.Commit();
			Transaction = Connection.BeginTransaction(deferred: true);
		}

		public void Close()
		{
			Transaction.Dispose();
			Connection.Dispose();
		}
	}

	// There is no cache here, so a table's change has nothing to invalidate.
	public class SmartCacheProvider
	{
		public void SetUpdated(string table)
		{
		}
	}
}
