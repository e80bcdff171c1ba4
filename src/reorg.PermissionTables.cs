/*
 * Builds the SQL Server tables in the gam schema for application permissions, their properties and
 * localized texts, permission token types with their elements and localized texts, and
 * role-to-permission grants, plus their secondary indexes. Each method runs CREATE TABLE through
 * the shared RGZ command and the dsDefault datastore. If that throws, the method tries to remove
 * whatever object already has the name, first as a table, then as a view, then as a function, and
 * then reruns the same CREATE. Index steps follow the same idea: a failed CREATE INDEX leads to
 * DROP INDEX and a second CREATE. The methods don't call one another and declare no foreign keys,
 * so none of them needs another to have run first.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Data.ADO;
namespace Jalnora.Security.API
{
	public partial class reorg : GeneXus.Reorg.GXReorganization
	{
		/// <summary>
		/// Creates AppPermissionProp, keyed on RepId, AppId, AppPrmGUID, AppPrmPropId and
		/// AppPrmPropToken, so one permission can hold many property rows that differ by property
		/// id or by token. If the first CREATE fails and the DROP TABLE fallback succeeds, the
		/// table comes back empty and any earlier rows are gone.
		/// </summary>
		public void CreateAppPermissionProp( )
		{
			// Holds the statement text for the step now running. It is reassigned before every
			// GxCommand is built, so the empty starting value is never executed.
			String cmdBuffer="";
			try
			{
				// A failure here, for example because an object with this name already exists,
				// sends control to the catch below instead of ending the method.
				cmdBuffer=" CREATE TABLE gam.[AppPermissionProp] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [AppPrmPropId] nchar(60) NOT NULL , [AppPrmPropToken] nchar(40) NOT NULL , [AppPrmPropValue] nvarchar(2048) NOT NULL , [AppPrmPropCreDate] datetime NULL , [AppPrmPropCreUser] nvarchar(250) NULL , [AppPrmPropUpdDate] datetime NULL , [AppPrmPropUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppPrmGUID], [AppPrmPropId], [AppPrmPropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
// Every command in this file carries GX_MASKLOOPLOCK. The CREATE statements and the TABLE and VIEW
// drops pair it with GX_NOMASK, while the FUNCTION and INDEX drops use GX_MASKOBJEXIST instead.
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				// Drop is called on each command right after ExecuteStmt, before RGZ is pointed at
				// a newly built GxCommand for the next step.
				RGZ.Drop();
			}
			catch
			{
				// The three nested attempts run in the order table, view, function, and each later
				// one runs only if the earlier one threw. So at most one drop succeeds, and a
				// successful DROP TABLE skips the view and function attempts.
				try
				{
					cmdBuffer=" DROP TABLE gam.[AppPermissionProp] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				}
										catch
				{
					try {
						// Reached only when DROP TABLE threw, for example when the name belongs to
						// a view rather than a table.
						cmdBuffer=" DROP VIEW gam.[AppPermissionProp] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
					}
										catch
					{
						try
						{
							// This last fallback swallows its own failure in the empty catch. So
							// even when no table, view or function could be dropped, control still
							// reaches the second CREATE below.
							cmdBuffer = " DROP FUNCTION gam.[AppPermissionProp] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// This repeat of the original CREATE is not guarded. If it fails again, for
				// example because the name is still taken, the exception leaves the method to its
				// caller.
				cmdBuffer=" CREATE TABLE gam.[AppPermissionProp] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [AppPrmPropId] nchar(60) NOT NULL , [AppPrmPropToken] nchar(40) NOT NULL , [AppPrmPropValue] nvarchar(2048) NOT NULL , [AppPrmPropCreDate] datetime NULL , [AppPrmPropCreUser] nvarchar(250) NULL , [AppPrmPropUpdDate] datetime NULL , [AppPrmPropUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppPrmGUID], [AppPrmPropId], [AppPrmPropToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates AppPrmTokenTypeEle, whose rows are keyed by token type GUID and element name
		/// within a RepId and AppId, and then adds an index that includes the element order.
		/// </summary>
		public void CreateAppPrmTokenTypeEle( )
		{
			String cmdBuffer="";
			try
			{
				// The nchar(254) text columns are fixed-width, so SQL Server pads shorter values
				// with trailing spaces when it stores them. AppPrmTokenEleOrder is a required int.
				cmdBuffer=" CREATE TABLE gam.[AppPrmTokenTypeEle] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmTokenTypeGUID] nchar(40) NOT NULL , [AppPrmTokenEleName] nchar(60) NOT NULL , [AppPrmTokenEleDsc] nchar(254) NOT NULL , [AppPrmTokenEleWSHost] nchar(254) NOT NULL , [AppPrmTokenELWSName] nchar(254) NOT NULL , [AppPrmTokenEleOrder] int NOT NULL , PRIMARY KEY([RepId], [AppId], [AppPrmTokenTypeGUID], [AppPrmTokenEleName]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[AppPrmTokenTypeEle] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				}
										catch
				{
					try {
						cmdBuffer=" DROP VIEW gam.[AppPrmTokenTypeEle] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
					}
										catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[AppPrmTokenTypeEle] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				cmdBuffer=" CREATE TABLE gam.[AppPrmTokenTypeEle] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmTokenTypeGUID] nchar(40) NOT NULL , [AppPrmTokenEleName] nchar(60) NOT NULL , [AppPrmTokenEleDsc] nchar(254) NOT NULL , [AppPrmTokenEleWSHost] nchar(254) NOT NULL , [AppPrmTokenELWSName] nchar(254) NOT NULL , [AppPrmTokenEleOrder] int NOT NULL , PRIMARY KEY([RepId], [AppId], [AppPrmTokenTypeGUID], [AppPrmTokenEleName]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// The index step runs only when the table step did not throw, because an exception
			// from the unguarded second CREATE TABLE ends the method before this point.
			try
			{
				// This index is not declared UNIQUE, so elements of one token type may share an
				// order value. For example, two rows with the same RepId, AppId and GUID can both
				// have AppPrmTokenEleOrder 1.
				cmdBuffer=" CREATE NONCLUSTERED INDEX [UAPPPRMTOKENTYPEELE] ON gam.[AppPrmTokenTypeEle] ([RepId] ,[AppId] ,[AppPrmTokenTypeGUID] ,[AppPrmTokenEleOrder] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// The drop and re-create in this catch are not wrapped in their own try. If DROP
				// INDEX fails, or the second CREATE INDEX fails, the exception reaches the caller.
				// Unlike the table fallback, there is no view or function step here.
				cmdBuffer=" DROP INDEX [UAPPPRMTOKENTYPEELE] ON gam.[AppPrmTokenTypeEle] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				// Uses the same column list as the first attempt, so the index ends up with one
				// definition whichever path ran.
				cmdBuffer=" CREATE NONCLUSTERED INDEX [UAPPPRMTOKENTYPEELE] ON gam.[AppPrmTokenTypeEle] ([RepId] ,[AppId] ,[AppPrmTokenTypeGUID] ,[AppPrmTokenEleOrder] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates RoleAppPrm, which ties a role to an application permission. RoleAppPrmToken is
		/// part of the key, so one role can hold the same permission GUID several times under
		/// different tokens.
		/// </summary>
		public void CreateRoleAppPrm( )
		{
			String cmdBuffer="";
			try
			{
				// RoleAppPrmType is a single nchar character and RoleAppPrmInh is a BIT, both NOT
				// NULL, so every grant row must supply them. The permission's AppPrmName is also
				// stored here as a required column.
				cmdBuffer=" CREATE TABLE gam.[RoleAppPrm] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [RoleAppPrmToken] nchar(254) NOT NULL , [RoleAppPrmType] nchar(1) NOT NULL , [RoleAppPrmInh] BIT NOT NULL , [RoleAppPrmCreDate] datetime NULL , [RoleAppPrmCreUser] nvarchar(250) NULL , [RoleAppPrmUpdDate] datetime NULL , [RoleAppPrmUpdUser] nvarchar(250) NULL , [AppPrmName] nchar(254) NOT NULL , PRIMARY KEY([RepId], [RoleId], [AppId], [AppPrmGUID], [RoleAppPrmToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[RoleAppPrm] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				}
										catch
				{
					try {
						cmdBuffer=" DROP VIEW gam.[RoleAppPrm] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
					}
										catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[RoleAppPrm] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				cmdBuffer=" CREATE TABLE gam.[RoleAppPrm] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [RoleAppPrmToken] nchar(254) NOT NULL , [RoleAppPrmType] nchar(1) NOT NULL , [RoleAppPrmInh] BIT NOT NULL , [RoleAppPrmCreDate] datetime NULL , [RoleAppPrmCreUser] nvarchar(250) NULL , [RoleAppPrmUpdDate] datetime NULL , [RoleAppPrmUpdUser] nvarchar(250) NULL , [AppPrmName] nchar(254) NOT NULL , PRIMARY KEY([RepId], [RoleId], [AppId], [AppPrmGUID], [RoleAppPrmToken]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// IROLEAPPPRM3 leaves RoleId out, so it serves finding every role row for one
				// permission. The primary key puts RoleId before AppId, so it can't serve that
				// lookup directly.
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IROLEAPPPRM3] ON gam.[RoleAppPrm] ([RepId] ,[AppId] ,[AppPrmGUID] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// As with the other index fallbacks, a failure of this drop or of the re-create
				// below propagates out of the method.
				cmdBuffer=" DROP INDEX [IROLEAPPPRM3] ON gam.[RoleAppPrm] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IROLEAPPPRM3] ON gam.[RoleAppPrm] ([RepId] ,[AppId] ,[AppPrmGUID] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates AppPermissionLng, with one row per permission and language. AppPrmLngId is
		/// nchar(3), so a shorter code is padded, for example "en" is stored as "en ". No index
		/// step follows, so only the primary key is built.
		/// </summary>
		public void CreateAppPermissionLng( )
		{
			String cmdBuffer="";
			try
			{
				// Both the localized name and the localized description are NOT NULL here, so
				// every language row needs both texts.
				cmdBuffer=" CREATE TABLE gam.[AppPermissionLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [AppPrmLngId] nchar(3) NOT NULL , [AppPrmDscLng] nchar(254) NOT NULL , [AppPrmNameLng] nchar(254) NOT NULL , PRIMARY KEY([RepId], [AppId], [AppPrmGUID], [AppPrmLngId]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[AppPermissionLng] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				}
										catch
				{
					try {
						cmdBuffer=" DROP VIEW gam.[AppPermissionLng] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
					}
										catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[AppPermissionLng] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				cmdBuffer=" CREATE TABLE gam.[AppPermissionLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [AppPrmLngId] nchar(3) NOT NULL , [AppPrmDscLng] nchar(254) NOT NULL , [AppPrmNameLng] nchar(254) NOT NULL , PRIMARY KEY([RepId], [AppId], [AppPrmGUID], [AppPrmLngId]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates AppPermission, keyed by RepId, AppId and AppPrmGUID, then builds three indexes
		/// in sequence. Each index block has its own try, but an exception that escapes one block
		/// stops the blocks after it.
		/// </summary>
		public void CreateAppPermission( )
		{
			String cmdBuffer="";
			try
			{
				// Of the fifteen columns, only the three key columns, AppPrmName, AppPrmDefType
				// and AppPrmIsGXAuto are NOT NULL. The token type GUID, the environment id, the
				// program name, its parameters and the audit columns may be null.
				cmdBuffer=" CREATE TABLE gam.[AppPermission] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [AppPrmName] nchar(254) NOT NULL , [AppPrmDsc] nchar(254) NULL , [AppPrmPgmName] nchar(254) NULL , [AppPrmDefType] nchar(1) NOT NULL , [AppPrmTokenTypeGUID] nchar(40) NULL , [AppPrmCreDate] datetime NULL , [AppPrmCreUser] nvarchar(250) NULL , [AppPrmUpdDate] datetime NULL , [AppPrmUpdUser] nvarchar(250) NULL , [AppPrmCurEnvId] decimal( 12) NULL , [AppPrmPgmPar] nchar(254) NULL , [AppPrmIsGXAuto] BIT NOT NULL , PRIMARY KEY([RepId], [AppId], [AppPrmGUID]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[AppPermission] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				}
										catch
				{
					try {
						cmdBuffer=" DROP VIEW gam.[AppPermission] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
					}
										catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[AppPermission] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				cmdBuffer=" CREATE TABLE gam.[AppPermission] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [AppPrmName] nchar(254) NOT NULL , [AppPrmDsc] nchar(254) NULL , [AppPrmPgmName] nchar(254) NULL , [AppPrmDefType] nchar(1) NOT NULL , [AppPrmTokenTypeGUID] nchar(40) NULL , [AppPrmCreDate] datetime NULL , [AppPrmCreUser] nvarchar(250) NULL , [AppPrmUpdDate] datetime NULL , [AppPrmUpdUser] nvarchar(250) NULL , [AppPrmCurEnvId] decimal( 12) NULL , [AppPrmPgmPar] nchar(254) NULL , [AppPrmIsGXAuto] BIT NOT NULL , PRIMARY KEY([RepId], [AppId], [AppPrmGUID]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// This is the only UNIQUE index in the file. Within one RepId and AppId, no two
				// permissions may share AppPrmName. For example, inserting a second row with RepId
				// 1, AppId 5 and an existing name fails.
				cmdBuffer=" CREATE UNIQUE NONCLUSTERED INDEX [UAPPPERMISSIONNAME] ON gam.[AppPermission] ([RepId] ,[AppId] ,[AppPrmName] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// Drops the index by name before rebuilding it, so the rebuilt index always
				// carries the UNIQUE definition given here.
				cmdBuffer=" DROP INDEX [UAPPPERMISSIONNAME] ON gam.[AppPermission] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE UNIQUE NONCLUSTERED INDEX [UAPPPERMISSIONNAME] ON gam.[AppPermission] ([RepId] ,[AppId] ,[AppPrmName] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// AppPrmTokenTypeGUID is nullable, so every permission without a token type is
				// indexed under NULL in this index.
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IAPPPERMISSION1] ON gam.[AppPermission] ([RepId] ,[AppId] ,[AppPrmTokenTypeGUID] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				cmdBuffer=" DROP INDEX [IAPPPERMISSION1] ON gam.[AppPermission] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IAPPPERMISSION1] ON gam.[AppPermission] ([RepId] ,[AppId] ,[AppPrmTokenTypeGUID] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// AppPrmCurEnvId is also nullable, so permissions with no current environment share
			// the NULL entry here.
			try
			{
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IAPPPERMISSION2] ON gam.[AppPermission] ([RepId] ,[AppId] ,[AppPrmCurEnvId] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// As in the earlier index blocks, a failure of this drop or of the re-create below
				// propagates out of the method.
				cmdBuffer=" DROP INDEX [IAPPPERMISSION2] ON gam.[AppPermission] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IAPPPERMISSION2] ON gam.[AppPermission] ([RepId] ,[AppId] ,[AppPrmCurEnvId] ) ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates AppPrmTokenTypeLng, with one row per token type and three-character language id.
		/// Only the localized name is required; the localized description is nullable.
		/// </summary>
		public void CreateAppPrmTokenTypeLng( )
		{
			String cmdBuffer="";
			try
			{
				// Unlike AppPermissionLng, this table lets the description column be null.
				cmdBuffer=" CREATE TABLE gam.[AppPrmTokenTypeLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmTokenTypeGUID] nchar(40) NOT NULL , [AppPrmTokenTypeLngId] nchar(3) NOT NULL , [AppPrmTokenTypeNameLng] nchar(254) NOT NULL , [AppPrmTokenTypeDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AppId], [AppPrmTokenTypeGUID], [AppPrmTokenTypeLngId]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[AppPrmTokenTypeLng] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				}
										catch
				{
					try {
						cmdBuffer=" DROP VIEW gam.[AppPrmTokenTypeLng] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
					}
										catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[AppPrmTokenTypeLng] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				cmdBuffer=" CREATE TABLE gam.[AppPrmTokenTypeLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmTokenTypeGUID] nchar(40) NOT NULL , [AppPrmTokenTypeLngId] nchar(3) NOT NULL , [AppPrmTokenTypeNameLng] nchar(254) NOT NULL , [AppPrmTokenTypeDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AppId], [AppPrmTokenTypeGUID], [AppPrmTokenTypeLngId]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Creates AppPrmTokenType, keyed by RepId, AppId and its GUID. The same GUID column
		/// appears in AppPrmTokenTypeEle, AppPrmTokenTypeLng and AppPermission, but no constraint
		/// here links them, so rows in those tables can exist without a matching token type.
		/// </summary>
		public void CreateAppPrmTokenType( )
		{
			String cmdBuffer="";
			try
			{
				// Only the key and AppPrmTokenTypeName are required; the description and the
				// creation and update audit columns may be null.
				cmdBuffer=" CREATE TABLE gam.[AppPrmTokenType] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmTokenTypeGUID] nchar(40) NOT NULL , [AppPrmTokenTypeName] nchar(254) NOT NULL , [AppPrmTokenTypeDsc] nchar(254) NULL , [AppPrmTokenTypeCreDate] datetime NULL , [AppPrmTokenTypeCreUser] nvarchar(250) NULL , [AppPrmTokenTypeUpdDate] datetime NULL , [AppPrmTokenTypeUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppPrmTokenTypeGUID]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[AppPrmTokenType] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				}
										catch
				{
					try {
						cmdBuffer=" DROP VIEW gam.[AppPrmTokenType] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
					}
										catch
					{
						try
						{
							cmdBuffer = " DROP FUNCTION gam.[AppPrmTokenType] ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_MASKOBJEXIST | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// As in the other methods, this second CREATE is the last step and its failure
				// propagates. AppPrmTokenType gets no secondary index, so only its primary key is
				// built.
				cmdBuffer=" CREATE TABLE gam.[AppPrmTokenType] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmTokenTypeGUID] nchar(40) NOT NULL , [AppPrmTokenTypeName] nchar(254) NOT NULL , [AppPrmTokenTypeDsc] nchar(254) NULL , [AppPrmTokenTypeCreDate] datetime NULL , [AppPrmTokenTypeCreUser] nvarchar(250) NULL , [AppPrmTokenTypeUpdDate] datetime NULL , [AppPrmTokenTypeUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppPrmTokenTypeGUID]))  ";
				RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
RGZ.ErrorMask=GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

	}
}
