// Stand-in for the rest of the runtime library that the reorganization was written against (the
// namespaces below): only the members that the reorganization calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Threading;
using GeneXus.Data;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		IGxDataStore GetDataStore( string name );
		void SetDefaultTheme( string name );
	}

	public class GxContext : IGxContext
	{
		internal readonly Dictionary<string, IGxDataStore> DataStores = new Dictionary<string, IGxDataStore>();

		/// <summary>
		/// Gives the same store object for a name every time, or null for a name never loaded.
		/// </summary>
		public IGxDataStore GetDataStore( string name )
		{
			IGxDataStore store;
			DataStores.TryGetValue(name, out store);
			return store;
		}

		/// <summary>
		/// A reorganization shows no page, so no theme changes what it does.
		/// </summary>
		public void SetDefaultTheme( string name )
		{
		}
	}
}

namespace GeneXus.Reorg
{
	using GeneXus.Application;

	public class GXReorganization
	{
		static bool force, recordCountOnly, resume;
		readonly Dictionary<int, string> messages = new Dictionary<int, string>();
		protected IGxContext context;
		protected bool IsMain;

		/// <summary>
		/// Why the run was refused, or null when it was not.
		/// </summary>
		public string CheckError { get; private set; }

		/// <summary>
		/// The host passes on what its command line asked for before it starts a run.
		/// </summary>
		public static void SetOptions( bool force, bool recordCountOnly, bool resume )
		{
			GXReorganization.force = force;
			GXReorganization.recordCountOnly = recordCountOnly;
			GXReorganization.resume = resume;
		}

		public static bool IsResumeMode( )
		{
			return resume;
		}

		/// <summary>
		/// A forced or resumed run skips the check that the repository is not built yet.
		/// </summary>
		public static bool MustRunCheck( )
		{
			return !force && !resume;
		}

		public static bool PrintOnlyRecordCount( )
		{
			return recordCountOnly;
		}

		/// <summary>
		/// Every run that the host starts may create its database, so there is nothing to record.
		/// </summary>
		public static void SetCreateDataBase( )
		{
		}

		public static void AddMsg( string message )
		{
			Console.WriteLine(message);
		}

		public virtual void initialize( )
		{
		}

		public virtual void cleanup( )
		{
		}

		/// <summary>
		/// A run sets its blocks' messages just before it registers and submits them, so the blocks
		/// that ReorgExecute runs next are this reorganization's.
		/// </summary>
		public void SetMsg( int block, string message )
		{
			ReorgExecute.reorganization = this;
			messages[block] = message;
		}

		internal string GetMsg( int block )
		{
			string message;
			return messages.TryGetValue(block, out message) ? message : null;
		}

		public void SetCheckError( string message )
		{
			CheckError = message;
		}
	}

	public static class ReorgExecute
	{
		internal static GXReorganization reorganization;
		static readonly SortedDictionary<int, Tuple<string, Object[]>> blocks = new SortedDictionary<int, Tuple<string, Object[]>>();

		public static void RegisterBlockForSubmit( int block, string method, Object[] parms )
		{
			blocks[block] = Tuple.Create(method, parms);
		}

		/// <summary>
		/// Runs the registered blocks in number order, each by its method name on the
		/// reorganization, after printing its message. A block that throws stops the run with an
		/// exception that names it.
		/// </summary>
		public static void SubmitAll( )
		{
			try
			{
				foreach ( KeyValuePair<int, Tuple<string, Object[]>> block in blocks )
				{
					string message = reorganization.GetMsg(block.Key);
					if ( message != null )
						GXReorganization.AddMsg(message);
					MethodInfo method = reorganization.GetType().GetMethod(block.Value.Item1);
					if ( method == null )
						throw new Exception("Block " + block.Key + ": there is no method " + block.Value.Item1 + ".");
					try
					{
						method.Invoke(reorganization, block.Value.Item2);
					}
					catch ( TargetInvocationException e )
					{
						throw new Exception("Block " + block.Key + " (" + block.Value.Item1 + "): " + e.InnerException.Message, e.InnerException);
					}
				}
			}
			finally
			{
				blocks.Clear();
			}
		}
	}
}

namespace GeneXus.Resources
{
	public static class GXResourceManager
	{
		static readonly Dictionary<string, string> templates = new Dictionary<string, string>
		{
			{"GXM_dbcrea", "Creating database"},
			{"GXM_dbadduser", "Adding user {0} to database {1}"},
			{"GXM_schemacrea", "Creating schema"},
			{"GXM_filecrea", "Creating table {0}{1}"},
			{"GXM_bad_DBMS_version", "The database server is too old: version {0} or later is needed"},
			{"GXM_table_exist", "Table {0} already exists"}
		};

		public static string GetMessage( string id, params object[] args )
		{
			return string.Format(templates[id], args);
		}
	}
}

namespace GeneXus.Utils
{
	using GeneXus.Application;

	public class GxStringCollection
	{
		readonly List<string> items = new List<string>();

		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// The first item is 1.
		/// </summary>
		public string Item( int index )
		{
			return items[index - 1];
		}

		public void Add( string item )
		{
			items.Add(item);
		}
	}

	public static class GXUtil
	{
		public static short Sleep( int seconds )
		{
			Thread.Sleep(seconds * 1000);
			return 0;
		}

		/// <summary>
		/// The major version that the server of a connected store reports.
		/// </summary>
		public static int DbmsVersion( IGxContext context, string dataStore )
		{
			return context.GetDataStore(dataStore).Db.ServerVersion;
		}

		/// <summary>
		/// The account that the program runs under.
		/// </summary>
		public static GxStringCollection DefaultWebUser( IGxContext context )
		{
			GxStringCollection users = new GxStringCollection();
			users.Add(Environment.UserName);
			return users;
		}
	}
}

namespace GeneXus.Configuration
{
	public static class Preferences
	{
		/// <summary>
		/// The setup-database preference: SetupDatabase in the app config, off unless it is true.
		/// </summary>
		public static bool MustSetupDB( )
		{
			return string.Equals(ConfigurationManager.AppSettings["SetupDatabase"], "true", StringComparison.OrdinalIgnoreCase);
		}
	}
}

namespace GeneXus.Cache
{
	public enum GxCacheFrequency { OFF }
}
