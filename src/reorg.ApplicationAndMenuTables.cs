/*
 * Creates tables in the SQL Server gam schema, one public method per table, for users,
 * applications, menus, roles, sessions and their per-language and property rows. Every method runs
 * the same sequence. It tries CREATE TABLE, and on any exception it clears the name by trying DROP
 * TABLE, then DROP VIEW, then DROP FUNCTION, and then runs the identical CREATE again. All methods
 * share the inherited RGZ command field and the dsDefault data store, giving each statement a new
 * command that is dropped after it runs. The DDL declares no foreign keys, so these methods
 * succeed in any calling order.
 */
using System;
using GeneXus.Data;
namespace Jalnora.Security.API
{
	public partial class reorg : GeneXus.Reorg.GXReorganization
	{
		/// <summary>
		/// Creates gam.User, keyed by UserGUID, in the same create, drop and re-create
		/// pattern as CreateUserProp: whatever holds the name is dropped and the table is built again
		/// empty. None of the tables in this file has an index beyond its primary key.
		/// </summary>
		public void CreateUser( )
		{
			string scmdbuf = "";
			// This first attempt is the normal path on a database that lacks the name. Any
			// exception it raises, whatever the cause, sends control to the catch block rather
			// than out of the method.
			try
			{
				// UserGUID nchar(40) is the whole key, so unlike most tables here gam.User is not
				// split by RepId. Fixed-width nchar columns pad short values with trailing spaces,
				// so a 6-character UserCity is stored as 60 characters, while nvarchar columns
				// such as UserName keep their actual length.
				scmdbuf = " CREATE TABLE gam.[User] ([UserGUID] nchar(40) NOT NULL , [UserName] nvarchar(250) NOT NULL , [UserPwd] nchar(254) NULL , [UserEMail] nchar(254) NULL , [UserFirstName] nchar(60) NULL , [UserLastName] nchar(60) NULL , [UserBirthday] datetime NULL , [UserGender] nchar(1) NULL , [UserPhone] nchar(60) NULL , [UserAddress] nchar(254) NULL , [UserCity] nchar(60) NULL , [UserState] nchar(60) NULL , [UserCountryId] nchar(9) NULL , [UserPostCode] nchar(60) NULL , [UserLngId] nchar(3) NULL , [UserTimeZone] nchar(60) NULL , [UserPhoto] nvarchar(2048) NULL , [UserCreDate] datetime NULL , [UserCreUser] nvarchar(250) NULL , [UserUpdDate] datetime NULL , [UserUpdUser] nvarchar(250) NULL , PRIMARY KEY([UserGUID]))  ";
				// RGZ is a field shared by every method in this class, so each statement
				// overwrites the command left by the one before. scmdbuf must hold the new text
				// before this constructor reads it.
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				// Every CREATE, DROP TABLE and DROP VIEW step in this file sets this same mask.
				// Only the DROP FUNCTION step sets a different one.
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				// Drop runs only when ExecuteStmt returns normally. An exception skips it and
				// jumps to the catch below.
				RGZ.Drop();
			}
			catch 
			{
				// Reached only after the first CREATE threw, for example because an object named
				// gam.User already exists. The three DROP attempts are nested, so each one runs
				// only if the one before it threw.
				try
				{
					// Succeeds when the name belongs to a table. If the name belongs to a view
					// instead, this statement throws and the DROP VIEW below is tried.
					scmdbuf = " DROP TABLE gam.[User] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					// Entered only after DROP TABLE threw, so a view holding the name is removed
					// here.
					try
					{
						scmdbuf = " DROP VIEW gam.[User] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							// This is the last candidate kind of object. Any exception it raises
							// is swallowed by the empty catch, so the re-create below always runs.
							scmdbuf = " DROP FUNCTION gam.[User] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							// This is the one step whose mask starts with GX_MASKDUPKEY instead of
							// GX_NOMASK.
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Keep this text identical to the CREATE in the try block. Which of the two
				// actually runs depends on whether the name already existed, so editing only one
				// would give the table different shapes on different databases. This statement has
				// no catch of its own, so a failure here leaves CreateUser as an exception.
				scmdbuf = " CREATE TABLE gam.[User] ([UserGUID] nchar(40) NOT NULL , [UserName] nvarchar(250) NOT NULL , [UserPwd] nchar(254) NULL , [UserEMail] nchar(254) NULL , [UserFirstName] nchar(60) NULL , [UserLastName] nchar(60) NULL , [UserBirthday] datetime NULL , [UserGender] nchar(1) NULL , [UserPhone] nchar(60) NULL , [UserAddress] nchar(254) NULL , [UserCity] nchar(60) NULL , [UserState] nchar(60) NULL , [UserCountryId] nchar(9) NULL , [UserPostCode] nchar(60) NULL , [UserLngId] nchar(3) NULL , [UserTimeZone] nchar(60) NULL , [UserPhoto] nvarchar(2048) NULL , [UserCreDate] datetime NULL , [UserCreUser] nvarchar(250) NULL , [UserUpdDate] datetime NULL , [UserUpdUser] nvarchar(250) NULL , PRIMARY KEY([UserGUID]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppEnvironmentLng, keyed by RepId, AppId, AppEnvId and AppEnvLngId.
		/// </summary>
		public void CreateAppEnvironmentLng( )
		{
			string scmdbuf = "";
			try
			{
				// The four-column key allows one row per RepId, AppId, AppEnvId and language. For
				// example, two rows with RepId 1, AppId 5 and AppEnvId 2 can coexist only if their
				// three-character AppEnvLngId values differ. AppEnvNameLng is the only non-key
				// column and may be NULL.
				scmdbuf = " CREATE TABLE gam.[AppEnvironmentLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppEnvId] decimal( 12) NOT NULL , [AppEnvLngId] nchar(3) NOT NULL , [AppEnvNameLng] nchar(120) NULL , PRIMARY KEY([RepId], [AppId], [AppEnvId], [AppEnvLngId]))  ";
				// decimal(12) has scale 0, so AppId and AppEnvId hold whole numbers of up to 12
				// digits, at most 999,999,999,999. RepId is an int, capped at 2,147,483,647.
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				// Control reaches this drop chain only after the CREATE above threw. If the first
				// CREATE succeeds, none of the DROP statements runs.
				try
				{
					scmdbuf = " DROP TABLE gam.[AppEnvironmentLng] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppEnvironmentLng] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							// Its failure is ignored. If the name is still taken after this, the
							// CREATE below throws instead.
							scmdbuf = " DROP FUNCTION gam.[AppEnvironmentLng] ";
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
				// Runs after the drop chain whether or not any DROP succeeded. It must match the
				// try block's CREATE exactly.
				scmdbuf = " CREATE TABLE gam.[AppEnvironmentLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppEnvId] decimal( 12) NOT NULL , [AppEnvLngId] nchar(3) NOT NULL , [AppEnvNameLng] nchar(120) NULL , PRIMARY KEY([RepId], [AppId], [AppEnvId], [AppEnvLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.RepositoryProp, keyed by RepId, RepPropId and RepPropToken.
		/// </summary>
		public void CreateRepositoryProp( )
		{
			string scmdbuf = "";
			try
			{
				// RepPropToken is part of the key, so the same RepId and RepPropId can appear many
				// times with different tokens. RepPropValue is a nullable nvarchar(2048), so
				// values keep their length instead of being padded like the nchar key columns.
				scmdbuf = " CREATE TABLE gam.[RepositoryProp] ([RepId] int NOT NULL , [RepPropId] nchar(60) NOT NULL , [RepPropToken] nchar(40) NOT NULL , [RepPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [RepPropId], [RepPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// If gam.RepositoryProp exists as a table, this removes it together with all
					// its rows, and the inner catch blocks never run.
					scmdbuf = " DROP TABLE gam.[RepositoryProp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[RepositoryProp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							// The mask set below differs from the other steps. Whatever happens
							// here, the empty catch hides it.
							scmdbuf = " DROP FUNCTION gam.[RepositoryProp] ";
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
				// If none of the DROPs removed the object holding the name, this CREATE fails
				// again, and the exception propagates to the caller of CreateRepositoryProp.
				scmdbuf = " CREATE TABLE gam.[RepositoryProp] ([RepId] int NOT NULL , [RepPropId] nchar(60) NOT NULL , [RepPropToken] nchar(40) NOT NULL , [RepPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [RepPropId], [RepPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.ApplicationProp, keyed by RepId, AppId, AppPropId and AppPropToken.
		/// </summary>
		public void CreateApplicationProp( )
		{
			string scmdbuf = "";
			try
			{
				// This table has the same property layout as gam.RepositoryProp with AppId
				// inserted after RepId, so properties are separated per application. The key order
				// RepId, AppId, AppPropId, AppPropToken is also the column order of the primary
				// key's index, so lookups by leading columns such as RepId and AppId can use it.
				scmdbuf = " CREATE TABLE gam.[ApplicationProp] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPropId] nchar(60) NOT NULL , [AppPropToken] nchar(40) NOT NULL , [AppPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [AppId], [AppPropId], [AppPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// The table form of the name is tried first. The view and function forms are
					// reached only through the nested catches.
					scmdbuf = " DROP TABLE gam.[ApplicationProp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[ApplicationProp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[ApplicationProp] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							// This is the only mask in the method that begins with GX_MASKDUPKEY.
							// Failures are still discarded by the empty catch.
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Executes on every path that entered the catch. A table holding data before the
				// call comes back with no rows.
				scmdbuf = " CREATE TABLE gam.[ApplicationProp] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPropId] nchar(60) NOT NULL , [AppPropToken] nchar(40) NOT NULL , [AppPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [AppId], [AppPropId], [AppPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.RoleProp, keyed by RepId, RoleId, RolePropId and RolePropToken.
		/// </summary>
		public void CreateRoleProp( )
		{
			string scmdbuf = "";
			try
			{
				// This table has the same four-part property shape as gam.ApplicationProp, with
				// RoleId in place of AppId. RoleId is decimal(12) while RepId is int, so the two
				// identifiers have different upper bounds: 999,999,999,999 against 2,147,483,647.
				scmdbuf = " CREATE TABLE gam.[RoleProp] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [RolePropId] nchar(60) NOT NULL , [RolePropToken] nchar(40) NOT NULL , [RolePropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [RoleId], [RolePropId], [RolePropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				// The nested tries set a fixed fallback order of table, then view, then function.
				// Removing a level leaves that kind of object unhandled, and the final CREATE
				// would then throw.
				try
				{
					scmdbuf = " DROP TABLE gam.[RoleProp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[RoleProp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[RoleProp] ";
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
				// The method ends normally only after one of the two identical CREATE statements
				// has succeeded.
				scmdbuf = " CREATE TABLE gam.[RoleProp] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [RolePropId] nchar(60) NOT NULL , [RolePropToken] nchar(40) NOT NULL , [RolePropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [RoleId], [RolePropId], [RolePropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppMenuOptionProp, keyed by RepId, AppId, AppMnuId, AppMnuOptId,
		/// AppMnuOptPropId and AppMnuOptPropToken.
		/// </summary>
		public void CreateAppMenuOptionProp( )
		{
			string scmdbuf = "";
			try
			{
				// This six-column key is the widest in the file. Its first four columns are the
				// same as gam.AppMenuOption's key, and AppMnuOptPropId with AppMnuOptPropToken
				// single out one property row under them. Because no foreign key is declared, a
				// row can be inserted here with no matching gam.AppMenuOption row.
				scmdbuf = " CREATE TABLE gam.[AppMenuOptionProp] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuOptId] decimal( 12) NOT NULL , [AppMnuOptPropId] nchar(60) NOT NULL , [AppMnuOptPropToken] nchar(40) NOT NULL , [AppMnuOptPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuOptId], [AppMnuOptPropId], [AppMnuOptPropToken]))  ";
				// Each step builds its own command from the current scmdbuf, which is why the
				// string is reassigned before every constructor call in this method.
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// A table under this name, with all its rows, is removed here. If the removal
					// succeeds, the view and function attempts are skipped.
					scmdbuf = " DROP TABLE gam.[AppMenuOptionProp] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppMenuOptionProp] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[AppMenuOptionProp] ";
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
				// Repeats the try block's CREATE word for word. If the drop chain freed the name,
				// this rebuilds an empty table.
				scmdbuf = " CREATE TABLE gam.[AppMenuOptionProp] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuOptId] decimal( 12) NOT NULL , [AppMnuOptPropId] nchar(60) NOT NULL , [AppMnuOptPropToken] nchar(40) NOT NULL , [AppMnuOptPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuOptId], [AppMnuOptPropId], [AppMnuOptPropToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppMenuOptionLng, keyed by RepId, AppId, AppMnuId, AppMnuOptId and
		/// AppMnuOptLngId.
		/// </summary>
		public void CreateAppMenuOptionLng( )
		{
			string scmdbuf = "";
			try
			{
				// The key is gam.AppMenuOption's four key columns plus a three-character
				// AppMnuOptLngId, giving one row per option per language. AppMnuOptNameLng is NOT
				// NULL, so every row must carry a name, while AppMnuOptDscLng may be NULL.
				scmdbuf = " CREATE TABLE gam.[AppMenuOptionLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuOptId] decimal( 12) NOT NULL , [AppMnuOptLngId] nchar(3) NOT NULL , [AppMnuOptNameLng] nchar(254) NOT NULL , [AppMnuOptDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuOptId], [AppMnuOptLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				// Entered only when the CREATE above threw. From here on, the method always
				// reaches the second CREATE.
				try
				{
					scmdbuf = " DROP TABLE gam.[AppMenuOptionLng] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppMenuOptionLng] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							// The empty catch below means a failure at this level is not reported.
							// Any leftover conflict shows up as an exception from the re-create
							// instead.
							scmdbuf = " DROP FUNCTION gam.[AppMenuOptionLng] ";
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
				// Identical to the first CREATE. Editing column sizes here but not there would
				// make fresh and rebuilt databases differ.
				scmdbuf = " CREATE TABLE gam.[AppMenuOptionLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuOptId] decimal( 12) NOT NULL , [AppMnuOptLngId] nchar(3) NOT NULL , [AppMnuOptNameLng] nchar(254) NOT NULL , [AppMnuOptDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuOptId], [AppMnuOptLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppMenuOption, keyed by RepId, AppId, AppMnuId and AppMnuOptId.
		/// </summary>
		public void CreateAppMenuOption( )
		{
			string scmdbuf = "";
			try
			{
				// AppMnuOptOrder is int NOT NULL with no default, so every insert must supply an
				// order value. AppPrmGUID nchar(40) is an ordinary nullable column and is not tied
				// to any other table by this DDL. The four audit columns, created and updated date
				// and user, are all nullable.
				scmdbuf = " CREATE TABLE gam.[AppMenuOption] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuOptId] decimal( 12) NOT NULL , [AppMnuOptName] nchar(254) NOT NULL , [AppMnuOptDsc] nchar(254) NULL , [AppPrmGUID] nchar(40) NULL , [AppMnuOptOrder] int NOT NULL , [AppMnuOptCreDate] datetime NULL , [AppMnuOptCreUser] nvarchar(250) NULL , [AppMnuOptUpdDate] datetime NULL , [AppMnuOptUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuOptId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				// Rows of an existing gam.AppMenuOption table are lost here. Nothing is copied
				// aside before the drop.
				try
				{
					scmdbuf = " DROP TABLE gam.[AppMenuOption] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppMenuOption] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							// Tried only after both the table and the view drops threw.
							scmdbuf = " DROP FUNCTION gam.[AppMenuOption] ";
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
				// Rebuilds the table with the same twelve columns and four-part key as the first
				// attempt.
				scmdbuf = " CREATE TABLE gam.[AppMenuOption] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuOptId] decimal( 12) NOT NULL , [AppMnuOptName] nchar(254) NOT NULL , [AppMnuOptDsc] nchar(254) NULL , [AppPrmGUID] nchar(40) NULL , [AppMnuOptOrder] int NOT NULL , [AppMnuOptCreDate] datetime NULL , [AppMnuOptCreUser] nvarchar(250) NULL , [AppMnuOptUpdDate] datetime NULL , [AppMnuOptUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuOptId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AuditoryActionLng, keyed by AudActId and AudActLngId.
		/// </summary>
		public void CreateAuditoryActionLng( )
		{
			string scmdbuf = "";
			try
			{
				// Besides gam.User, this is the only table in the file without RepId, so its rows
				// are not separated per repository. The key is just AudActId and AudActLngId, and
				// AudActDscLng is NOT NULL, so each row must carry a description.
				scmdbuf = " CREATE TABLE gam.[AuditoryActionLng] ([AudActId] decimal( 12) NOT NULL , [AudActLngId] nchar(3) NOT NULL , [AudActDscLng] nchar(254) NOT NULL , PRIMARY KEY([AudActId], [AudActLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Removing the table drops every stored description in every language at once.
					scmdbuf = " DROP TABLE gam.[AuditoryActionLng] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AuditoryActionLng] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							// This is the final fallback. A failure here is silently ignored.
							scmdbuf = " DROP FUNCTION gam.[AuditoryActionLng] ";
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
				// If this throws, CreateAuditoryActionLng ends with that exception and leaves no
				// table under the name.
				scmdbuf = " CREATE TABLE gam.[AuditoryActionLng] ([AudActId] decimal( 12) NOT NULL , [AudActLngId] nchar(3) NOT NULL , [AudActDscLng] nchar(254) NOT NULL , PRIMARY KEY([AudActId], [AudActLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppMenuLng, keyed by RepId, AppId, AppMnuId and AppMnuLngId.
		/// </summary>
		public void CreateAppMenuLng( )
		{
			string scmdbuf = "";
			try
			{
				// The key is gam.AppMenu's three key columns plus the three-character AppMnuLngId,
				// so each menu has at most one row per language code. The name is required and the
				// description is optional.
				scmdbuf = " CREATE TABLE gam.[AppMenuLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuLngId] nchar(3) NOT NULL , [AppMnuNameLng] nchar(254) NOT NULL , [AppMnuDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Drops an existing table of this name with its rows. A view or function of
					// the same name makes this throw and moves on to the next attempt.
					scmdbuf = " DROP TABLE gam.[AppMenuLng] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppMenuLng] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[AppMenuLng] ";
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
				// Matches the first CREATE exactly, including the spacing inside decimal( 12).
				scmdbuf = " CREATE TABLE gam.[AppMenuLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuLngId] nchar(3) NOT NULL , [AppMnuNameLng] nchar(254) NOT NULL , [AppMnuDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.SecurityPolicyLng, keyed by RepId, SecPolId and SecPolLngId.
		/// </summary>
		public void CreateSecurityPolicyLng( )
		{
			string scmdbuf = "";
			try
			{
				// SecPolId is int rather than decimal(12), so it tops out at 2,147,483,647. Both
				// language columns are nullable, so a row may consist of nothing but its three key
				// values.
				scmdbuf = " CREATE TABLE gam.[SecurityPolicyLng] ([RepId] int NOT NULL , [SecPolId] int NOT NULL , [SecPolLngId] nchar(3) NOT NULL , [SecPolNameLng] nchar(254) NULL , [SecPolDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [SecPolId], [SecPolLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// The drop chain runs for any failure of the first CREATE, not only for a name
					// clash. A failure such as a missing gam schema would also lead here.
					scmdbuf = " DROP TABLE gam.[SecurityPolicyLng] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[SecurityPolicyLng] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[SecurityPolicyLng] ";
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
				// Runs once the drop chain has finished, whatever its outcome.
				scmdbuf = " CREATE TABLE gam.[SecurityPolicyLng] ([RepId] int NOT NULL , [SecPolId] int NOT NULL , [SecPolLngId] nchar(3) NOT NULL , [SecPolNameLng] nchar(254) NULL , [SecPolDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [SecPolId], [SecPolLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.RoleLng, keyed by RepId, RoleId and RoleLngId.
		/// </summary>
		public void CreateRoleLng( )
		{
			string scmdbuf = "";
			try
			{
				// Keyed by RepId, RoleId and RoleLngId, so each role has at most one row per
				// language code. RoleNameLng and RoleDscLng are both nullable nchar(254) columns.
				scmdbuf = " CREATE TABLE gam.[RoleLng] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [RoleLngId] nchar(3) NOT NULL , [RoleNameLng] nchar(254) NULL , [RoleDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [RoleId], [RoleLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// This step and its nested fallbacks match every other method in this file, so
					// a fix to the fallback logic has to be repeated in each method.
					scmdbuf = " DROP TABLE gam.[RoleLng] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[RoleLng] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[RoleLng] ";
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
				// The second CREATE. Its failure is not caught anywhere in this method.
				scmdbuf = " CREATE TABLE gam.[RoleLng] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [RoleLngId] nchar(3) NOT NULL , [RoleNameLng] nchar(254) NULL , [RoleDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [RoleId], [RoleLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.RepositoryLng, keyed by RepId and RepLngId.
		/// </summary>
		public void CreateRepositoryLng( )
		{
			string scmdbuf = "";
			try
			{
				// RepNameLng is nchar(60) and NOT NULL, shorter than the 254-character names in
				// other tables. With SQL Server's default settings, inserting a longer value fails
				// with a truncation error rather than storing a cut-off string.
				scmdbuf = " CREATE TABLE gam.[RepositoryLng] ([RepId] int NOT NULL , [RepLngId] nchar(3) NOT NULL , [RepNameLng] nchar(60) NOT NULL , [RepDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [RepLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// A table named gam.RepositoryLng is removed here with all its translations.
					scmdbuf = " DROP TABLE gam.[RepositoryLng] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[RepositoryLng] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[RepositoryLng] ";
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
				// Recreates the table empty, with the same two-part key.
				scmdbuf = " CREATE TABLE gam.[RepositoryLng] ([RepId] int NOT NULL , [RepLngId] nchar(3) NOT NULL , [RepNameLng] nchar(60) NOT NULL , [RepDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [RepLngId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.ApplicationNum, keyed by RepId, AppId and AppNumId.
		/// </summary>
		public void CreateApplicationNum( )
		{
			string scmdbuf = "";
			try
			{
				// AppNumLast decimal(12) and AppNumDate datetime are both NOT NULL with no
				// default, so a row can't be inserted without both. AppNumLast holds whole numbers
				// up to 999,999,999,999. AppNumId nchar(30) is the third key part, and its values
				// are padded to 30 characters.
				scmdbuf = " CREATE TABLE gam.[ApplicationNum] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppNumId] nchar(30) NOT NULL , [AppNumLast] decimal( 12) NOT NULL , [AppNumDate] datetime NOT NULL , PRIMARY KEY([RepId], [AppId], [AppNumId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Dropping this table discards every stored AppNumLast value. Any row read
					// afterwards starts from whatever value the next insert supplies.
					scmdbuf = " DROP TABLE gam.[ApplicationNum] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[ApplicationNum] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[ApplicationNum] ";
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
				// Issued on every path through the catch block, with text identical to the first
				// CREATE.
				scmdbuf = " CREATE TABLE gam.[ApplicationNum] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppNumId] nchar(30) NOT NULL , [AppNumLast] decimal( 12) NOT NULL , [AppNumDate] datetime NOT NULL , PRIMARY KEY([RepId], [AppId], [AppNumId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppPrmMemPrm, keyed by RepId, AppId, AppPrmMemPrmParGUID and
		/// AppPrmMemPrmChiGUID.
		/// </summary>
		public void CreateAppPrmMemPrm( )
		{
			string scmdbuf = "";
			try
			{
				// Both GUID columns are in the key, so a given parent and child pair appears at
				// most once per RepId and AppId. The reversed pair, with child and parent swapped,
				// is a different key, and this DDL does not prevent it.
				scmdbuf = " CREATE TABLE gam.[AppPrmMemPrm] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmMemPrmParGUID] nchar(40) NOT NULL , [AppPrmMemPrmChiGUID] nchar(40) NOT NULL , [AppPrmMemPrmCreDate] datetime NULL , [AppPrmMemPrmCreUser] nvarchar(250) NULL , [AppPrmMemPrmUpdDate] datetime NULL , [AppPrmMemPrmUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppPrmMemPrmParGUID], [AppPrmMemPrmChiGUID]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Removes any existing table of this name together with all pair rows it held.
					scmdbuf = " DROP TABLE gam.[AppPrmMemPrm] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppPrmMemPrm] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[AppPrmMemPrm] ";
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
				// Same statement as the try block. A mismatch would change the pairing table's
				// shape depending on the path taken.
				scmdbuf = " CREATE TABLE gam.[AppPrmMemPrm] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmMemPrmParGUID] nchar(40) NOT NULL , [AppPrmMemPrmChiGUID] nchar(40) NOT NULL , [AppPrmMemPrmCreDate] datetime NULL , [AppPrmMemPrmCreUser] nvarchar(250) NULL , [AppPrmMemPrmUpdDate] datetime NULL , [AppPrmMemPrmUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppPrmMemPrmParGUID], [AppPrmMemPrmChiGUID]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppType, keyed by RepId and AppTypeId.
		/// </summary>
		public void CreateAppType( )
		{
			string scmdbuf = "";
			try
			{
				// Keyed by RepId and AppTypeId. AppTypeName is the only other required column, and
				// the description and four audit columns are nullable.
				scmdbuf = " CREATE TABLE gam.[AppType] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypeName] nchar(254) NOT NULL , [AppTypeDsc] nchar(254) NULL , [AppTypeCreDate] datetime NULL , [AppTypeCreUser] nvarchar(250) NULL , [AppTypeUpdDate] datetime NULL , [AppTypeUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// This is the first of the three removal attempts, and the view and function
					// attempts are reached only if it throws.
					scmdbuf = " DROP TABLE gam.[AppType] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppType] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[AppType] ";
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
				// Recreates gam.AppType with its two-part key after the name has been cleared.
				scmdbuf = " CREATE TABLE gam.[AppType] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypeName] nchar(254) NOT NULL , [AppTypeDsc] nchar(254) NULL , [AppTypeCreDate] datetime NULL , [AppTypeCreUser] nvarchar(250) NULL , [AppTypeUpdDate] datetime NULL , [AppTypeUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.Application, keyed by RepId and AppId.
		/// </summary>
		public void CreateApplication( )
		{
			string scmdbuf = "";
			try
			{
				// AppGUID is NOT NULL but is neither part of the key nor declared UNIQUE, so this
				// DDL alone lets two rows share a value. AppTypeId and AppCurEnvId are nullable
				// decimal(12) columns with no foreign key to gam.AppType or any other table.
				scmdbuf = " CREATE TABLE gam.[Application] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppGUID] nchar(40) NOT NULL , [AppName] nchar(254) NOT NULL , [AppDsc] nchar(254) NULL , [AppTypeId] decimal( 12) NULL , [AppCurEnvId] decimal( 12) NULL , [AppCreDate] datetime NULL , [AppCreUser] nvarchar(250) NULL , [AppUpdDate] datetime NULL , [AppUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// All application rows in an existing gam.Application table are removed here.
					scmdbuf = " DROP TABLE gam.[Application] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[Application] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[Application] ";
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
				// Once this succeeds, gam.Application exists with no rows.
				scmdbuf = " CREATE TABLE gam.[Application] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppGUID] nchar(40) NOT NULL , [AppName] nchar(254) NOT NULL , [AppDsc] nchar(254) NULL , [AppTypeId] decimal( 12) NULL , [AppCurEnvId] decimal( 12) NULL , [AppCreDate] datetime NULL , [AppCreUser] nvarchar(250) NULL , [AppUpdDate] datetime NULL , [AppUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppMenu, keyed by RepId, AppId and AppMnuId.
		/// </summary>
		public void CreateAppMenu( )
		{
			string scmdbuf = "";
			try
			{
				// Keyed by RepId, AppId and AppMnuId, which are the leading three columns of the
				// gam.AppMenuOption and gam.AppMenuLng keys. The DDL does not enforce that link.
				scmdbuf = " CREATE TABLE gam.[AppMenu] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuName] nchar(254) NOT NULL , [AppMnuDsc] nchar(254) NULL , [AppMnuCreDate] datetime NULL , [AppMnuCreUser] nvarchar(250) NULL , [AppMnuUpdDate] datetime NULL , [AppMnuUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// If this succeeds, only the table form was present, and the view and function
					// steps are skipped.
					scmdbuf = " DROP TABLE gam.[AppMenu] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppMenu] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[AppMenu] ";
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
				// The re-create, identical to the first attempt.
				scmdbuf = " CREATE TABLE gam.[AppMenu] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuName] nchar(254) NOT NULL , [AppMnuDsc] nchar(254) NULL , [AppMnuCreDate] datetime NULL , [AppMnuCreUser] nvarchar(250) NULL , [AppMnuUpdDate] datetime NULL , [AppMnuUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AuthenticationType, keyed by RepId and AutTypeName.
		/// </summary>
		public void CreateAuthenticationType( )
		{
			string scmdbuf = "";
			try
			{
				// The key uses a name rather than a number. AutTypeName is padded nchar(60), and
				// SQL Server ignores trailing spaces when comparing, so 'abc' and 'abc ' count as
				// the same key and the second insert is rejected.
				scmdbuf = " CREATE TABLE gam.[AuthenticationType] ([RepId] int NOT NULL , [AutTypeName] nchar(60) NOT NULL , [AutTypeDsc] nchar(254) NULL , [AutTypeCreDate] datetime NULL , [AutTypeCreUser] nvarchar(250) NULL , [AutTypeUpdDate] datetime NULL , [AutTypeUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AutTypeName]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Drops an existing authentication-type table together with its rows.
					scmdbuf = " DROP TABLE gam.[AuthenticationType] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AuthenticationType] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[AuthenticationType] ";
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
				// If the name could not be freed, this throws out of CreateAuthenticationType.
				scmdbuf = " CREATE TABLE gam.[AuthenticationType] ([RepId] int NOT NULL , [AutTypeName] nchar(60) NOT NULL , [AutTypeDsc] nchar(254) NULL , [AutTypeCreDate] datetime NULL , [AutTypeCreUser] nvarchar(250) NULL , [AutTypeUpdDate] datetime NULL , [AutTypeUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AutTypeName]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppTypeAction, keyed by RepId, AppTypeId and AppTypeActId.
		/// </summary>
		public void CreateAppTypeAction( )
		{
			string scmdbuf = "";
			try
			{
				// Keyed by RepId, AppTypeId and AppTypeActId, so action ids need only be unique
				// within one application type. For example, AppTypeActId 1 can exist under both
				// AppTypeId 3 and AppTypeId 4.
				scmdbuf = " CREATE TABLE gam.[AppTypeAction] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypeActId] decimal( 12) NOT NULL , [AppTypeActName] nchar(254) NOT NULL , [AppTypeActDsc] nchar(254) NULL , [AppTypeActCreDate] datetime NULL , [AppTypeActCreUser] nvarchar(250) NULL , [AppTypeActUpdDate] datetime NULL , [AppTypeActUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId], [AppTypeActId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Any existing gam.AppTypeAction table and its rows are removed here.
					scmdbuf = " DROP TABLE gam.[AppTypeAction] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppTypeAction] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[AppTypeAction] ";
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
				// Same text as the first CREATE, rebuilding the table empty.
				scmdbuf = " CREATE TABLE gam.[AppTypeAction] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypeActId] decimal( 12) NOT NULL , [AppTypeActName] nchar(254) NOT NULL , [AppTypeActDsc] nchar(254) NULL , [AppTypeActCreDate] datetime NULL , [AppTypeActCreUser] nvarchar(250) NULL , [AppTypeActUpdDate] datetime NULL , [AppTypeActUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId], [AppTypeActId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.AppTypeResource, keyed by RepId, AppTypeId and AppTypeResId.
		/// </summary>
		public void CreateAppTypeResource( )
		{
			string scmdbuf = "";
			try
			{
				// This table has the same shape as gam.AppTypeAction with Res columns in place of
				// Act ones. Resource ids need only be unique within one RepId and AppTypeId pair.
				scmdbuf = " CREATE TABLE gam.[AppTypeResource] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypeResId] decimal( 12) NOT NULL , [AppTypeResName] nchar(254) NOT NULL , [AppTypeResDsc] nchar(254) NULL , [AppTypeResCreDate] datetime NULL , [AppTypeResCreUser] nvarchar(250) NULL , [AppTypeResUpdDate] datetime NULL , [AppTypeResUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId], [AppTypeResId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Removes an existing table of this name together with every resource row.
					scmdbuf = " DROP TABLE gam.[AppTypeResource] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[AppTypeResource] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[AppTypeResource] ";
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
				// The final statement of the method, with no catch around it.
				scmdbuf = " CREATE TABLE gam.[AppTypeResource] ([RepId] int NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypeResId] decimal( 12) NOT NULL , [AppTypeResName] nchar(254) NOT NULL , [AppTypeResDsc] nchar(254) NULL , [AppTypeResCreDate] datetime NULL , [AppTypeResCreUser] nvarchar(250) NULL , [AppTypeResUpdDate] datetime NULL , [AppTypeResUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppTypeId], [AppTypeResId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.RoleAppTypePrm, keyed by RepId, RoleId, AppTypeId and AppTypePrmId.
		/// </summary>
		public void CreateRoleAppTypePrm( )
		{
			string scmdbuf = "";
			try
			{
				// RoleAppTypePrmType is nchar(1) NOT NULL, so each row stores exactly one
				// character. RoleAppTypePrmInh is BIT NOT NULL with no default, so inserts must
				// supply 0 or 1. The key combines RoleId, AppTypeId and AppTypePrmId under RepId.
				scmdbuf = " CREATE TABLE gam.[RoleAppTypePrm] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypePrmId] decimal( 12) NOT NULL , [RoleAppTypePrmType] nchar(1) NOT NULL , [RoleAppTypePrmInh] BIT NOT NULL , [RoleAppTypePrmCreDate] datetime NULL , [RoleAppTypePrmCreUser] nvarchar(250) NULL , [RoleAppTypePrmUpdDate] datetime NULL , [RoleAppTypePrmUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [RoleId], [AppTypeId], [AppTypePrmId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Any role permission rows stored in an existing table are lost here.
					scmdbuf = " DROP TABLE gam.[RoleAppTypePrm] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[RoleAppTypePrm] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[RoleAppTypePrm] ";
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
				// Identical to the first CREATE, including the BIT column type.
				scmdbuf = " CREATE TABLE gam.[RoleAppTypePrm] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [AppTypeId] decimal( 12) NOT NULL , [AppTypePrmId] decimal( 12) NOT NULL , [RoleAppTypePrmType] nchar(1) NOT NULL , [RoleAppTypePrmInh] BIT NOT NULL , [RoleAppTypePrmCreDate] datetime NULL , [RoleAppTypePrmCreUser] nvarchar(250) NULL , [RoleAppTypePrmUpdDate] datetime NULL , [RoleAppTypePrmUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [RoleId], [AppTypeId], [AppTypePrmId]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.SessionLogAtt, keyed by RepId, SesToken and SesAttUserLog.
		/// </summary>
		public void CreateSessionLogAtt( )
		{
			string scmdbuf = "";
			try
			{
				// SesAttQtyLog is smallint NOT NULL, ranging from -32,768 to 32,767. The key can
				// reach 744 bytes: 4 for the int, 240 for nchar(120) at 2 bytes per character, and
				// up to 500 for nvarchar(250). That stays under SQL Server's 900-byte limit for a
				// clustered index key.
				scmdbuf = " CREATE TABLE gam.[SessionLogAtt] ([RepId] int NOT NULL , [SesToken] nchar(120) NOT NULL , [SesAttUserLog] nvarchar(250) NOT NULL , [SesAttQtyLog] smallint NOT NULL , PRIMARY KEY([RepId], [SesToken], [SesAttUserLog]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Removes an existing gam.SessionLogAtt table together with its rows.
					scmdbuf = " DROP TABLE gam.[SessionLogAtt] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[SessionLogAtt] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[SessionLogAtt] ";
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
				// Re-creates the table with the same three-part key.
				scmdbuf = " CREATE TABLE gam.[SessionLogAtt] ([RepId] int NOT NULL , [SesToken] nchar(120) NOT NULL , [SesAttUserLog] nvarchar(250) NOT NULL , [SesAttQtyLog] smallint NOT NULL , PRIMARY KEY([RepId], [SesToken], [SesAttUserLog]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Same pattern for gam.Session, keyed by RepId and SesToken.
		/// </summary>
		public void CreateSession( )
		{
			string scmdbuf = "";
			try
			{
				// This is the widest table in the file, with 34 columns. Every column up to
				// UserGUID except BrwId and OpeSysId is NOT NULL with no default, so inserts must
				// supply all of them, including the NVARCHAR(MAX) SesSharedData. Every column
				// after UserGUID is nullable.
				scmdbuf = " CREATE TABLE gam.[Session] ([RepId] int NOT NULL , [SesToken] nchar(120) NOT NULL , [SesLogin] nvarchar(250) NOT NULL , [SesDate] datetime NOT NULL , [SesSts] nchar(1) NOT NULL , [SesType] smallint NOT NULL , [SesURL] nvarchar(2048) NOT NULL , [SesIPAdd] nchar(60) NOT NULL , [BrwId] smallint NULL , [OpeSysId] smallint NULL , [SesLastAcc] datetime NOT NULL , [SesLastURL] nvarchar(2048) NOT NULL , [SesTimeOut] smallint NOT NULL , [SesExtToken] nchar(120) NOT NULL , [SesLogAtt] int NOT NULL , [SesLogDate] datetime NOT NULL , [SesSharedData] NVARCHAR(MAX) NOT NULL , [SesEndDate] datetime NOT NULL , [UserGUID] nchar(40) NOT NULL , [SesExtToken2] nvarchar(1024) NULL , [SesAppId] decimal( 12) NULL , [SesRefreshToken] nchar(40) NULL , [SesDeviceId] nchar(40) NULL , [SesAppTokenExp] datetime NULL , [SesOauthTokenMaxRenew] smallint NULL , [SesOauthTokenExpires] int NULL , [SesOauthScope] nvarchar(2048) NULL , [SesExtToken3] NVARCHAR(MAX) NULL , [SesExtTokenExpires] datetime NULL , [SesExtTokenRefresh] nvarchar(2000) NULL , [SesAutTypeName] nchar(60) NULL , [SesJson] NVARCHAR(MAX) NULL , [SesIdToken] nvarchar(4000) NULL , [SesEndedByOtherLogin] BIT NULL , PRIMARY KEY([RepId], [SesToken]))  ";
				// UserGUID here has the same nchar(40) type as gam.User's key, but no foreign key
				// ties the two tables together.
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			catch 
			{
				try
				{
					// Dropping gam.Session discards every stored session row along with the table.
					scmdbuf = " DROP TABLE gam.[Session] ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				catch 
				{
					try
					{
						scmdbuf = " DROP VIEW gam.[Session] ";
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					catch 
					{
						try
						{
							scmdbuf = " DROP FUNCTION gam.[Session] ";
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
							// As in every method, only this last fallback sets a mask starting
							// with GX_MASKDUPKEY, and its failure is ignored.
							RGZ.ErrorMask = GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
						}
						catch 
						{
						}
					}
				}
				// Must match the 34-column CREATE in the try block exactly. A failure here
				// propagates out of CreateSession.
				scmdbuf = " CREATE TABLE gam.[Session] ([RepId] int NOT NULL , [SesToken] nchar(120) NOT NULL , [SesLogin] nvarchar(250) NOT NULL , [SesDate] datetime NOT NULL , [SesSts] nchar(1) NOT NULL , [SesType] smallint NOT NULL , [SesURL] nvarchar(2048) NOT NULL , [SesIPAdd] nchar(60) NOT NULL , [BrwId] smallint NULL , [OpeSysId] smallint NULL , [SesLastAcc] datetime NOT NULL , [SesLastURL] nvarchar(2048) NOT NULL , [SesTimeOut] smallint NOT NULL , [SesExtToken] nchar(120) NOT NULL , [SesLogAtt] int NOT NULL , [SesLogDate] datetime NOT NULL , [SesSharedData] NVARCHAR(MAX) NOT NULL , [SesEndDate] datetime NOT NULL , [UserGUID] nchar(40) NOT NULL , [SesExtToken2] nvarchar(1024) NULL , [SesAppId] decimal( 12) NULL , [SesRefreshToken] nchar(40) NULL , [SesDeviceId] nchar(40) NULL , [SesAppTokenExp] datetime NULL , [SesOauthTokenMaxRenew] smallint NULL , [SesOauthTokenExpires] int NULL , [SesOauthScope] nvarchar(2048) NULL , [SesExtToken3] NVARCHAR(MAX) NULL , [SesExtTokenExpires] datetime NULL , [SesExtTokenRefresh] nvarchar(2000) NULL , [SesAutTypeName] nchar(60) NULL , [SesJson] NVARCHAR(MAX) NULL , [SesIdToken] nvarchar(4000) NULL , [SesEndedByOtherLogin] BIT NULL , PRIMARY KEY([RepId], [SesToken]))  ";
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db,scmdbuf,dsDefault, 0, true, false);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
		}

	}
}
