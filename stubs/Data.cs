// Stand-in for the data layer of the runtime library that the reorganization was written against
// (the three namespaces below). It holds only the members that the reorganization calls; its data
// stores connect to the SQL Server stand-in (SqlServer.cs).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.ADO;
using Stubs;

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		/// <summary>
		/// The connection that the store's commands run on.
		/// </summary>
		GxConnection Db { get; }
	}

	/// <summary>
	/// The masks that a command runs under. With GX_NOMASK every error is thrown; GX_MASKOBJEXIST
	/// and GX_MASKSKIP hide an error that says an object already exists or does not exist; the
	/// other masks hide no such error.
	/// </summary>
	[Flags]
	public enum GxErrorMask
	{
		GX_NOMASK = 1,
		GX_MASKNOTFOUND = 2,
		GX_MASKOBJEXIST = 4,
		GX_MASKDUPKEY = 8,
		GX_MASKSKIP = 16,
		GX_MASKLOOPLOCK = 32,
		GX_ROLLBACKSAVEPOINT = 64
	}

	public delegate void GxErrorHandler( );

	public enum GXType { NVarChar }
}

namespace GeneXus.Data.ADO
{
	public class GxDataStore : IGxDataStore
	{
		public GxDataStore( )
		{
			Connection = new GxConnection(this);
		}

		public GxConnection Connection { get; }

		public GxConnection Db
		{
			get { return Connection; }
		}

		/// <summary>
		/// Why the last connect failed.
		/// </summary>
		public string ErrDescription { get; set; } = "";
	}

	public class GxConnection
	{
		readonly GxDataStore store;
		// The server while connected, and the database that the connection is in.
		SqlServer server;
		string current;

		public GxConnection( GxDataStore store )
		{
			this.store = store;
		}

		/// <summary>
		/// The folder of the SQL Server stand-in.
		/// </summary>
		public string DataSource { get; set; }

		public string Database { get; set; }

		public int ServerVersion
		{
			get { return server.MajorVersion; }
		}

		/// <summary>
		/// Connects to Database, or to master when it is empty. Gives 0, or 1 with the reason in the
		/// store's ErrDescription.
		/// </summary>
		public short FullConnect( )
		{
			try
			{
				SqlServer opened = new SqlServer(DataSource);
				current = opened.Open(Database);
				server = opened;
				return 0;
			}
			catch ( SqlServerException e )
			{
				store.ErrDescription = e.Message;
				return 1;
			}
		}

		public short Disconnect( )
		{
			server = null;
			return 0;
		}

		internal List<string[]> Execute( string sql, IDictionary<string, object> parameters )
		{
			if ( server == null )
				throw new SqlServerException(SqlFailure.Other, "The connection is not open.");
			return server.Execute(current, sql, parameters);
		}
	}

	public class GxCommand
	{
		readonly GxConnection connection;
		readonly string statement;

		/// <summary>
		/// The stand-in runs the statement on the connection; the store, the timeout, the two flags
		/// and the error handler change nothing in it.
		/// </summary>
		public GxCommand( GxConnection db, string statement, IGxDataStore dataStore, int timeout, bool hold, bool dynamic, GxErrorHandler errorHandler = null )
		{
			connection = db;
			this.statement = statement;
		}

		public GxErrorMask ErrorMask { get; set; }

		public void ExecuteStmt( )
		{
			try
			{
				connection.Execute(statement, null);
			}
			catch ( SqlServerException e ) when ( e.Failure != SqlFailure.Other && ( ErrorMask & ( GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKSKIP ) ) != 0 )
			{
			}
		}

		/// <summary>
		/// A command of the stand-in holds nothing to release.
		/// </summary>
		public void Drop( )
		{
		}
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		/// <summary>
		/// Builds the "GAM" store from the program's settings: GAM.ServerFolder, the SQL Server
		/// stand-in's folder (a relative path starts at the program's folder), and GAM.Database.
		/// </summary>
		public static void LoadDataStores( IGxContext context )
		{
			GxDataStore store = new GxDataStore();
			store.Connection.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["GAM.ServerFolder"] ?? "");
			store.Connection.Database = ConfigurationManager.AppSettings["GAM.Database"] ?? "";
			((GxContext)context).DataStores["GAM"] = store;
		}
	}

	public interface IDataStoreHelper
	{
		CursorDef[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
		string getDataStoreName( );
	}

	public abstract class DataStoreHelperBase
	{
		/// <summary>
		/// Names the data store that the helper's cursors run on.
		/// </summary>
		public abstract string getDataStoreName( );
	}

	public interface IFieldGetter
	{
		/// <summary>
		/// The value of a column of the current row; the first column is 1.
		/// </summary>
		string getVarchar( int column );
	}

	public class ParDef
	{
		public readonly string Name;

		public ParDef( string name, GXType type, int length, int decimals )
		{
			Name = name;
		}
	}

	public class CursorDef
	{
		public readonly string Statement;
		public readonly Object[] Parameters;

		/// <summary>
		/// The stand-in runs the statement with its parameters; the other arguments tell the real
		/// runtime how to fetch and cache the rows, and change nothing here.
		/// </summary>
		public CursorDef( string name, string statement, bool updatable, GxErrorMask errorMask, bool hold, IDataStoreHelper parent, Object[] parameters, int fetchSize, GxCacheFrequency cacheFrequency, bool cached, bool dynamic )
		{
			Statement = statement;
			Parameters = parameters;
		}
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor, Object[] parms );
		int getStatus( int cursor );
		void readNext( int cursor );
		void close( int cursor );
	}

	/// <summary>
	/// Runs a helper's cursors on the store that the helper names, each parameter bound by the
	/// name of its ParDef. The current row of a cursor is copied into the caller's buffers through
	/// the helper's getResults; status 101 says that no row is current.
	/// </summary>
	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;
		readonly IDataStoreHelper helper;
		readonly Object[][] buffers;
		readonly List<string[]>[] rows;
		readonly int[] positions;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			rows = new List<string[]>[buffers.Length];
			positions = new int[buffers.Length];
		}

		public void execute( int cursor, Object[] parms )
		{
			CursorDef def = helper.getCursors()[cursor];
			var values = new Dictionary<string, object>();
			for ( int i = 0; i < def.Parameters.Length; i++ )
				values[((ParDef)def.Parameters[i]).Name] = parms[i];
			rows[cursor] = context.GetDataStore(helper.getDataStoreName()).Db.Execute(def.Statement, values);
			positions[cursor] = 0;
			Fetch(cursor);
		}

		public int getStatus( int cursor )
		{
			return rows[cursor] != null && positions[cursor] < rows[cursor].Count ? 0 : 101;
		}

		public void readNext( int cursor )
		{
			positions[cursor]++;
			Fetch(cursor);
		}

		public void close( int cursor )
		{
			rows[cursor] = null;
		}

		void Fetch( int cursor )
		{
			if ( getStatus(cursor) == 0 )
				helper.getResults(cursor, new Row(rows[cursor][positions[cursor]]), buffers[cursor]);
		}

		class Row : IFieldGetter
		{
			readonly string[] values;

			public Row( string[] values )
			{
				this.values = values;
			}

			public string getVarchar( int column )
			{
				return values[column - 1];
			}
		}
	}
}
