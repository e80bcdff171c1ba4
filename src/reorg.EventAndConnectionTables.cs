/*
 * Creates seven GAM tables in the gam schema on a SQL Server database, each through its own public
 * method, and adds secondary indexes to two of them. Every method follows one pattern. It tries
 * CREATE TABLE. If that throws, it clears whatever already holds the name by trying DROP TABLE,
 * then DROP VIEW, then DROP FUNCTION, and then issues CREATE TABLE again. All statements run
 * through the shared RGZ command field against the dsDefault data store, so the methods run one
 * statement at a time and must not overlap. Index creation comes only after its table exists,
 * because the index statements name that table.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
namespace Jalnora.Security.API
{
	public partial class reorg : GeneXus.Reorg.GXReorganization
	{

		/// <summary>
		/// Builds gam.[EventSuscription] and then its UEVENTSUSCRIPTION index. The index block sits
		/// after the table block so that, on either path through the table block, the table exists
		/// when the index is created.
		/// </summary>
		public void CreateEventSuscription()
		{
			String stmt = "";
			try
			{
				// The primary key (RepId, EveSusId) allows one row per id within a RepId. Only the
				// four creation and update audit columns accept NULL; an insert that omits any
				// other column is rejected.
				stmt =  " CREATE TABLE gam.[EventSuscription] ([RepId] int NOT NULL , [EveSusId] nchar(40) NOT NULL , [EveSusDsc] nchar(254) NOT NULL , [EveSusStatus] nchar(1) NOT NULL , [EveSusEntity] nchar(60) NOT NULL , [EveSusAction] nchar(20) NOT NULL , [EveSusClassName] nchar(60) NOT NULL , [EveSusCreDate] datetime NULL , [EveSusCreUser] nvarchar(250) NULL , [EveSusUpdDate] datetime NULL , [EveSusUpdUser] nvarchar(250) NULL , [EveSusFileName] nchar(254) NOT NULL , [EveSusMethodName] nchar(60) NOT NULL , PRIMARY KEY([RepId], [EveSusId]))  ";
				// Each statement gets a new GxCommand on dsDefault that overwrites the shared RGZ
				// field. Drop is called right after ExecuteStmt, so no command is left pending
				// when RGZ is reassigned for the next statement.
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				// The mask is set before ExecuteStmt because it governs how the data layer handles
				// errors for that execution. Table and view drops use NOTFOUND with LOOPLOCK,
				// while function and index drops use OBJEXIST instead.
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// Reached when the first CREATE fails, for example because the name is taken. Each
				// drop is tried only if the one before it throws. Suppose gam.[EventSuscription]
				// is a view: DROP TABLE throws, DROP VIEW succeeds, DROP FUNCTION is skipped, and
				// control falls through to the second CREATE. When an existing table is dropped
				// here, any rows it held are discarded.
				try
				{
					stmt =  " DROP TABLE gam.[EventSuscription] ";
					RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					// Tried only when DROP TABLE threw, which covers a view that already holds the
					// table's name.
					try
					{
						stmt =  " DROP VIEW gam.[EventSuscription] ";
						RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						// Last attempt in the chain. Its empty catch swallows any failure, so the
						// method moves on to the second CREATE even if nothing could be dropped.
						try
						{
							stmt =  " DROP FUNCTION gam.[EventSuscription] ";
							RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// The retry is not wrapped in a try, so if the name is still taken or the
				// statement fails again, the exception leaves the method and the index block below
				// does not run.
				stmt =  " CREATE TABLE gam.[EventSuscription] ([RepId] int NOT NULL , [EveSusId] nchar(40) NOT NULL , [EveSusDsc] nchar(254) NOT NULL , [EveSusStatus] nchar(1) NOT NULL , [EveSusEntity] nchar(60) NOT NULL , [EveSusAction] nchar(20) NOT NULL , [EveSusClassName] nchar(60) NOT NULL , [EveSusCreDate] datetime NULL , [EveSusCreUser] nvarchar(250) NULL , [EveSusUpdDate] datetime NULL , [EveSusUpdUser] nvarchar(250) NULL , [EveSusFileName] nchar(254) NOT NULL , [EveSusMethodName] nchar(60) NOT NULL , PRIMARY KEY([RepId], [EveSusId]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// Runs on both paths: after the first CREATE succeeded, or after the drop-and-recreate
			// sequence.
			try
			{
				// Index key order is RepId, EveSusEntity, EveSusStatus, EveSusDsc. A query can use
				// it for seeks only when it filters on a leading prefix of these columns, starting
				// with RepId.
				stmt =  " CREATE NONCLUSTERED INDEX [UEVENTSUSCRIPTION] ON gam.[EventSuscription] ([RepId] ,[EveSusEntity] ,[EveSusStatus] ,[EveSusDsc] ) ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// On failure the index is dropped by name and created once more. Neither statement
				// is guarded, so an error in the drop or in the second create propagates to the
				// caller.
				stmt =  " DROP INDEX [UEVENTSUSCRIPTION] ON gam.[EventSuscription] ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				stmt =  " CREATE NONCLUSTERED INDEX [UEVENTSUSCRIPTION] ON gam.[EventSuscription] ([RepId] ,[EveSusEntity] ,[EveSusStatus] ,[EveSusDsc] ) ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same create, fall back and recreate sequence for gam.[UserMemRoleProp], with no
		/// secondary index.
		/// </summary>
		public void CreateUserMemRoleProp()
		{
			String stmt = "";
			try
			{
				// decimal(12) has scale 0, so UserMemRoleRoleId holds whole numbers of up to 12
				// digits, at most 999,999,999,999. The five-column key means a property id may
				// repeat for one user and role as long as its token differs.
				stmt =  " CREATE TABLE gam.[UserMemRoleProp] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemRoleRoleId] decimal( 12) NOT NULL , [UserMemRolePropId] nchar(60) NOT NULL , [UserMemRolePropToken] nchar(40) NOT NULL , [UserMemRolePropValue] nvarchar(2048) NOT NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					stmt =  " DROP TABLE gam.[UserMemRoleProp] ";
					RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						stmt =  " DROP VIEW gam.[UserMemRoleProp] ";
						RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							stmt =  " DROP FUNCTION gam.[UserMemRoleProp] ";
							RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// Unguarded second attempt; a failure here ends the method with an exception.
				stmt =  " CREATE TABLE gam.[UserMemRoleProp] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemRoleRoleId] decimal( 12) NOT NULL , [UserMemRolePropId] nchar(60) NOT NULL , [UserMemRolePropToken] nchar(40) NOT NULL , [UserMemRolePropValue] nvarchar(2048) NOT NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates gam.[UserMemAppRoleProp]. It has the same shape as UserMemRoleProp, with an
		/// application id added to the key, which is six columns long.
		/// </summary>
		public void CreateUserMemAppRoleProp()
		{
			String stmt = "";
			try
			{
				// Both id columns are decimal(12) with scale 0. The value column is NOT NULL, so a
				// property row must always carry a value, even an empty string.
				stmt =  " CREATE TABLE gam.[UserMemAppRoleProp] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemAppRoleAppId] decimal( 12) NOT NULL , [UserMemAppRoleRoleId] decimal( 12) NOT NULL , [UserMemAppRolePropId] nchar(60) NOT NULL , [UserMemAppRolePropToken] nchar(40) NOT NULL , [UserMemAppRolePropValue] nvarchar(2048) NOT NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId], [UserMemAppRolePropId], [UserMemAppRolePropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					stmt =  " DROP TABLE gam.[UserMemAppRoleProp] ";
					RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						stmt =  " DROP VIEW gam.[UserMemAppRoleProp] ";
						RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							stmt =  " DROP FUNCTION gam.[UserMemAppRoleProp] ";
							RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// Retried once with no handler; the exception reaches the caller if it fails.
				stmt =  " CREATE TABLE gam.[UserMemAppRoleProp] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemAppRoleAppId] decimal( 12) NOT NULL , [UserMemAppRoleRoleId] decimal( 12) NOT NULL , [UserMemAppRolePropId] nchar(60) NOT NULL , [UserMemAppRolePropToken] nchar(40) NOT NULL , [UserMemAppRolePropValue] nvarchar(2048) NOT NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId], [UserMemAppRolePropId], [UserMemAppRolePropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates gam.[SecurityPolicyProp] with the same fallback sequence and no index.
		/// </summary>
		public void CreateSecurityPolicyProp()
		{
			String stmt = "";
			try
			{
				// Key (RepId, SecPolId, SecPolPropId, SecPolPropToken). Unlike the membership
				// tables, the policy id here is int, not decimal(12).
				stmt =  " CREATE TABLE gam.[SecurityPolicyProp] ([RepId] int NOT NULL , [SecPolId] int NOT NULL , [SecPolPropId] nchar(60) NOT NULL , [SecPolPropToken] nchar(40) NOT NULL , [SecPolPropValue] nvarchar(2048) NOT NULL , PRIMARY KEY([RepId], [SecPolId], [SecPolPropId], [SecPolPropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					stmt =  " DROP TABLE gam.[SecurityPolicyProp] ";
					RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						stmt =  " DROP VIEW gam.[SecurityPolicyProp] ";
						RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							stmt =  " DROP FUNCTION gam.[SecurityPolicyProp] ";
							RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// Second CREATE after the drop chain; not guarded.
				stmt =  " CREATE TABLE gam.[SecurityPolicyProp] ([RepId] int NOT NULL , [SecPolId] int NOT NULL , [SecPolPropId] nchar(60) NOT NULL , [SecPolPropToken] nchar(40) NOT NULL , [SecPolPropValue] nvarchar(2048) NOT NULL , PRIMARY KEY([RepId], [SecPolId], [SecPolPropId], [SecPolPropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates gam.[RepositoryConnAdd], a table with no secondary index.
		/// </summary>
		public void CreateRepositoryConnAdd()
		{
			String stmt = "";
			try
			{
				// Every column is part of the primary key, so a row is just a distinct (RepId,
				// RepConName, RepConSrvCon) triple. Inserting the same triple twice is rejected,
				// and one connection name may pair with several RepConSrvCon values.
				stmt =  " CREATE TABLE gam.[RepositoryConnAdd] ([RepId] int NOT NULL , [RepConName] nchar(120) NOT NULL , [RepConSrvCon] nchar(60) NOT NULL , PRIMARY KEY([RepId], [RepConName], [RepConSrvCon]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					stmt =  " DROP TABLE gam.[RepositoryConnAdd] ";
					RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						stmt =  " DROP VIEW gam.[RepositoryConnAdd] ";
						RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							stmt =  " DROP FUNCTION gam.[RepositoryConnAdd] ";
							RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// Retried once; a second failure propagates.
				stmt =  " CREATE TABLE gam.[RepositoryConnAdd] ([RepId] int NOT NULL , [RepConName] nchar(120) NOT NULL , [RepConSrvCon] nchar(60) NOT NULL , PRIMARY KEY([RepId], [RepConName], [RepConSrvCon]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates gam.[RepositoryConnection] and then the unique index UREPOSITORYCONNUSER. The
		/// index block follows the table block for the same reason as in CreateEventSuscription.
		/// </summary>
		public void CreateRepositoryConnection()
		{
			String stmt = "";
			try
			{
				// Key (RepId, RepConName). Only RepConChaSrv, RepConChaDate and RepConCha accept
				// NULL, and here the creation and update audit columns are NOT NULL. nchar columns
				// are fixed width, so shorter values are padded with spaces to the declared
				// length.
				stmt =  " CREATE TABLE gam.[RepositoryConnection] ([RepId] int NOT NULL , [RepConName] nchar(120) NOT NULL , [RepConUser] nchar(100) NOT NULL , [RepConPwd] nchar(254) NOT NULL , [RepConLng] nchar(3) NOT NULL , [RepConType] nchar(30) NOT NULL , [RepConKey] nchar(32) NOT NULL , [RepConChaExpire] int NOT NULL , [RepConSrvSpecify] BIT NOT NULL , [RepConChaSrv] nchar(60) NULL , [RepConChaDate] datetime NULL , [RepConCha] nchar(254) NULL , [RepConCreDate] datetime NOT NULL , [RepConCreUser] nvarchar(250) NOT NULL , [RepConUpdDate] datetime NOT NULL , [RepConUpdUser] nvarchar(250) NOT NULL , PRIMARY KEY([RepId], [RepConName]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					stmt =  " DROP TABLE gam.[RepositoryConnection] ";
					RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						stmt =  " DROP VIEW gam.[RepositoryConnection] ";
						RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							stmt =  " DROP FUNCTION gam.[RepositoryConnection] ";
							RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// Unguarded retry; an exception here also skips the index step.
				stmt =  " CREATE TABLE gam.[RepositoryConnection] ([RepId] int NOT NULL , [RepConName] nchar(120) NOT NULL , [RepConUser] nchar(100) NOT NULL , [RepConPwd] nchar(254) NOT NULL , [RepConLng] nchar(3) NOT NULL , [RepConType] nchar(30) NOT NULL , [RepConKey] nchar(32) NOT NULL , [RepConChaExpire] int NOT NULL , [RepConSrvSpecify] BIT NOT NULL , [RepConChaSrv] nchar(60) NULL , [RepConChaDate] datetime NULL , [RepConCha] nchar(254) NULL , [RepConCreDate] datetime NOT NULL , [RepConCreUser] nvarchar(250) NOT NULL , [RepConUpdDate] datetime NOT NULL , [RepConUpdUser] nvarchar(250) NOT NULL , PRIMARY KEY([RepId], [RepConName]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Being UNIQUE, the index rejects a second row with the same RepId and RepConUser.
				// For example, (1, 'x') under two different connection names fails on the second
				// insert.
				stmt =  " CREATE UNIQUE NONCLUSTERED INDEX [UREPOSITORYCONNUSER] ON gam.[RepositoryConnection] ([RepId] ,[RepConUser] ) ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// Drop and recreate run outside any try, so a failure in either surfaces to the
				// caller.
				stmt =  " DROP INDEX [UREPOSITORYCONNUSER] ON gam.[RepositoryConnection] ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				stmt =  " CREATE UNIQUE NONCLUSTERED INDEX [UREPOSITORYCONNUSER] ON gam.[RepositoryConnection] ([RepId] ,[RepConUser] ) ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates gam.[UserAppPrmProp] with the same fallback sequence and no secondary index.
		/// </summary>
		public void CreateUserAppPrmProp()
		{
			String stmt = "";
			try
			{
				// The key spans seven columns, ending in the permission token and the property id
				// and token. UserAppPrmPropValue is nullable here, unlike the value columns of the
				// other property tables, so a row may exist without a value.
				stmt =  " CREATE TABLE gam.[UserAppPrmProp] ([RepId] int NOT NULL , [UserGUID] nchar(40) NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [UserAppPrmToken] nchar(254) NOT NULL , [UserAppPrmPropId] nchar(60) NOT NULL , [UserAppPrmPropToken] nchar(40) NOT NULL , [UserAppPrmPropValue] nvarchar(2048) NULL , [UserAppPrmPropCreDate] datetime NULL , [UserAppPrmPropCreUser] nvarchar(250) NULL , [UserAppPrmPropUpdDate] datetime NULL , [UserAppPrmPropUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [UserGUID], [AppId], [AppPrmGUID], [UserAppPrmToken], [UserAppPrmPropId], [UserAppPrmPropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					stmt =  " DROP TABLE gam.[UserAppPrmProp] ";
					RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						stmt =  " DROP VIEW gam.[UserAppPrmProp] ";
						RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							stmt =  " DROP FUNCTION gam.[UserAppPrmProp] ";
							RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// Second attempt after clearing the name; if it throws, the exception leaves the
				// method.
				stmt =  " CREATE TABLE gam.[UserAppPrmProp] ([RepId] int NOT NULL , [UserGUID] nchar(40) NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [UserAppPrmToken] nchar(254) NOT NULL , [UserAppPrmPropId] nchar(60) NOT NULL , [UserAppPrmPropToken] nchar(40) NOT NULL , [UserAppPrmPropValue] nvarchar(2048) NULL , [UserAppPrmPropCreDate] datetime NULL , [UserAppPrmPropCreUser] nvarchar(250) NULL , [UserAppPrmPropUpdDate] datetime NULL , [UserAppPrmPropUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [UserGUID], [AppId], [AppPrmGUID], [UserAppPrmToken], [UserAppPrmPropId], [UserAppPrmPropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault,0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

	}

}
