/*
 * Builds five tables in the gam schema of a SQL Server database, along with their nonclustered
 * indexes, one table per method. Every method first runs CREATE TABLE. If that throws, it clears
 * whatever object already holds the name, trying DROP TABLE, then DROP VIEW, then DROP FUNCTION,
 * and runs the same CREATE again. Each index follows a smaller pattern: create it, and on failure
 * drop the index and create it once more. All statements share the RGZ command field and the
 * dsDefault data store of the reorg instance. Inside each method, the table step always runs
 * before its index steps.
 */
using System;
using GeneXus.Data;
namespace Jalnora.Security.API
{
	public partial class reorg: GeneXus.Reorg.GXReorganization
	{
		/// <summary>
		/// Creates UserMemAppRole and two indexes: one on RepId plus the app id, the other on RepId
		/// plus the role id. If the second CREATE TABLE inside the catch throws, nothing here
		/// catches it, so the method exits before either index is attempted.
		/// </summary>
		public void CreateUserMemAppRole()
		{
			// Holds the SQL text of the current step; every step overwrites it before a command is
			// built from it.
			String cmdBuffer = "" ;
			try
			{
				// The four-column primary key lets a user hold a given role in a given app once
				// per repository. Rows (user, 1, 5, 7) and (user, 1, 5, 8) can coexist, but a
				// second (user, 1, 5, 7) is rejected. The statement declares no foreign keys.
				cmdBuffer=" CREATE TABLE gam.[UserMemAppRole] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemAppRoleAppId] decimal( 12) NOT NULL , [UserMemAppRoleRoleId] decimal( 12) NOT NULL , [UserMemAppRoleCreDate] datetime NULL , [UserMemAppRoleCreUser] nvarchar(250) NULL , [UserMemAppRoleUpdDate] datetime NULL , [UserMemAppRoleUpdUser] nvarchar(250) NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId]))  " ;
				// Wraps the text in a new command on the default data store's connection. RGZ is
				// reassigned at every step, and only the latest command is reachable through it.
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				// This mask is used on the statements whose failure must end the try and reach a
				// catch. The steps allowed to fail quietly use GX_MASKSKIP instead;
				// GX_MASKLOOPLOCK is set on every statement.
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				// Each command is dropped right after it runs, before RGZ is pointed at the next
				// one.
				RGZ.Drop();
			}
			catch
			{
				// Reached when the create failed, most plainly because the name is already taken.
				// If a table holds the name, it is dropped with all its rows, and the retry below
				// leaves an empty table in its place.
				try
				{
					cmdBuffer=" DROP TABLE gam.[UserMemAppRole] " ;
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						// Tried only when DROP TABLE also failed, in case the name belongs to a
						// view.
						cmdBuffer=" DROP VIEW gam.[UserMemAppRole] " ;
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							// Last candidate for the name. This step uses GX_MASKSKIP and an empty
							// catch, so whatever happens here, control goes on to the retry below.
							cmdBuffer=" DROP FUNCTION gam.[UserMemAppRole] " ;
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// Same statement as the first attempt. If it fails again, nothing catches it and
				// the exception leaves the method.
				cmdBuffer=" CREATE TABLE gam.[UserMemAppRole] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemAppRoleAppId] decimal( 12) NOT NULL , [UserMemAppRoleRoleId] decimal( 12) NOT NULL , [UserMemAppRoleCreDate] datetime NULL , [UserMemAppRoleCreUser] nvarchar(250) NULL , [UserMemAppRoleUpdDate] datetime NULL , [UserMemAppRoleUpdUser] nvarchar(250) NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// The index step runs whether the table was created on the first try or after the drop
			// chain.
			try
			{
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERMEMAPPROLEAPP] ON gam.[UserMemAppRole] ([RepId] ,[UserMemAppRoleAppId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// Clears an index of the same name that may remain. It sits outside any try and,
				// unlike the creates, uses GX_MASKSKIP.
				cmdBuffer=" DROP INDEX [IUSERMEMAPPROLEAPP] ON gam.[UserMemAppRole] " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				// Second and final attempt at this index. A failure here propagates, and the role
				// index below is not built.
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERMEMAPPROLEAPP] ON gam.[UserMemAppRole] ([RepId] ,[UserMemAppRoleAppId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// Same create, drop and recreate pattern as the app index, here on RepId plus the role
			// id.
			try
			{
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERMEMAPPROLEROLE] ON gam.[UserMemAppRole] ([RepId] ,[UserMemAppRoleRoleId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				cmdBuffer=" DROP INDEX [IUSERMEMAPPROLEROLE] ON gam.[UserMemAppRole] " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERMEMAPPROLEROLE] ON gam.[UserMemAppRole] ([RepId] ,[UserMemAppRoleRoleId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		/// <summary>
		/// Creates UserAttMultiValue with the same create, drop-chain and retry steps as the other
		/// tables, but with no index step.
		/// </summary>
		public void CreateUserAttMultiValue()
		{
			String cmdBuffer = "" ;
			try
			{
				// Keyed by user, attribute and value id, so one attribute of one user can hold
				// many values, each under its own UserAttMVId. For example, (user, 'colors', 'v1')
				// and (user, 'colors', 'v2') can both exist.
				cmdBuffer=" CREATE TABLE gam.[UserAttMultiValue] ([UserGUID] nchar(40) NOT NULL , [UserAttId] nchar(60) NOT NULL , [UserAttMVId] nchar(60) NOT NULL , [UserAttMVVal] nvarchar(2048) NULL , PRIMARY KEY([UserGUID], [UserAttId], [UserAttMVId]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[UserAttMultiValue] " ;
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer=" DROP VIEW gam.[UserAttMultiValue] " ;
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer=" DROP FUNCTION gam.[UserAttMultiValue] " ;
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// Retry after the drop chain; as in every table method, a failure here is not
				// caught.
				cmdBuffer=" CREATE TABLE gam.[UserAttMultiValue] ([UserGUID] nchar(40) NOT NULL , [UserAttId] nchar(60) NOT NULL , [UserAttMVId] nchar(60) NOT NULL , [UserAttMVVal] nvarchar(2048) NULL , PRIMARY KEY([UserGUID], [UserAttId], [UserAttMVId]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		/// <summary>
		/// Creates UserAtt with the same steps as UserAttMultiValue, and likewise builds no index.
		/// </summary>
		public void CreateUserAtt()
		{
			String cmdBuffer = "" ;
			try
			{
				// Keyed by user and attribute id, so each user has at most one UserAtt row per
				// attribute. UserAttIsMV is a required bit column, while the value and token
				// columns may be null.
				cmdBuffer=" CREATE TABLE gam.[UserAtt] ([UserGUID] nchar(40) NOT NULL , [UserAttId] nchar(60) NOT NULL , [UserAttIsMV] BIT NOT NULL , [UserAttVal] nvarchar(2048) NULL , [UserAttToken] nchar(40) NULL , PRIMARY KEY([UserGUID], [UserAttId]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[UserAtt] " ;
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer=" DROP VIEW gam.[UserAtt] " ;
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer=" DROP FUNCTION gam.[UserAtt] " ;
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				cmdBuffer=" CREATE TABLE gam.[UserAtt] ([UserGUID] nchar(40) NOT NULL , [UserAttId] nchar(60) NOT NULL , [UserAttIsMV] BIT NOT NULL , [UserAttVal] nvarchar(2048) NULL , [UserAttToken] nchar(40) NULL , PRIMARY KEY([UserGUID], [UserAttId]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		/// <summary>
		/// Creates UserRepository and three indexes. Each index is led by RepId and followed by one
		/// nullable column: the policy id, the main role id or UserRepQstUserId. They are built in
		/// that order, and a failed final retry on one stops the ones after it.
		/// </summary>
		public void CreateUserRepository()
		{
			String cmdBuffer = "" ;
			try
			{
				// One row per user per repository. Only UserGUID and RepId are required, so a user
				// added to repository 3 needs no policy, role, question or audit values at first.
				cmdBuffer=" CREATE TABLE gam.[UserRepository] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserRepSecPolId] int NULL , [UserRepMainRoleId] decimal( 12) NULL , [UserRepCreDate] datetime NULL , [UserRepCreUser] nvarchar(250) NULL , [UserRepUpdDate] datetime NULL , [UserRepUpdUser] nvarchar(250) NULL , [UserRepRecPwdAns] nchar(254) NULL , [UserRepQstUserId] int NULL , PRIMARY KEY([UserGUID], [RepId]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[UserRepository] " ;
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer=" DROP VIEW gam.[UserRepository] " ;
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer=" DROP FUNCTION gam.[UserRepository] " ;
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				cmdBuffer=" CREATE TABLE gam.[UserRepository] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserRepSecPolId] int NULL , [UserRepMainRoleId] decimal( 12) NULL , [UserRepCreDate] datetime NULL , [UserRepCreUser] nvarchar(250) NULL , [UserRepUpdDate] datetime NULL , [UserRepUpdUser] nvarchar(250) NULL , [UserRepRecPwdAns] nchar(254) NULL , [UserRepQstUserId] int NULL , PRIMARY KEY([UserGUID], [RepId]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// Same index pattern as elsewhere. RepId leads so the index can be searched within a
			// single repository by policy id.
			try
			{
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERREPOSITORY1] ON gam.[UserRepository] ([RepId] ,[UserRepSecPolId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				cmdBuffer=" DROP INDEX [IUSERREPOSITORY1] ON gam.[UserRepository] " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERREPOSITORY1] ON gam.[UserRepository] ([RepId] ,[UserRepSecPolId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERREPOSITORY2] ON gam.[UserRepository] ([RepId] ,[UserRepMainRoleId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				cmdBuffer=" DROP INDEX [IUSERREPOSITORY2] ON gam.[UserRepository] " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERREPOSITORY2] ON gam.[UserRepository] ([RepId] ,[UserRepMainRoleId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// IUSERREPOSITORY, without a numeral, covers RepId with UserRepQstUserId; the name is
			// used as it stands in both the drop and the create.
			try
			{
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERREPOSITORY] ON gam.[UserRepository] ([RepId] ,[UserRepQstUserId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				cmdBuffer=" DROP INDEX [IUSERREPOSITORY] ON gam.[UserRepository] " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE NONCLUSTERED INDEX [IUSERREPOSITORY] ON gam.[UserRepository] ([RepId] ,[UserRepQstUserId] ) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
		/// <summary>
		/// Creates UserHisPwd and one index over the same two columns as its key, with the date
		/// descending.
		/// </summary>
		public void CreateUserHisPwd()
		{
			String cmdBuffer = "" ;
			try
			{
				// Keyed by user and datetime, so one user can have many rows. Two rows with the
				// same datetime for the same user collide on the key.
				cmdBuffer=" CREATE TABLE gam.[UserHisPwd] ([UserGUID] nchar(40) NOT NULL , [UserHisPwdDate] datetime NOT NULL , [UserHisPwdPwd] nchar(254) NOT NULL , PRIMARY KEY([UserGUID], [UserHisPwdDate]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				try
				{
					cmdBuffer=" DROP TABLE gam.[UserHisPwd] " ;
					RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cmdBuffer=" DROP VIEW gam.[UserHisPwd] " ;
						RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cmdBuffer=" DROP FUNCTION gam.[UserHisPwd] " ;
							RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
							RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				cmdBuffer=" CREATE TABLE gam.[UserHisPwd] ([UserGUID] nchar(40) NOT NULL , [UserHisPwdDate] datetime NOT NULL , [UserHisPwdPwd] nchar(254) NOT NULL , PRIMARY KEY([UserGUID], [UserHisPwdDate]))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			try
			{
				// Unlike the primary key, this index stores each user's dates newest first, so the
				// most recent rows for a GUID come first when the index is read in order.
				cmdBuffer=" CREATE NONCLUSTERED INDEX [UUSERHISPWD] ON gam.[UserHisPwd] ([UserGUID] ,[UserHisPwdDate] DESC) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch
			{
				// Same drop and single recreate as the other indexes. A failure on this recreate
				// ends the method with an exception.
				cmdBuffer=" DROP INDEX [UUSERHISPWD] ON gam.[UserHisPwd] " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_MASKSKIP | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				cmdBuffer=" CREATE NONCLUSTERED INDEX [UUSERHISPWD] ON gam.[UserHisPwd] ([UserGUID] ,[UserHisPwdDate] DESC) " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(this.dsDefault.Db, cmdBuffer,this.dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK ;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}
	}
}
