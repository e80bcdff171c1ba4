/*
 * Builds part of a security schema on SQL Server. Each public method creates one table in the gam
 * schema, and for Repository, RoleMemRole and Role also its secondary indexes, by running DDL
 * through a GxCommand held in RGZ against dsDefault. Every method follows the same recovery order:
 * try the CREATE, and if it throws, clear whatever holds that name (a table, then a view, then a
 * function, or the index) and issue the CREATE again without a guard, so a second failure reaches
 * the caller. Index steps run only after their table statement has succeeded in the same call, so
 * they always meet a freshly created, empty table. PreviousCheck gates the run on the DBMS version
 * and on the absence of a UserProp table.
 */
using System;

namespace Jalnora.Security.API
{
	/// <summary>
	/// reorg
	/// </summary>
	public partial class reorg : GeneXus.Reorg.GXReorganization
	{
		/// <summary>
		/// Creates gam.[Repository], keyed by RepId, then four indexes. It either ends with a table
		/// and indexes matching the statements below, whatever held the name before, or throws.
		/// </summary>
		public void CreateRepository( )
		{
			// Holds the text of the current step. Each step overwrites it before building its
			// command, so the empty initial value is never executed.
			string SQLExpression = "";
			// The first attempt runs inside this try so that any failure, whatever its cause,
			// leads into the drop sequence rather than out of the method.
			try
			{
				// Most flags are BIT NOT NULL and most counters int or smallint NOT NULL, so any
				// insert must supply them. RepDefRoleId and RepAnoUserSDRoleId are decimal(12)
				// NULL, the same type as Role.RoleId in CreateRole, and RepDefSecPolId is int NULL
				// like Role.RoleSecPolId. RepId is the sole primary key column.
				SQLExpression = " CREATE TABLE gam.[Repository] ([RepId] int NOT NULL , [RepVer] nchar(60) NOT NULL , [RepUpg] nchar(60) NOT NULL , [RepDefAutTypeName] nchar(60) NULL , [RepUserActType] nchar(1) NOT NULL , [RepUserActTimeOut] int NOT NULL , [RepDefSecPolId] int NULL , [RepGenAud] nchar(20) NOT NULL , [RepUserRemMeTimeOut] smallint NOT NULL , [RepGenSesSta] nchar(20) NOT NULL , [RepUserChrMinLog] smallint NOT NULL , [RepGUID] nchar(40) NOT NULL , [RepCanRegUser] BIT NOT NULL , [RepUserRemMeType] nchar(6) NOT NULL , [RepGiveAnoSes] BIT NOT NULL , [RepAnoUserGUID] nchar(40) NULL , [RepDefRoleId] decimal( 12) NULL , [RepCreDate] datetime NOT NULL , [RepCreUser] nvarchar(250) NOT NULL , [RepUpdDate] datetime NOT NULL , [RepUpdUser] nvarchar(250) NOT NULL , [RepNameSpace] nchar(60) NOT NULL , [RepUserRecPwdKeyTimeOut] int NOT NULL , [RepUserReqPwd] BIT NOT NULL , [RepUserReqEmail] BIT NOT NULL , [RepUserReqFirstName] BIT NOT NULL , [RepUserReqLastName] BIT NOT NULL , [RepUserReqBir] BIT NOT NULL , [RepUserReqGen] BIT NOT NULL , [RepUserReqPhone] BIT NOT NULL , [RepUserReqAddress] BIT NOT NULL , [RepUserReqCity] BIT NOT NULL , [RepUserReqState] BIT NOT NULL , [RepUserReqCountry] BIT NOT NULL , [RepUserReqPostCode] BIT NOT NULL , [RepUserReqLng] BIT NOT NULL , [RepUserReqTimeZone] BIT NOT NULL , [RepUserReqPhoto] BIT NOT NULL , [RepUserAttLogLockUser] smallint NOT NULL , [RepUserAttLogLockSession] smallint NOT NULL , [RepDsc] nchar(254) NULL , [RepUserEmailSecAdm] nchar(254) NULL , [RepUserTimeToUnblock] int NOT NULL , [RepName] nchar(60) NOT NULL , [RepUserEmailUnique] BIT NOT NULL , [RepAllowOauthAccess] BIT NOT NULL , [RepUserIdentification] nchar(6) NOT NULL , [RepKeepSesOnlyOriIP] BIT NOT NULL , [RepUserSessionCacheTimeout] int NOT NULL , [RepAnoUserSDRoleId] decimal( 12) NULL , PRIMARY KEY([RepId]))  ";
				// A new command is built for every statement and assigned to RGZ, replacing the
				// previous one; it is bound to the default data store's connection.
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				// The mask is set before execution so it governs how ExecuteStmt treats this
				// statement's failures. The create and table/view drop steps use the NOTFOUND
				// mask, while function and index drops use the LOOPLOCK mask.
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				// If this throws, control jumps to the catch and the Drop below is skipped for
				// this command.
				RGZ.ExecuteStmt();
				// Drop runs once the statement has executed, before RGZ is reused for the next
				// statement.
				RGZ.Drop();
			}
			catch (Exception e)
			{
				// Reached on any exception from the first CREATE. The three drops are tried in
				// turn, each only if the one before it threw, so at most one of them succeeds.
				try
				{
					// Removing an existing table here discards any rows it held, because the table
					// is rebuilt empty below.
					SQLExpression = " DROP TABLE gam.[Repository] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch (Exception e1)
				{
					try
					{
						// Tried only when DROP TABLE failed, covering a view that holds the same
						// name.
						SQLExpression = " DROP VIEW gam.[Repository] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch (Exception e2)
					{
						try
						{
							// Last of the three drops. Its failure is swallowed by the empty
							// catch, so the code proceeds to the second CREATE whatever happened.
							SQLExpression = " DROP FUNCTION gam.[Repository] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch (Exception e3)
						{
						}
					}
				}
				
				
				// Second attempt, outside any try. If the name is still taken or the statement
				// fails for another reason, the exception leaves CreateRepository and none of the
				// index steps below run.
				SQLExpression = " CREATE TABLE gam.[Repository] ([RepId] int NOT NULL , [RepVer] nchar(60) NOT NULL , [RepUpg] nchar(60) NOT NULL , [RepDefAutTypeName] nchar(60) NULL , [RepUserActType] nchar(1) NOT NULL , [RepUserActTimeOut] int NOT NULL , [RepDefSecPolId] int NULL , [RepGenAud] nchar(20) NOT NULL , [RepUserRemMeTimeOut] smallint NOT NULL , [RepGenSesSta] nchar(20) NOT NULL , [RepUserChrMinLog] smallint NOT NULL , [RepGUID] nchar(40) NOT NULL , [RepCanRegUser] BIT NOT NULL , [RepUserRemMeType] nchar(6) NOT NULL , [RepGiveAnoSes] BIT NOT NULL , [RepAnoUserGUID] nchar(40) NULL , [RepDefRoleId] decimal( 12) NULL , [RepCreDate] datetime NOT NULL , [RepCreUser] nvarchar(250) NOT NULL , [RepUpdDate] datetime NOT NULL , [RepUpdUser] nvarchar(250) NOT NULL , [RepNameSpace] nchar(60) NOT NULL , [RepUserRecPwdKeyTimeOut] int NOT NULL , [RepUserReqPwd] BIT NOT NULL , [RepUserReqEmail] BIT NOT NULL , [RepUserReqFirstName] BIT NOT NULL , [RepUserReqLastName] BIT NOT NULL , [RepUserReqBir] BIT NOT NULL , [RepUserReqGen] BIT NOT NULL , [RepUserReqPhone] BIT NOT NULL , [RepUserReqAddress] BIT NOT NULL , [RepUserReqCity] BIT NOT NULL , [RepUserReqState] BIT NOT NULL , [RepUserReqCountry] BIT NOT NULL , [RepUserReqPostCode] BIT NOT NULL , [RepUserReqLng] BIT NOT NULL , [RepUserReqTimeZone] BIT NOT NULL , [RepUserReqPhoto] BIT NOT NULL , [RepUserAttLogLockUser] smallint NOT NULL , [RepUserAttLogLockSession] smallint NOT NULL , [RepDsc] nchar(254) NULL , [RepUserEmailSecAdm] nchar(254) NULL , [RepUserTimeToUnblock] int NOT NULL , [RepName] nchar(60) NOT NULL , [RepUserEmailUnique] BIT NOT NULL , [RepAllowOauthAccess] BIT NOT NULL , [RepUserIdentification] nchar(6) NOT NULL , [RepKeepSesOnlyOriIP] BIT NOT NULL , [RepUserSessionCacheTimeout] int NOT NULL , [RepAnoUserSDRoleId] decimal( 12) NULL , PRIMARY KEY([RepId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// Each index gets the same create-or-rebuild pattern: try CREATE, and on any exception
			// DROP the index and CREATE it again. Neither retry statement is guarded, so a failing
			// drop or second create propagates to the caller and stops the remaining index steps.
			try
			{
				// Unique on RepGUID alone across the whole table, so two repository rows can never
				// share a GUID. The table was just created, so no existing rows can clash with it.
				SQLExpression = " CREATE UNIQUE NONCLUSTERED INDEX [UREPGIUD] ON gam.[Repository] ([RepGUID] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				// Drops the index by name before the retry. Whether a failure here is raised
				// depends on the LOOPLOCK mask set below, and nothing in this method catches it.
				SQLExpression = " DROP INDEX [UREPGIUD] ON gam.[Repository] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				// Second create, unguarded; its exception stops CreateRepository before the
				// remaining index steps.
				SQLExpression = " CREATE UNIQUE NONCLUSTERED INDEX [UREPGIUD] ON gam.[Repository] ([RepGUID] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Pairs RepId with RepDefRoleId. The index is non-unique, so many rows may share a
				// default role or leave it NULL.
				SQLExpression = " CREATE NONCLUSTERED INDEX [IREPOSITORYROLE] ON gam.[Repository] ([RepId] ,[RepDefRoleId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				SQLExpression = " DROP INDEX [IREPOSITORYROLE] ON gam.[Repository] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				SQLExpression = " CREATE NONCLUSTERED INDEX [IREPOSITORYROLE] ON gam.[Repository] ([RepId] ,[RepDefRoleId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Same pattern for RepDefAutTypeName, a nullable nchar(60) column.
				SQLExpression = " CREATE NONCLUSTERED INDEX [IREPOSITORYATYPE] ON gam.[Repository] ([RepId] ,[RepDefAutTypeName] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				SQLExpression = " DROP INDEX [IREPOSITORYATYPE] ON gam.[Repository] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				SQLExpression = " CREATE NONCLUSTERED INDEX [IREPOSITORYATYPE] ON gam.[Repository] ([RepId] ,[RepDefAutTypeName] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Same pattern for RepDefSecPolId, a nullable int.
				SQLExpression = " CREATE NONCLUSTERED INDEX [IREPOSITORYSECPOL] ON gam.[Repository] ([RepId] ,[RepDefSecPolId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				SQLExpression = " DROP INDEX [IREPOSITORYSECPOL] ON gam.[Repository] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				SQLExpression = " CREATE NONCLUSTERED INDEX [IREPOSITORYSECPOL] ON gam.[Repository] ([RepId] ,[RepDefSecPolId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Same pattern for RepAnoUserSDRoleId. The index is named IREPOSITORY although it
				// covers this column, and the drop below must use that exact name.
				SQLExpression = " CREATE NONCLUSTERED INDEX [IREPOSITORY] ON gam.[Repository] ([RepId] ,[RepAnoUserSDRoleId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				SQLExpression = " DROP INDEX [IREPOSITORY] ON gam.[Repository] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				SQLExpression = " CREATE NONCLUSTERED INDEX [IREPOSITORY] ON gam.[Repository] ([RepId] ,[RepAnoUserSDRoleId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		
		/// <summary>
		/// Creates gam.[Browser], three columns keyed by a smallint BrwId (range -32768 to 32767).
		/// It uses the same create, drop table/view/function, re-create sequence as
		/// CreateRepository and adds no secondary indexes.
		/// </summary>
		public void CreateBrowser( )
		{
			string SQLExpression = "";
			try
			{
				// Only BrwId is NOT NULL; description and version may both be NULL.
				SQLExpression = " CREATE TABLE gam.[Browser] ([BrwId] smallint NOT NULL , [BrwDsc] nchar(60) NULL , [BrwVer] nchar(60) NULL , PRIMARY KEY([BrwId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				try
				{
					SQLExpression = " DROP TABLE gam.[Browser] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch (Exception e1)
				{
					try
					{
						SQLExpression = " DROP VIEW gam.[Browser] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch (Exception e2)
					{
						try
						{
							SQLExpression = " DROP FUNCTION gam.[Browser] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch (Exception e3)
						{
						}
					}
				}
				
				
				// Unguarded retry; a failure here propagates out of CreateBrowser.
				SQLExpression = " CREATE TABLE gam.[Browser] ([BrwId] smallint NOT NULL , [BrwDsc] nchar(60) NULL , [BrwVer] nchar(60) NULL , PRIMARY KEY([BrwId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		
		/// <summary>
		/// Creates gam.[SysPar], a two-column key/value table, with the same recovery sequence and
		/// no secondary indexes.
		/// </summary>
		public void CreateSysPar( )
		{
			string SQLExpression = "";
			try
			{
				// The key is nchar(30) and the value nchar(254) NOT NULL. Fixed-length nchar pads
				// shorter values with spaces, so a five-character value reads back as 254
				// characters unless trimmed, and the key likewise pads to 30.
				SQLExpression = " CREATE TABLE gam.[SysPar] ([SysParId] nchar(30) NOT NULL , [SysParVal] nchar(254) NOT NULL , PRIMARY KEY([SysParId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				try
				{
					SQLExpression = " DROP TABLE gam.[SysPar] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch (Exception e1)
				{
					try
					{
						SQLExpression = " DROP VIEW gam.[SysPar] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch (Exception e2)
					{
						try
						{
							SQLExpression = " DROP FUNCTION gam.[SysPar] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch (Exception e3)
						{
						}
					}
				}
				
				
				// Unguarded retry; a failure here propagates out of CreateSysPar.
				SQLExpression = " CREATE TABLE gam.[SysPar] ([SysParId] nchar(30) NOT NULL , [SysParVal] nchar(254) NOT NULL , PRIMARY KEY([SysParId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		
		/// <summary>
		/// Creates gam.[RoleMemRole], whose rows pair two decimal(12) values of the RoleId type,
		/// Parent and Child, within a repository. It then adds an index for lookups by Child.
		/// </summary>
		public void CreateRoleMemRole( )
		{
			string SQLExpression = "";
			try
			{
				// The three-column primary key lets a given Parent/Child pair appear once per
				// RepId, while the same pair under another RepId is a separate row. Audit columns
				// are nullable here, unlike Repository's.
				SQLExpression = " CREATE TABLE gam.[RoleMemRole] ([RepId] int NOT NULL , [RoleMemRoleParent] decimal( 12) NOT NULL , [RoleMemRoleChild] decimal( 12) NOT NULL , [RoleMemRoleCreDate] datetime NULL , [RoleMemRoleCreUser] nvarchar(250) NULL , [RoleMemRoleUpdDate] datetime NULL , [RoleMemRoleUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [RoleMemRoleParent], [RoleMemRoleChild]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				try
				{
					SQLExpression = " DROP TABLE gam.[RoleMemRole] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch (Exception e1)
				{
					try
					{
						SQLExpression = " DROP VIEW gam.[RoleMemRole] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch (Exception e2)
					{
						try
						{
							SQLExpression = " DROP FUNCTION gam.[RoleMemRole] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch (Exception e3)
						{
						}
					}
				}
				
				
				// Unguarded retry; a failure skips the index step below.
				SQLExpression = " CREATE TABLE gam.[RoleMemRole] ([RepId] int NOT NULL , [RoleMemRoleParent] decimal( 12) NOT NULL , [RoleMemRoleChild] decimal( 12) NOT NULL , [RoleMemRoleCreDate] datetime NULL , [RoleMemRoleCreUser] nvarchar(250) NULL , [RoleMemRoleUpdDate] datetime NULL , [RoleMemRoleUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [RoleMemRoleParent], [RoleMemRoleChild]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// The primary key leads with RepId then Parent, so a search by RepId and Child
				// alone cannot seek on it; this index serves that access path. It is non-unique,
				// since one Child value can sit under many Parent values.
				SQLExpression = " CREATE NONCLUSTERED INDEX [IROLEMEMROLE2] ON gam.[RoleMemRole] ([RepId] ,[RoleMemRoleChild] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				SQLExpression = " DROP INDEX [IROLEMEMROLE2] ON gam.[RoleMemRole] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				SQLExpression = " CREATE NONCLUSTERED INDEX [IROLEMEMROLE2] ON gam.[RoleMemRole] ([RepId] ,[RoleMemRoleChild] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		
		/// <summary>
		/// Creates gam.[Role], keyed by RepId and RoleId, then three indexes, with the same
		/// recovery sequence as CreateRepository.
		/// </summary>
		public void CreateRole( )
		{
			string SQLExpression = "";
			try
			{
				// RoleId is decimal(12) with no fraction, so ids run up to 999,999,999,999.
				// RoleGUID is the only NOT NULL column besides the key.
				SQLExpression = " CREATE TABLE gam.[Role] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [RoleExtId] nvarchar(100) NULL , [RoleSecPolId] int NULL , [RoleGUID] nchar(40) NOT NULL , [RoleName] nchar(254) NULL , [RoleDsc] nchar(254) NULL , [RoleCreDate] datetime NULL , [RoleCreUser] nvarchar(250) NULL , [RoleUpdDate] datetime NULL , [RoleUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [RoleId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				try
				{
					SQLExpression = " DROP TABLE gam.[Role] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch (Exception e1)
				{
					try
					{
						SQLExpression = " DROP VIEW gam.[Role] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch (Exception e2)
					{
						try
						{
							SQLExpression = " DROP FUNCTION gam.[Role] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch (Exception e3)
						{
						}
					}
				}
				
				
				SQLExpression = " CREATE TABLE gam.[Role] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [RoleExtId] nvarchar(100) NULL , [RoleSecPolId] int NULL , [RoleGUID] nchar(40) NOT NULL , [RoleName] nchar(254) NULL , [RoleDsc] nchar(254) NULL , [RoleCreDate] datetime NULL , [RoleCreUser] nvarchar(250) NULL , [RoleUpdDate] datetime NULL , [RoleUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [RoleId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Uniqueness is per repository: the same RoleGUID may appear under two different
				// RepId values. This differs from the Repository GUID index, which is unique on
				// the GUID alone.
				SQLExpression = " CREATE UNIQUE NONCLUSTERED INDEX [UROLEGUID] ON gam.[Role] ([RepId] ,[RoleGUID] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				SQLExpression = " DROP INDEX [UROLEGUID] ON gam.[Role] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				SQLExpression = " CREATE UNIQUE NONCLUSTERED INDEX [UROLEGUID] ON gam.[Role] ([RepId] ,[RoleGUID] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Created non-unique, so several roles in one repository may share a RoleExtId
				// value or leave it NULL.
				SQLExpression = " CREATE NONCLUSTERED INDEX [UROLEEXTID] ON gam.[Role] ([RepId] ,[RoleExtId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				SQLExpression = " DROP INDEX [UROLEEXTID] ON gam.[Role] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				SQLExpression = " CREATE NONCLUSTERED INDEX [UROLEEXTID] ON gam.[Role] ([RepId] ,[RoleExtId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Serves lookups of roles by RepId and security policy; non-unique.
				SQLExpression = " CREATE NONCLUSTERED INDEX [IROLESECPOL] ON gam.[Role] ([RepId] ,[RoleSecPolId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch (Exception e)
			{
				SQLExpression = " DROP INDEX [IROLESECPOL] ON gam.[Role] ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();

				SQLExpression = " CREATE NONCLUSTERED INDEX [IROLESECPOL] ON gam.[Role] ([RepId] ,[RoleSecPolId] ) ";
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db,  SQLExpression, this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_ROLLBACKSAVEPOINT | GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		
		/// <summary>
		/// Has an empty body, so calling it has no effect.
		/// </summary>
		private void TablesCount()
		{
		}
		
		/// <summary>
		/// Returns false, after recording an error through SetCheckError, when the database fails a
		/// check, and true otherwise. Callers learn the reason only through that recorded error.
		/// </summary>
		private bool PreviousCheck()
		{
			// In resume mode the version check is skipped entirely, so only the table check below
			// can fail.
			if (!IsResumeMode())
			{
				// The reported DBMS version for the GAM data store must be at least 9. For
				// example, a value of 8 fails, while 9 or 10 pass.
				if (GeneXus.Utils.GXUtil.DbmsVersion(this.context,  "GAM") < 9)
				{
					// The message takes "2005" as its single argument, and the method returns
					// before any other check.
					SetCheckError(GeneXus.Resources.GXResourceManager.GetMessage("GXM_bad_DBMS_version", new   object[] {"2005"}));
					return false;
				}
			}
			
			// When MustRunCheck returns false, the method succeeds without looking at existing
			// tables, although the version check above has already run.
			if (!MustRunCheck( ))
			{
				return true;
			}
			
			// Sets the schema field before tableexist receives it as its second argument.
			sSchemaVar = "gam";
			// An existing UserProp table in the gam schema makes the check fail. For example, a
			// database where gam.UserProp exists returns false with "UserProp" in the message.
			if (tableexist("UserProp",sSchemaVar))
			{
				SetCheckError(GeneXus.Resources.GXResourceManager.GetMessage("GXM_table_exist", new   object[] {"UserProp"}));
				return false;
			}
			
			
			
			// Reached only when the version check passed or was skipped and no UserProp table was
			// found.
			return true;
		}
	}
}
