/*
 * Creates tables for an access-control schema under the gam schema, one public method per table,
 * plus secondary indexes for two of them, by sending T-SQL text through GeneXus data commands.
 * Every step reuses the class's RGZ command field and the dsDefault data store: build a command,
 * set its error mask, execute, drop. Each method first tries a plain CREATE TABLE; if that throws,
 * it clears the name by dropping a table, then a view, then a function, and creates the table
 * again. None of the statements declares a foreign key, so the methods do not depend on one
 * another's order.
 */
using System;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
	public partial class reorg : GeneXus.Reorg.GXReorganization
	{
		/// <summary>
		/// Create OperatingSystem
		/// </summary>
		public void CreateOperatingSystem( )
		{
			// cmdBuffer holds the text of whichever statement is about to run; the empty starting
			// value is always overwritten before a command is built from it.
			string cmdBuffer ;
			cmdBuffer = "";
			// Only the first create is guarded here; any exception from it, whatever its cause,
			// sends control to the cleanup chain, which treats the name as taken by an existing
			// object.
			try
			{
				// OperatingSystem is the only table in this class keyed by its own id alone, with
				// no RepId column. A smallint key caps OpeSysId at 32767, and nchar(60) pads each
				// description and version with spaces to 60 characters.
				cmdBuffer = " CREATE TABLE gam.[OperatingSystem] ([OpeSysId] smallint NOT NULL , [OpeSysDsc] nchar(60) NOT NULL , [OpeSysVer] nchar(60) NOT NULL , [OpeSysCreDate] datetime NULL , [OpeSysCreUser] nvarchar(250) NULL , [OpeSysUpdDate] datetime NULL , [OpeSysUpdUser] nvarchar(250) NULL , PRIMARY KEY([OpeSysId]))  ";
				// Every step in the class calls this constructor with the same arguments except
				// the statement text. Each command is assigned to the shared RGZ field, executed
				// and dropped before the next step replaces it.
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				// Every command in the class includes GX_MASKLOOPLOCK; only the other flag varies,
				// and GX_NOMASK is used on every create and on the table and view drops.
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// The drops form a fallback chain: a view drop is tried only if the table drop
				// threw, and a function drop only if the view drop threw, so the chain stops at
				// the first drop that succeeds.
				try
				{
					// If a table of this name already exists, dropping it also deletes its rows,
					// so the table created below starts empty.
					cmdBuffer = " DROP TABLE gam.[OperatingSystem] ";
					RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						// This step runs only when the table drop threw, which covers a name held
						// by a view instead of a table.
						cmdBuffer = " DROP VIEW gam.[OperatingSystem] ";
						RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							// This is the last fallback; its empty catch swallows any failure, so
							// the chain never throws and control always reaches the second create.
							cmdBuffer = " DROP FUNCTION gam.[OperatingSystem] ";
							RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
							// The function drop uses GX_MASKNOTFOUND in place of GX_NOMASK, unlike
							// the two drops before it.
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// The second create runs whether or not any drop succeeded and has no guard, so if
				// the name is still taken or the statement fails again, the exception leaves the
				// method. Its text must stay identical to the first create, or the table's shape
				// would depend on which path ran.
				cmdBuffer = " CREATE TABLE gam.[OperatingSystem] ([OpeSysId] smallint NOT NULL , [OpeSysDsc] nchar(60) NOT NULL , [OpeSysVer] nchar(60) NOT NULL , [OpeSysCreDate] datetime NULL , [OpeSysCreUser] nvarchar(250) NULL , [OpeSysUpdDate] datetime NULL , [OpeSysUpdUser] nvarchar(250) NULL , PRIMARY KEY([OpeSysId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Create RoleAppTypePrmProp
		/// </summary>
		public void CreateRoleAppTypePrmProp( )
		{
			string cmdBuffer ;
			cmdBuffer = "";
			try
			{
				// Rows sharing RepId, RoleId, AppTypeId and AppTypePrmId differ only by
				// RoleAppTypePrmPropId. For example, key (1, 10, 3, 7) can hold several rows, each
				// with its own 60-character id. Unlike the other tables here, all four audit
				// columns are NOT NULL, so every insert must supply the creation and update date
				// and user.
				cmdBuffer = " CREATE TABLE gam.[RoleAppTypePrmProp] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypePrmId] decimal( 12) NOT NULL , [RoleAppTypePrmPropId] nchar(60) NOT NULL , [RoleAppTypePrmPropValue] nvarchar(2048) NOT NULL , [RoleAppTypePrmPropCreDate] datetime NOT NULL , [RoleAppTypePrmPropCreUser] nvarchar(250) NOT NULL , [RoleAppTypePrmPropUpdDate] datetime NOT NULL , [RoleAppTypePrmPropUpdUser] nvarchar(250) NOT NULL , PRIMARY KEY([RepId], [RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					// Dropping an existing RoleAppTypePrmProp table here discards all of its
					// stored property values.
					cmdBuffer = " DROP TABLE gam.[RoleAppTypePrmProp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer = " DROP VIEW gam.[RoleAppTypePrmProp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[RoleAppTypePrmProp] ";
							RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
							// As in every method, only the function drop swallows its own failure
							// and uses GX_MASKNOTFOUND.
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// This copy must match the first create exactly, including the five-column primary
				// key order.
				cmdBuffer = " CREATE TABLE gam.[RoleAppTypePrmProp] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypePrmId] decimal( 12) NOT NULL , [RoleAppTypePrmPropId] nchar(60) NOT NULL , [RoleAppTypePrmPropValue] nvarchar(2048) NOT NULL , [RoleAppTypePrmPropCreDate] datetime NOT NULL , [RoleAppTypePrmPropCreUser] nvarchar(250) NOT NULL , [RoleAppTypePrmPropUpdDate] datetime NOT NULL , [RoleAppTypePrmPropUpdUser] nvarchar(250) NOT NULL , PRIMARY KEY([RepId], [RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Create AppRole
		/// </summary>
		public void CreateAppRole( )
		{
			string cmdBuffer ;
			cmdBuffer = "";
			try
			{
				// The key (RepId, AppRoleAppId, AppRoleRoleId) allows each role to be linked to a
				// given application only once per repository. AppRoleTokenTypeGUID is nullable, so
				// a link may have no token type.
				cmdBuffer = " CREATE TABLE gam.[AppRole] ([RepId] int NOT NULL , [AppRoleAppId] decimal( 12) NOT NULL , [AppRoleRoleId] decimal( 12) NOT NULL , [AppRoleCreDate] datetime NULL , [AppRoleCreUser] nvarchar(250) NULL , [AppRoleUpdDate] datetime NULL , [AppRoleUpdUser] nvarchar(250) NULL , [AppRoleTokenTypeGUID] nchar(40) NULL , PRIMARY KEY([RepId], [AppRoleAppId], [AppRoleRoleId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer = " DROP TABLE gam.[AppRole] ";
					RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer = " DROP VIEW gam.[AppRole] ";
						RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[AppRole] ";
							RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// This create is unguarded; if it throws, the method exits before either index
				// block runs.
				cmdBuffer = " CREATE TABLE gam.[AppRole] ([RepId] int NOT NULL , [AppRoleAppId] decimal( 12) NOT NULL , [AppRoleRoleId] decimal( 12) NOT NULL , [AppRoleCreDate] datetime NULL , [AppRoleCreUser] nvarchar(250) NULL , [AppRoleUpdDate] datetime NULL , [AppRoleUpdUser] nvarchar(250) NULL , [AppRoleTokenTypeGUID] nchar(40) NULL , PRIMARY KEY([RepId], [AppRoleAppId], [AppRoleRoleId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// The index blocks run only after the table block has returned normally, so the table
			// exists when they start.
			try
			{
				// The primary key leads with RepId and then the application id. This index leads
				// with RepId and then the role id, so it can serve lookups by role within a
				// repository that the key's column order does not serve.
				cmdBuffer = " CREATE NONCLUSTERED INDEX [IAPPROLEROLE] ON gam.[AppRole] ([RepId] ,[AppRoleRoleId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// On failure, the index is dropped under GX_MASKNOTFOUND and then created again.
				// Unlike the table chain, there is no nested try, so a failing drop or re-create
				// throws out of the method and IAPPROLE1 is never attempted.
				cmdBuffer = " DROP INDEX [IAPPROLEROLE] ON gam.[AppRole] ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer = " CREATE NONCLUSTERED INDEX [IAPPROLEROLE] ON gam.[AppRole] ([RepId] ,[AppRoleRoleId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// This index orders rows by application id and then token type GUID within a
				// repository. Because it is a plain nonclustered index, rows whose GUID is NULL
				// are still included in it.
				cmdBuffer = " CREATE NONCLUSTERED INDEX [IAPPROLE1] ON gam.[AppRole] ([RepId] ,[AppRoleAppId] ,[AppRoleTokenTypeGUID] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// This uses the same drop-then-recreate retry as the previous index; any failure
				// here propagates to the caller.
				cmdBuffer = " DROP INDEX [IAPPROLE1] ON gam.[AppRole] ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer = " CREATE NONCLUSTERED INDEX [IAPPROLE1] ON gam.[AppRole] ([RepId] ,[AppRoleAppId] ,[AppRoleTokenTypeGUID] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Create AppTypePrmMemPrm
		/// </summary>
		public void CreateAppTypePrmMemPrm( )
		{
			string cmdBuffer ;
			cmdBuffer = "";
			try
			{
				// The key makes each (AppTypePrmMemPrmParId, AppTypePrmMemPrmChiId) pair unique
				// within one RepId and AppTypeId. For example, a ParId of 5 with ChiIds 8 and 9
				// gives two rows, and repeating (5, 8) violates the key.
				cmdBuffer = " CREATE TABLE gam.[AppTypePrmMemPrm] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypePrmMemPrmParId] decimal( 12) NOT NULL , [AppTypePrmMemPrmChiId] decimal( 12) NOT NULL , [AppTypePrmMemPrmCreDate] datetime NULL , [AppTypePrmMemPrmCreUser] nvarchar(250) NULL , [AppTypePrmMemPrmUpdDate] datetime NULL , [AppTypePrmMemPrmUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					// Any existing rows of AppTypePrmMemPrm are lost if this drop succeeds.
					cmdBuffer = " DROP TABLE gam.[AppTypePrmMemPrm] ";
					RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer = " DROP VIEW gam.[AppTypePrmMemPrm] ";
						RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[AppTypePrmMemPrm] ";
							RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// This is the unguarded retry; a failure here propagates out of the method, with
				// no index work pending afterwards.
				cmdBuffer = " CREATE TABLE gam.[AppTypePrmMemPrm] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypePrmMemPrmParId] decimal( 12) NOT NULL , [AppTypePrmMemPrmChiId] decimal( 12) NOT NULL , [AppTypePrmMemPrmCreDate] datetime NULL , [AppTypePrmMemPrmCreUser] nvarchar(250) NULL , [AppTypePrmMemPrmUpdDate] datetime NULL , [AppTypePrmMemPrmUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Create AppTypePermission
		/// </summary>
		public void CreateAppTypePermission( )
		{
			string cmdBuffer ;
			cmdBuffer = "";
			try
			{
				// Each permission row is keyed by RepId, AppTypeId and AppTypePrmId. It carries a
				// resource id, an action id, a required nchar(40) GUID and a required BIT flag.
				// The statement declares no uniqueness on the GUID, so duplicate GUIDs are
				// accepted by the table.
				cmdBuffer = " CREATE TABLE gam.[AppTypePermission] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypePrmId] decimal( 12) NOT NULL , [AppTypePrmGUID] nchar(40) NOT NULL , [AppTypeResId] decimal( 12) NOT NULL , [AppTypeActId] decimal( 12) NOT NULL , [AppTypePrmIsParent] BIT NOT NULL , [AppTypePrmCreDate] datetime NULL , [AppTypePrmCreUser] nvarchar(250) NULL , [AppTypePrmUpdDate] datetime NULL , [AppTypePrmUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId], [AppTypePrmId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer = " DROP TABLE gam.[AppTypePermission] ";
					RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer = " DROP VIEW gam.[AppTypePermission] ";
						RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[AppTypePermission] ";
							RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// The retry has the same text as the first attempt; both of the following index
				// blocks assume these column names.
				cmdBuffer = " CREATE TABLE gam.[AppTypePermission] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypePrmId] decimal( 12) NOT NULL , [AppTypePrmGUID] nchar(40) NOT NULL , [AppTypeResId] decimal( 12) NOT NULL , [AppTypeActId] decimal( 12) NOT NULL , [AppTypePrmIsParent] BIT NOT NULL , [AppTypePrmCreDate] datetime NULL , [AppTypePrmCreUser] nvarchar(250) NULL , [AppTypePrmUpdDate] datetime NULL , [AppTypePrmUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId], [AppTypePrmId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// The two index blocks run in sequence. An exception escaping the first one's catch
			// means the second is never created.
			try
			{
				// IAPPTYPEPERMISSION1 orders rows by action id within a repository and application
				// type, and the key columns that follow are not part of it.
				cmdBuffer = " CREATE NONCLUSTERED INDEX [IAPPTYPEPERMISSION1] ON gam.[AppTypePermission] ([RepId] ,[AppTypeId] ,[AppTypeActId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// On the retry path, the drop uses GX_MASKNOTFOUND before the index is re-created
				// with the same definition.
				cmdBuffer = " DROP INDEX [IAPPTYPEPERMISSION1] ON gam.[AppTypePermission] ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer = " CREATE NONCLUSTERED INDEX [IAPPTYPEPERMISSION1] ON gam.[AppTypePermission] ([RepId] ,[AppTypeId] ,[AppTypeActId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// IAPPTYPEPERMISSION2 covers the resource id under the same leading columns, so
				// filters on RepId and AppTypeId plus either the action or the resource each have
				// an index to use.
				cmdBuffer = " CREATE NONCLUSTERED INDEX [IAPPTYPEPERMISSION2] ON gam.[AppTypePermission] ([RepId] ,[AppTypeId] ,[AppTypeResId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// This is the same unguarded drop-then-recreate retry; if it fails, the exception
				// leaves the method.
				cmdBuffer = " DROP INDEX [IAPPTYPEPERMISSION2] ON gam.[AppTypePermission] ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer = " CREATE NONCLUSTERED INDEX [IAPPTYPEPERMISSION2] ON gam.[AppTypePermission] ([RepId] ,[AppTypeId] ,[AppTypeResId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Create SecurityPolicy
		/// </summary>
		public void CreateSecurityPolicy( )
		{
			string cmdBuffer ;
			cmdBuffer = "";
			try
			{
				// The table has 21 columns keyed by RepId and SecPolId, and most of the policy
				// settings are NOT NULL, so every row must supply each of them. The smallint
				// settings are capped at 32767; the timeout, expiry and change-frequency settings
				// use int. Name and description are the only nullable text columns besides the
				// audit users.
				cmdBuffer = " CREATE TABLE gam.[SecurityPolicy] ([RepId] int NOT NULL , [SecPolId] int NOT NULL , [SecPolPerChgPwd] smallint NOT NULL , [SecPolSesTimeOut] int NOT NULL , [SecPolMinLenPwd] smallint NOT NULL , [SecPolAmoCharNumericPwd] smallint NOT NULL , [SecPolAmoHisPwd] smallint NOT NULL , [SecPolName] nchar(254) NULL , [SecPolGUID] nchar(40) NOT NULL , [SecPolCreDate] datetime NULL , [SecPolCreUser] nvarchar(250) NULL , [SecPolUpdDate] datetime NULL , [SecPolUpdUser] nvarchar(250) NULL , [SecPolDsc] nchar(254) NULL , [SecPolOauthTokenExpire] int NOT NULL , [SecPolAmoCharUpperCasePwd] smallint NOT NULL , [SecPolAmoCharSpecialPwd] smallint NOT NULL , [SecPolOauthGrantExpire] int NOT NULL , [SecPolActSesPerUser] smallint NOT NULL , [SecPolOauthTokenMaxRenew] smallint NOT NULL , [SecPolFrecMinChangePwd] int NOT NULL , PRIMARY KEY([RepId], [SecPolId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					// Dropping an existing SecurityPolicy table removes every stored policy, and
					// the table re-created below has no rows.
					cmdBuffer = " DROP TABLE gam.[SecurityPolicy] ";
					RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer = " DROP VIEW gam.[SecurityPolicy] ";
						RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[SecurityPolicy] ";
							RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// This retry must match the first create column for column, or the table's shape
				// would depend on which path ran.
				cmdBuffer = " CREATE TABLE gam.[SecurityPolicy] ([RepId] int NOT NULL , [SecPolId] int NOT NULL , [SecPolPerChgPwd] smallint NOT NULL , [SecPolSesTimeOut] int NOT NULL , [SecPolMinLenPwd] smallint NOT NULL , [SecPolAmoCharNumericPwd] smallint NOT NULL , [SecPolAmoHisPwd] smallint NOT NULL , [SecPolName] nchar(254) NULL , [SecPolGUID] nchar(40) NOT NULL , [SecPolCreDate] datetime NULL , [SecPolCreUser] nvarchar(250) NULL , [SecPolUpdDate] datetime NULL , [SecPolUpdUser] nvarchar(250) NULL , [SecPolDsc] nchar(254) NULL , [SecPolOauthTokenExpire] int NOT NULL , [SecPolAmoCharUpperCasePwd] smallint NOT NULL , [SecPolAmoCharSpecialPwd] smallint NOT NULL , [SecPolOauthGrantExpire] int NOT NULL , [SecPolActSesPerUser] smallint NOT NULL , [SecPolOauthTokenMaxRenew] smallint NOT NULL , [SecPolFrecMinChangePwd] int NOT NULL , PRIMARY KEY([RepId], [SecPolId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Create RepositoryNum
		/// </summary>
		public void CreateRepositoryNum( )
		{
			string cmdBuffer ;
			cmdBuffer = "";
			try
			{
				// Rows are keyed by RepId and a 30-character nchar RepNumId, padded with spaces.
				// RepNumLast is decimal(12) with no scale, so it holds whole numbers up to
				// 999,999,999,999, and both it and RepNumDate are required on every row.
				cmdBuffer = " CREATE TABLE gam.[RepositoryNum] ([RepId] int NOT NULL , [RepNumId] nchar(30) NOT NULL , [RepNumLast] decimal( 12) NOT NULL , [RepNumDate] datetime NOT NULL , PRIMARY KEY([RepId], [RepNumId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					// If this drop succeeds, any stored RepNumLast values are discarded along with
					// the table.
					cmdBuffer = " DROP TABLE gam.[RepositoryNum] ";
					RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer = " DROP VIEW gam.[RepositoryNum] ";
						RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[RepositoryNum] ";
							RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// This is the last unguarded create in the class; an exception here leaves the
				// method with the RepositoryNum name possibly still unresolved.
				cmdBuffer = " CREATE TABLE gam.[RepositoryNum] ([RepId] int NOT NULL , [RepNumId] nchar(30) NOT NULL , [RepNumLast] decimal( 12) NOT NULL , [RepNumDate] datetime NOT NULL , PRIMARY KEY([RepId], [RepNumId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand( dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
	}
}
