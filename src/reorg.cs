/*
 * Prepares a SQL Server database for the gam schema. It connects to the GAM data store, creates
 * the database when the first connect fails, can map the default web users into it, and makes sure
 * the gam schema exists. execute runs initialize and then the database step, and calls
 * ExecuteReorganization only when PreviousCheck returns true. Each statement follows the same
 * pattern: build a GxCommand on dsDefault, set an error mask, execute it, then Drop it. The shared
 * RGZ, cmdBuffer and ErrCode fields are overwritten at each step, so a value is meaningful only
 * right after the step that set it.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	public partial class reorg : GeneXus.Reorg.GXReorganization
	{
		/// <summary>
		/// Status of the latest connect, disconnect or statement step, where zero means success; it
		/// is set to 1 just before each throw.
		/// </summary>
		protected short ErrCode;
		/// <summary>
		/// Retry counter for reconnecting after CREATE DATABASE: it is set to 1 once the database
		/// exists, and the wait loop stops when it reaches 30.
		/// </summary>
		protected short Count;
		protected short Res;
		protected short setupDB;
		/// <summary>
		/// Error text copied from the store when the connection cannot be made, then logged and
		/// thrown.
		/// </summary>
		protected string ErrMsg;
		/// <summary>
		/// Database name read from the configured connection before any fallback, so it survives
		/// the connect that clears the name.
		/// </summary>
		protected string DataBaseName;
		protected string cmdBuffer;
		protected string defaultUser;
		protected string sSchemaVar;
		protected string sTableName;
		protected string sMySchemaName;
		protected string scmdbuf;
		protected bool ntablename;
		protected bool nschemaname;
		protected string tablename;
		protected string schemaname;
		protected GeneXus.Utils.GxStringCollection defaultUsers;
		/// <summary>
		/// The GAM store cast to the ADO type, so its Connection can be reconnected and its
		/// Database name changed.
		/// </summary>
		protected GeneXus.Data.ADO.GxDataStore DS ;
		/// <summary>
		/// Both store fields are looked up under the name GAM, and every statement below is built
		/// on dsDefault.
		/// </summary>
		protected GeneXus.Data.IGxDataStore dsGAM;
		protected GeneXus.Data.IGxDataStore dsDefault;
		/// <summary>
		/// Command slot reused by every statement: each use creates a new command, executes it and
		/// Drops it.
		/// </summary>
		protected GeneXus.Data.ADO.GxCommand RGZ;
		protected GeneXus.Data.NTier.IDataStoreProvider pr_default;
		protected string[] P00012_Atablename ;
		protected bool[] P00012_ntablename ;
		protected string[] P00012_Aschemaname ;
		protected bool[] P00012_nschemaname ;
		/// <summary>
		/// Standalone entry point: builds its own context, loads the configured data stores before
		/// looking up GAM, and marks itself as the main program.
		/// </summary>
		public reorg( )
		{
			context = new GeneXus.Application.GxContext();
			// Runs before the GetDataStore lookups below so that the new context has its stores
			// loaded.
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("GAM");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Used when called from another program: it shares the caller's context and stores and
		/// does not mark itself as main.
		/// </summary>
		public reorg( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("GAM");
		}

		public void execute( )
		{
			// initialize runs first so the fields are set up before executePrivate touches the
			// stores.
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			GeneXus.Reorg.GXReorganization.SetCreateDataBase();
			CreateDataBase();
			// CreateDataBase throws on any failure, so this check is reached only after the
			// database and schema steps have completed.
			if ( PreviousCheck( ) )
			{
				ExecuteReorganization();
			}
		}

		/// <summary>
		/// Escapes a name for use inside square brackets by doubling each closing bracket, so the
		/// name cannot close the bracketed identifier early; for example a]b becomes a]]b and is
		/// emitted as [a]]b]. Null becomes an empty string.
		/// </summary>
		private static string QuoteIdentifier( string name )
		{
			return ( name ?? "" ).Replace("]", "]]");
		}

		/// <summary>
		/// Escapes a value for a single-quoted N'...' literal by doubling each quote, so O'Neil
		/// becomes O''Neil. Null becomes an empty string.
		/// </summary>
		private static string QuoteLiteral( string value )
		{
			return ( value ?? "" ).Replace("'", "''");
		}

		/// <summary>
		/// Connects to the GAM store and creates its database when the first connect fails, then
		/// makes sure the gam schema exists. Every failure is logged through AddMsg and thrown,
		/// which stops execute before PreviousCheck.
		/// </summary>
		private void CreateDataBase( )
		{
			DS = (GeneXus.Data.ADO.GxDataStore)context.GetDataStore("GAM");
			// A nonzero result sends control into the create path below, and zero goes straight on
			// to the schema step.
			ErrCode = DS.Connection.FullConnect();
			DataBaseName = DS.Connection.Database;
			if ( ErrCode != 0 )
			{
				// The configured database does not exist or cannot be opened, so the connection is
				// retried with no database name. That connects to the server default, where CREATE
				// DATABASE can run. DataBaseName was captured just above, so the target name is
				// kept for the steps that follow, and the store names it again as soon as the
				// connect returns, so a run that fails below does not leave it on the default.
				DS.Connection.Database = "";
				ErrCode = DS.Connection.FullConnect();
				DS.Connection.Database = DataBaseName;
				if ( ErrCode == 0 )
				{
					try
					{
						GeneXus.Reorg.GXReorganization.AddMsg(GeneXus.Resources.GXResourceManager.GetMessage("GXM_dbcrea")+" "+DataBaseName);
						// The name is bracketed and escaped here, because CREATE DATABASE takes an
						// identifier and not a parameter.
						cmdBuffer="CREATE DATABASE [" + QuoteIdentifier(DataBaseName) + "]" ;
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,cmdBuffer,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						// Records that the database was just created, which lets the reconnect
						// loop below run.
						Count = 1;
					}
					catch ( Exception exc)
					{
						ErrCode = 1;
						GeneXus.Reorg.GXReorganization.AddMsg(exc.Message);
						// Thrown again after logging, so the caller gets the original exception.
						throw ;
					}
					// Leaves the server-default connection and reconnects to the new database. The
					// status from Disconnect is overwritten by the connect that follows.
					ErrCode = DS.Connection.Disconnect();
					DS.Connection.Database = DataBaseName;
					ErrCode = DS.Connection.FullConnect();
					// The connect is retried while it fails, with a GXUtil.Sleep(1) before each
					// try. Count starts at 1 and the loop ends when it reaches 30, so there are at
					// most 29 retries after the first reconnect.
					while ( ( ErrCode != 0 ) && ( Count > 0 ) && ( Count < 30 ) )
					{
						Res = GeneXus.Utils.GXUtil.Sleep(1);
						ErrCode = DS.Connection.FullConnect();
						Count = (short)(Count+1);
					}
					setupDB = 0;
					// User setup runs only when the configuration asks for it through
					// Preferences.MustSetupDB.
					if ( ( setupDB == 1 ) || GeneXus.Configuration.Preferences.MustSetupDB() )
					{
						// The collection is read from index 1 up to Count inclusive, so two users
						// give indexes 1 and 2.
						defaultUsers = GeneXus.Utils.GXUtil.DefaultWebUser(context);
						short sdt_defaultUser_idx = 1;
						while ( sdt_defaultUser_idx <= defaultUsers.Count )
						{
							defaultUser = defaultUsers.Item(sdt_defaultUser_idx);
							// Each of the four statements for a user has its own empty catch, so a
							// failure, such as an existing login, user or role membership, does
							// not stop the remaining steps or the next user.
							try
							{
								GeneXus.Reorg.GXReorganization.AddMsg( GeneXus.Resources.GXResourceManager.GetMessage("GXM_dbadduser", new   object[]  {defaultUser, DataBaseName}));
								// Creates a server login for the Windows account with this name.
								cmdBuffer="CREATE LOGIN [" + QuoteIdentifier(defaultUser) + "] FROM WINDOWS" ;
								RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,cmdBuffer,dsDefault, 0, true, false);
								RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
								RGZ.ExecuteStmt();
								RGZ.Drop();
							}
							catch 
							{
							}
							try
							{
								// Maps that login to a database user of the same name in the
								// database the connection now uses.
								cmdBuffer="CREATE USER [" + QuoteIdentifier(defaultUser) + "] FOR LOGIN [" + QuoteIdentifier(defaultUser) + "]" ;
								RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,cmdBuffer,dsDefault, 0, true, false);
								RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
								RGZ.ExecuteStmt();
								RGZ.Drop();
							}
							catch 
							{
							}
							try
							{
								// The user name goes into a string literal here, so it is escaped
								// with QuoteLiteral and not QuoteIdentifier. This step adds the
								// user to the db_datareader role.
								cmdBuffer="EXEC sp_addrolemember N'db_datareader', N'" + QuoteLiteral(defaultUser) + "'" ;
								RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,cmdBuffer,dsDefault, 0, true, false);
								RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
								RGZ.ExecuteStmt();
								RGZ.Drop();
							}
							catch 
							{
							}
							try
							{
								// Adds the user to db_datawriter in the same way as the read role
								// above.
								cmdBuffer="EXEC sp_addrolemember N'db_datawriter', N'" + QuoteLiteral(defaultUser) + "'" ;
								RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,cmdBuffer,dsDefault, 0, true, false);
								RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
								RGZ.ExecuteStmt();
								RGZ.Drop();
							}
							catch 
							{
							}
							sdt_defaultUser_idx = (short)(sdt_defaultUser_idx+1);
						}
					}
				}
				// Reached when the fallback connect failed, or when the reconnect loop ended with
				// the connection still failing. The store's error text is logged and thrown, so
				// the schema step does not run.
				if ( ErrCode != 0 )
				{
					ErrMsg = DS.ErrDescription;
					GeneXus.Reorg.GXReorganization.AddMsg(ErrMsg);
					ErrCode = 1;
					throw new Exception(ErrMsg) ;
				}
			}
			// Runs for a database that already existed and for one just created.
			try
			{
				GeneXus.Reorg.GXReorganization.AddMsg(GeneXus.Resources.GXResourceManager.GetMessage("GXM_schemacrea")+" "+"gam");
				// The IF NOT EXISTS check lets this step run again without error. CREATE SCHEMA is
				// wrapped in EXEC because T-SQL requires it to be the first statement in its
				// batch.
				cmdBuffer="IF NOT EXISTS (SELECT * FROM sys.schemas WHERE name = N'gam') EXEC('CREATE SCHEMA  [gam]')" ;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,cmdBuffer,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch ( Exception exc)
			{
				ErrCode = 1;
				GeneXus.Reorg.GXReorganization.AddMsg(exc.Message);
				throw exc;
			}
		}

		private void FirstActions( )
		{
		}

		/// <summary>
		/// Creates gam.UserProp, keyed by user GUID, property ID and token. When the first CREATE
		/// fails, the object with that name is removed and the CREATE is repeated. That second
		/// CREATE has no catch, so a failure there reaches the caller.
		/// </summary>
		public void CreateUserProp( )
		{
			string scmdbuf = "";
			try
			{
				scmdbuf = " CREATE TABLE gam.[UserProp] ([UserGUID] nchar(40) NOT NULL , [UserPropID] nchar(60) NOT NULL , [UserPropToken] nchar(40) NOT NULL , [UserPropValue] nvarchar(2048) NULL , PRIMARY KEY([UserGUID], [UserPropID], [UserPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				// Tries DROP TABLE, then DROP VIEW, then DROP FUNCTION, each only when the one
				// before failed, because the name may belong to any of them. A failure of all
				// three is ignored. If the table drop succeeds, its existing rows are lost.
				try
				{
					scmdbuf = " DROP TABLE gam.[UserProp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[UserProp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[UserProp] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Must match the first CREATE above exactly, so a column change has to be made in
				// both places.
				scmdbuf = " CREATE TABLE gam.[UserProp] ([UserGUID] nchar(40) NOT NULL , [UserPropID] nchar(60) NOT NULL , [UserPropToken] nchar(40) NOT NULL , [UserPropValue] nvarchar(2048) NULL , PRIMARY KEY([UserGUID], [UserPropID], [UserPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same create, drop and recreate sequence as CreateUserProp, for gam.SysConnectionConfig
		/// keyed by key, repository and name.
		/// </summary>
		public void CreateSysConnectionConfig( )
		{
			string scmdbuf = "";
			try
			{
				scmdbuf = " CREATE TABLE gam.[SysConnectionConfig] ([SysConnCfgKey] nchar(40) NOT NULL , [SysConnCfgRep] nchar(40) NOT NULL , [SysConnCfgName] nvarchar(120) NOT NULL , [SysConnCfgUser] nvarchar(100) NULL , [SysConnCfgPwd] nchar(254) NOT NULL , [SysConnCfgJson] NVARCHAR(MAX) NULL , PRIMARY KEY([SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Same drop chain as in CreateUserProp: table, then view, then function, and
					// each is tried only if the previous drop failed.
					scmdbuf = " DROP TABLE gam.[SysConnectionConfig] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[SysConnectionConfig] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[SysConnectionConfig] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Second copy of the table definition, which has to stay identical to the first
				// CREATE in this method.
				scmdbuf = " CREATE TABLE gam.[SysConnectionConfig] ([SysConnCfgKey] nchar(40) NOT NULL , [SysConnCfgRep] nchar(40) NOT NULL , [SysConnCfgName] nvarchar(120) NOT NULL , [SysConnCfgUser] nvarchar(100) NULL , [SysConnCfgPwd] nchar(254) NOT NULL , [SysConnCfgJson] NVARCHAR(MAX) NULL , PRIMARY KEY([SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same sequence for gam.SessionHistoryLog, keyed by repository ID, token and a GUID, so
		/// one token can have many rows.
		/// </summary>
		public void CreateSessionHistoryLog( )
		{
			string scmdbuf = "";
			try
			{
				scmdbuf = " CREATE TABLE gam.[SessionHistoryLog] ([RepId] int NOT NULL , [SesHisToken] nchar(120) NOT NULL , [SesHisLogGuid] nchar(40) NOT NULL , [SesHisLogDateTime] datetime NOT NULL , [SesHisLogType] nchar(30) NOT NULL , [SesHisLogDetail] NVARCHAR(MAX) NULL , PRIMARY KEY([RepId], [SesHisToken], [SesHisLogGuid]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					scmdbuf = " DROP TABLE gam.[SessionHistoryLog] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[SessionHistoryLog] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[SessionHistoryLog] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Has to stay identical to the first CREATE in this method. If it fails, the error
				// is not caught here.
				scmdbuf = " CREATE TABLE gam.[SessionHistoryLog] ([RepId] int NOT NULL , [SesHisToken] nchar(120) NOT NULL , [SesHisLogGuid] nchar(40) NOT NULL , [SesHisLogDateTime] datetime NOT NULL , [SesHisLogType] nchar(30) NOT NULL , [SesHisLogDetail] NVARCHAR(MAX) NULL , PRIMARY KEY([RepId], [SesHisToken], [SesHisLogGuid]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same sequence for gam.UserRepositoryProp, which adds RepId to the key shape used by
		/// UserProp, so one property ID can have a separate row per repository.
		/// </summary>
		public void CreateUserRepositoryProp( )
		{
			string scmdbuf = "";
			try
			{
				scmdbuf = " CREATE TABLE gam.[UserRepositoryProp] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserRepPropId] nchar(60) NOT NULL , [UserRepPropToken] nchar(40) NOT NULL , [UserRepPropValue] nvarchar(2048) NULL , PRIMARY KEY([UserGUID], [RepId], [UserRepPropId], [UserRepPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					scmdbuf = " DROP TABLE gam.[UserRepositoryProp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[UserRepositoryProp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[UserRepositoryProp] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Has to stay identical to the first CREATE in this method.
				scmdbuf = " CREATE TABLE gam.[UserRepositoryProp] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserRepPropId] nchar(60) NOT NULL , [UserRepPropToken] nchar(40) NOT NULL , [UserRepPropValue] nvarchar(2048) NULL , PRIMARY KEY([UserGUID], [RepId], [UserRepPropId], [UserRepPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same sequence for gam.SessionLog, whose columns have the same types and key shape as
		/// SessionHistoryLog under different names.
		/// </summary>
		public void CreateSessionLog( )
		{
			string scmdbuf = "";
			try
			{
				scmdbuf = " CREATE TABLE gam.[SessionLog] ([RepId] int NOT NULL , [SesToken] nchar(120) NOT NULL , [SesLogGuid] nchar(40) NOT NULL , [SesLogDateTime] datetime NOT NULL , [SesLogType] nchar(30) NOT NULL , [SesLogDetail] NVARCHAR(MAX) NULL , PRIMARY KEY([RepId], [SesToken], [SesLogGuid]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					scmdbuf = " DROP TABLE gam.[SessionLog] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[SessionLog] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[SessionLog] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Has to stay identical to the first CREATE in this method.
				scmdbuf = " CREATE TABLE gam.[SessionLog] ([RepId] int NOT NULL , [SesToken] nchar(120) NOT NULL , [SesLogGuid] nchar(40) NOT NULL , [SesLogDateTime] datetime NOT NULL , [SesLogType] nchar(30) NOT NULL , [SesLogDetail] NVARCHAR(MAX) NULL , PRIMARY KEY([RepId], [SesToken], [SesLogGuid]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same sequence for gam.LoginTmp, keyed by a single column. LoginTmpData is NOT NULL, so
		/// every row needs a value of up to 4000 characters.
		/// </summary>
		public void CreateLoginTmp( )
		{
			string scmdbuf = "";
			try
			{
				scmdbuf = " CREATE TABLE gam.[LoginTmp] ([LoginTmpTokenState] nchar(60) NOT NULL , [LoginTmpDateTime] datetime NOT NULL , [LoginTmpData] nvarchar(4000) NOT NULL , PRIMARY KEY([LoginTmpTokenState]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					scmdbuf = " DROP TABLE gam.[LoginTmp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[LoginTmp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[LoginTmp] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Has to stay identical to the first CREATE in this method.
				scmdbuf = " CREATE TABLE gam.[LoginTmp] ([LoginTmpTokenState] nchar(60) NOT NULL , [LoginTmpDateTime] datetime NOT NULL , [LoginTmpData] nvarchar(4000) NOT NULL , PRIMARY KEY([LoginTmpTokenState]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same sequence for gam.EventSuscriptionProp, keyed by RepId, EveSusId, property ID and
		/// token.
		/// </summary>
		public void CreateEventSuscriptionProp( )
		{
			string scmdbuf = "";
			try
			{
				scmdbuf = " CREATE TABLE gam.[EventSuscriptionProp] ([RepId] int NOT NULL , [EveSusId] nchar(40) NOT NULL , [EveSusPropId] nchar(60) NOT NULL , [EveSusPropToken] nchar(40) NOT NULL , [EveSusPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [EveSusId], [EveSusPropId], [EveSusPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					scmdbuf = " DROP TABLE gam.[EventSuscriptionProp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[EventSuscriptionProp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[EventSuscriptionProp] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Has to stay identical to the first CREATE in this method. Its failure reaches
				// the caller.
				scmdbuf = " CREATE TABLE gam.[EventSuscriptionProp] ([RepId] int NOT NULL , [EveSusId] nchar(40) NOT NULL , [EveSusPropId] nchar(60) NOT NULL , [EveSusPropToken] nchar(40) NOT NULL , [EveSusPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [EveSusId], [EveSusPropId], [EveSusPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

	}
}
