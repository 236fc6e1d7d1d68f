// Stands in for the GeneXus runtime's data access layer: a procedure's helper declares its
// cursors (SQL with named parameters) and fills the procedure's buffers from a row; the provider
// runs them on the data store's SQLite connection.
using System;
using System.Collections.Generic;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Configuration;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		public static void LoadDataStores(IGxContext context)
		{
			context.DataStores["Default"] = new GxDataStore(Config.GetValue("Connection-Default-Datasource"));
		}
	}

	public class ParDef
	{
		public string Name;
		public GXType Type;
		public bool Nullable { get; set; }

		public ParDef(string name, GXType type)
		{
			Name = name;
			Type = type;
		}
	}

	public class CursorDef
	{
		public string Stmt;
		public Object[] Parms;

		public CursorDef(string stmt, Object[] parms)
		{
			Stmt = stmt;
			Parms = parms;
		}
	}

	public interface ICursor
	{
		CursorDef Def { get; }
	}

	// Reads all its rows on execute, so updates and commits may run while it is open.
	public class ForEachCursor : ICursor
	{
		public CursorDef Def { get; }

		public ForEachCursor(CursorDef def)
		{
			Def = def;
		}
	}

	public class UpdateCursor : ICursor
	{
		public CursorDef Def { get; }

		public UpdateCursor(CursorDef def)
		{
			Def = def;
		}
	}

	public interface IFieldGetter
	{
		short getShort(int id);
		int getInt(int id);
		long getLong(int id);
		string getVarchar(int id);
		DateTime getGXDate(int id);
		DateTime getGXDateTime(int id);
		bool wasNull(int id);
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors();
		void getResults(int cursor, IFieldGetter rslt, Object[] buf);
		Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints);
	}

	public abstract class DataStoreHelperBase
	{
		// A dynamic cursor's helper gives its statement and, per parameter, 1 where it is left out.
		public virtual Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints)
		{
			return null;
		}
	}

	public interface IDataStoreProvider
	{
		void execute(int cursor);
		void execute(int cursor, Object[] parms);
		short getStatus(int cursor);
		void readNext(int cursor);
		void close(int cursor);
		void dynParam(int cursor, Object[] constraints);
	}

	public class DataStoreProvider : IDataStoreProvider, IFieldGetter
	{
		private const string DateFormat = "yyyy-MM-dd";
		private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
		private IGxContext context;
		private IDataStoreHelper helper;
		private ICursor[] cursors;
		private Object[][] buffers;
		private Dictionary<int, Object[]> dynConstraints = new Dictionary<int, Object[]>();
		private List<Object[]>[] rows;
		private int[] position;
		private short[] status;
		private Object[] row;

		public DataStoreProvider(IGxContext context, IDataStoreHelper helper, Object[][] buffers)
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
			rows = new List<Object[]>[cursors.Length];
			position = new int[cursors.Length];
			status = new short[cursors.Length];
		}

		public void dynParam(int cursor, Object[] constraints)
		{
			dynConstraints[cursor] = (Object[])constraints[0];
		}

		public void execute(int cursor)
		{
			execute(cursor, new Object[] {});
		}

		public void execute(int cursor, Object[] parms)
		{
			IGxDataStore ds = context.GetDataStore("Default");
			string stmt = cursors[cursor].Def.Stmt;
			short[] leftOut = new short[cursors[cursor].Def.Parms.Length];
			if ( dynConstraints.ContainsKey(cursor) )
			{
				Object[] dynamic = helper.getDynamicStatement(cursor, context, dynConstraints[cursor]);
				stmt = (string)dynamic[0];
				leftOut = (short[])dynamic[1];
			}
			using SqliteCommand cmd = new SqliteCommand(stmt, ds.Connection, ds.Transaction);
			int v = 0;
			for (int p = 0; p < cursors[cursor].Def.Parms.Length; p++)
			{
				ParDef par = (ParDef)cursors[cursor].Def.Parms[p];
				bool isNull = par.Nullable && (bool)parms[v++];
				Object value = parms[v++];
				if ( leftOut[p] == 1 )
					continue;
				if ( value is DateTime d )
					value = (d == DateTime.MinValue) ? null : d.ToString(par.Type == GXType.Date ? DateFormat : DateTimeFormat, CultureInfo.InvariantCulture);
				cmd.Parameters.AddWithValue(par.Name, (isNull || value == null) ? DBNull.Value : value);
			}
			status[cursor] = 0;
			if ( cursors[cursor] is UpdateCursor )
			{
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch ( SqliteException e ) when ( e.SqliteExtendedErrorCode == 1555 || e.SqliteExtendedErrorCode == 2067 )
				{
					// The key is already there.
					status[cursor] = 1;
				}
				return;
			}
			rows[cursor] = new List<Object[]>();
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while ( reader.Read() )
				{
					Object[] values = new Object[reader.FieldCount];
					reader.GetValues(values);
					rows[cursor].Add(values);
				}
			}
			position[cursor] = -1;
			readNext(cursor);
		}

		public short getStatus(int cursor)
		{
			return status[cursor];
		}

		public void readNext(int cursor)
		{
			position[cursor]++;
			if ( position[cursor] >= rows[cursor].Count )
			{
				status[cursor] = 101;
				return;
			}
			row = rows[cursor][position[cursor]];
			helper.getResults(cursor, this, buffers[cursor]);
		}

		public void close(int cursor)
		{
			rows[cursor] = null;
			dynConstraints.Remove(cursor);
		}

		public bool wasNull(int id)
		{
			return row[id - 1] is DBNull;
		}

		public short getShort(int id)
		{
			return wasNull(id) ? (short)0 : Convert.ToInt16(row[id - 1]);
		}

		public int getInt(int id)
		{
			return wasNull(id) ? 0 : Convert.ToInt32(row[id - 1]);
		}

		public long getLong(int id)
		{
			return wasNull(id) ? 0 : Convert.ToInt64(row[id - 1]);
		}

		public string getVarchar(int id)
		{
			return wasNull(id) ? "" : Convert.ToString(row[id - 1], CultureInfo.InvariantCulture);
		}

		public DateTime getGXDate(int id)
		{
			return wasNull(id) ? DateTime.MinValue : DateTime.ParseExact((string)row[id - 1], DateFormat, CultureInfo.InvariantCulture);
		}

		public DateTime getGXDateTime(int id)
		{
			return wasNull(id) ? DateTime.MinValue : DateTime.ParseExact((string)row[id - 1], DateTimeFormat, CultureInfo.InvariantCulture);
		}
	}
}
