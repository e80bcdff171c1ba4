/*
 * Builds six T-SQL tables in the gam schema, and the nonclustered indexes three of them need, as
 * part of a reorganization run. Each method sends its statements through a new GxCommand stored in
 * the shared RGZ field against dsDefault, executing and dropping it before the next statement
 * overwrites the field. A failed CREATE TABLE is caught, the name is cleared by trying DROP TABLE,
 * then DROP VIEW, then DROP FUNCTION, and the table is created again; a failed CREATE INDEX is
 * handled by dropping and recreating the index. Within a method the table must come before its
 * indexes, since each index names the table. No statement declares a foreign key, so the methods
 * do not depend on each other's tables.
 */
namespace Jalnora.Security.API
{
   using GeneXus.Data.ADO;
   using GeneXus.Data;
   public partial class reorg : GeneXus.Reorg.GXReorganization
   {
      /// <summary>
      /// Creates gam.UserAppPrm keyed on five columns, then its two secondary indexes. Because the
      /// key spans RepId, UserGUID, AppId, AppPrmGUID and UserAppPrmToken, user U in repository 1
      /// may hold permission P of application 5 twice only if the two rows differ in token. If the
      /// table cannot be created even after the fallback drops, the exception leaves the method and
      /// neither index is attempted.
      /// </summary>
      public void CreateUserAppPrm( )
      {
         string stmt;
         // stmt is assigned just before each command is built from it, so the empty starting value
         // is never executed.
         stmt = "";
         try
         {
            // nchar columns are fixed length, so a 36-character GUID string stored in UserGUID
            // nchar(40) is padded with four trailing spaces; SQL Server equality comparisons
            // ignore trailing spaces, so lookups by the unpadded value still match. decimal(12)
            // has scale 0 and holds whole numbers of up to twelve digits, at most 999,999,999,999.
            stmt = " CREATE TABLE gam.[UserAppPrm] ([RepId] int NOT NULL , [UserGUID] nchar(40) NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [UserAppPrmToken] nchar(254) NOT NULL , [UserAppPrmType] nchar(1) NOT NULL , [UserAppPrmInh] BIT NOT NULL , [UserAppPrmCreDate] datetime NULL , [UserAppPrmCreUser] nvarchar(250) NULL , [UserAppPrmUpdDate] datetime NULL , [UserAppPrmUpdUser] nvarchar(250) NULL , [AppPrmName] nchar(254) NOT NULL , PRIMARY KEY([RepId], [UserGUID], [AppId], [AppPrmGUID], [UserAppPrmToken]))  ";
            // RGZ is replaced rather than reused, so each statement runs through its own command
            // object.
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            // The mask is set before execution and combines GX_MASKNOTFOUND with GX_MASKLOOPLOCK;
            // the fallback DROP FUNCTION and every DROP INDEX below use GX_MASKOBJEXIST in place
            // of GX_MASKNOTFOUND.
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            // Drop is reached only when ExecuteStmt returned without throwing.
            RGZ.Drop();
         }
         catch
         {
            // Any failure of the first CREATE lands here, whatever its cause. The nested attempts
            // clear the name in turn: DROP TABLE first, DROP VIEW only if that threw, DROP
            // FUNCTION only if the view drop threw. For example, if gam.UserAppPrm exists as a
            // view, the table drop fails, the view drop succeeds and the function drop is skipped.
            // When a table is dropped here, all of its rows go with it.
            try
            {
               stmt = " DROP TABLE gam.[UserAppPrm] ";
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  stmt = " DROP VIEW gam.[UserAppPrm] ";
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  // The empty catch below swallows this last attempt's error, so even when none of
                  // the three drops succeeds the method still goes on to the second CREATE.
                  try
                  {
                     stmt = " DROP FUNCTION gam.[UserAppPrm] ";
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // This retry has no catch of its own: if it fails, for instance because the gam schema
            // does not exist or the name is still taken, the exception propagates out of
            // CreateUserAppPrm and the index blocks are not run.
            stmt = " CREATE TABLE gam.[UserAppPrm] ([RepId] int NOT NULL , [UserGUID] nchar(40) NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [UserAppPrmToken] nchar(254) NOT NULL , [UserAppPrmType] nchar(1) NOT NULL , [UserAppPrmInh] BIT NOT NULL , [UserAppPrmCreDate] datetime NULL , [UserAppPrmCreUser] nvarchar(250) NULL , [UserAppPrmUpdDate] datetime NULL , [UserAppPrmUpdUser] nvarchar(250) NULL , [AppPrmName] nchar(254) NOT NULL , PRIMARY KEY([RepId], [UserGUID], [AppId], [AppPrmGUID], [UserAppPrmToken]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // The index statements name gam.UserAppPrm, so they run only after the table exists. On
         // failure the catch drops the index and creates it again; neither of those two statements
         // is guarded, so an error in either propagates to the caller.
         try
         {
            // With RepId, AppId and AppPrmGUID leading, a query can find every user's grant of one
            // permission of one application within a repository by seeking; the primary key cannot
            // do this because UserGUID sits between RepId and AppId.
            stmt = " CREATE NONCLUSTERED INDEX [IUSERAPPPRM1] ON gam.[UserAppPrm] ([RepId] ,[AppId] ,[AppPrmGUID] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            stmt = " DROP INDEX [IUSERAPPPRM1] ON gam.[UserAppPrm] ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            // The drop runs unconditionally before the re-create; if the first CREATE INDEX failed
            // for a reason other than an existing index, this drop can itself fail and its
            // exception leaves the method.
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [IUSERAPPPRM1] ON gam.[UserAppPrm] ([RepId] ,[AppId] ,[AppPrmGUID] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         try
         {
            // Leading with UserGUID serves lookups of all of one user's permission rows, which the
            // primary key cannot seek because UserGUID is its second column after RepId.
            stmt = " CREATE NONCLUSTERED INDEX [IUSERAPPPRM2] ON gam.[UserAppPrm] ([UserGUID] ,[RepId] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            stmt = " DROP INDEX [IUSERAPPPRM2] ON gam.[UserAppPrm] ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [IUSERAPPPRM2] ON gam.[UserAppPrm] ([UserGUID] ,[RepId] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Creates gam.UserMemAppRoleRest with the same create, drop-and-retry pattern and no
      /// secondary indexes. All five columns are NOT NULL and together form the primary key, so a
      /// row is nothing but its key: inserting the same user, repository, application, role and
      /// token twice is rejected.
      /// </summary>
      public void CreateUserMemAppRoleRest( )
      {
         string stmt;
         stmt = "";
         try
         {
            stmt = " CREATE TABLE gam.[UserMemAppRoleRest] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemAppRoleAppId] decimal( 12) NOT NULL , [UserMemAppRoleRoleId] decimal( 12) NOT NULL , [UserMemAppRoleRestToken] nchar(40) NOT NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId], [UserMemAppRoleRestToken]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               stmt = " DROP TABLE gam.[UserMemAppRoleRest] ";
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  stmt = " DROP VIEW gam.[UserMemAppRoleRest] ";
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     stmt = " DROP FUNCTION gam.[UserMemAppRoleRest] ";
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // Unguarded retry: a second failure propagates to the caller with no further cleanup.
            stmt = " CREATE TABLE gam.[UserMemAppRoleRest] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemAppRoleAppId] decimal( 12) NOT NULL , [UserMemAppRoleRoleId] decimal( 12) NOT NULL , [UserMemAppRoleRestToken] nchar(40) NOT NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId], [UserMemAppRoleRestToken]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Creates gam.AppRoleRest keyed on repository, application id, role id and a 40-character
      /// token, so one application role can carry several rows that differ only in token. No
      /// secondary index is built; lookups by RepId, AppRoleAppId and AppRoleRoleId can use the
      /// leading columns of the primary key.
      /// </summary>
      public void CreateAppRoleRest( )
      {
         string stmt;
         stmt = "";
         try
         {
            stmt = " CREATE TABLE gam.[AppRoleRest] ([RepId] int NOT NULL , [AppRoleAppId] decimal( 12) NOT NULL , [AppRoleRoleId] decimal( 12) NOT NULL , [AppRoleRestToken] nchar(40) NOT NULL , PRIMARY KEY([RepId], [AppRoleAppId], [AppRoleRoleId], [AppRoleRestToken]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            // Same fallback order as the other tables: table, then view, then function, each tried
            // only after the previous drop threw.
            try
            {
               stmt = " DROP TABLE gam.[AppRoleRest] ";
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  stmt = " DROP VIEW gam.[AppRoleRest] ";
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     stmt = " DROP FUNCTION gam.[AppRoleRest] ";
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // As elsewhere, a failure of this second CREATE reaches the caller.
            stmt = " CREATE TABLE gam.[AppRoleRest] ([RepId] int NOT NULL , [AppRoleAppId] decimal( 12) NOT NULL , [AppRoleRoleId] decimal( 12) NOT NULL , [AppRoleRestToken] nchar(40) NOT NULL , PRIMARY KEY([RepId], [AppRoleAppId], [AppRoleRoleId], [AppRoleRestToken]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Creates gam.OauthGrantUserApp and then four nonclustered indexes, each in its own try
      /// block, so an index recovered by drop-and-recreate in one block does not stop the next. Its
      /// primary key is just RepId and OGUserAppCode, so a code is unique within a repository
      /// regardless of user or application.
      /// </summary>
      public void CreateOauthGrantUserApp( )
      {
         string stmt;
         stmt = "";
         try
         {
            // OGUserAppStatus is a single NOT NULL character and AppPrmGUID is required, while the
            // session and refresh tokens and every date column are nullable, so a row can be
            // inserted before any token or grant date exists.
            stmt = " CREATE TABLE gam.[OauthGrantUserApp] ([RepId] int NOT NULL , [OGUserAppCode] nchar(120) NOT NULL , [AppId] decimal( 12) NOT NULL , [UserGUID] nchar(40) NOT NULL , [OGUserAppSesToken] nchar(120) NULL , [OGUserAppRefreshToken] nchar(40) NULL , [OGUserAppGrantDate] datetime NULL , [OGUserAppRevokedDate] datetime NULL , [OGUserAppCreDate] datetime NULL , [OGUserAppCreUser] nvarchar(250) NULL , [OGUserAppUpdDate] datetime NULL , [OGUserAppUpdUser] nvarchar(250) NULL , [AppPrmGUID] nchar(40) NOT NULL , [OGUserAppExpire] datetime NULL , [OGUserAppStatus] nchar(1) NOT NULL , PRIMARY KEY([RepId], [OGUserAppCode]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               stmt = " DROP TABLE gam.[OauthGrantUserApp] ";
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  stmt = " DROP VIEW gam.[OauthGrantUserApp] ";
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     stmt = " DROP FUNCTION gam.[OauthGrantUserApp] ";
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // If this retry throws, none of the four index blocks below run.
            stmt = " CREATE TABLE gam.[OauthGrantUserApp] ([RepId] int NOT NULL , [OGUserAppCode] nchar(120) NOT NULL , [AppId] decimal( 12) NOT NULL , [UserGUID] nchar(40) NOT NULL , [OGUserAppSesToken] nchar(120) NULL , [OGUserAppRefreshToken] nchar(40) NULL , [OGUserAppGrantDate] datetime NULL , [OGUserAppRevokedDate] datetime NULL , [OGUserAppCreDate] datetime NULL , [OGUserAppCreUser] nvarchar(250) NULL , [OGUserAppUpdDate] datetime NULL , [OGUserAppUpdUser] nvarchar(250) NULL , [AppPrmGUID] nchar(40) NOT NULL , [OGUserAppExpire] datetime NULL , [OGUserAppStatus] nchar(1) NOT NULL , PRIMARY KEY([RepId], [OGUserAppCode]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         try
         {
            // Leading with UserGUID lets a query find all of one user's grant rows, which the
            // (RepId, OGUserAppCode) primary key cannot seek.
            stmt = " CREATE NONCLUSTERED INDEX [IOAUTHGRANTUSERAPP1] ON gam.[OauthGrantUserApp] ([UserGUID] ,[RepId] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            stmt = " DROP INDEX [IOAUTHGRANTUSERAPP1] ON gam.[OauthGrantUserApp] ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [IOAUTHGRANTUSERAPP1] ON gam.[OauthGrantUserApp] ([UserGUID] ,[RepId] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         try
         {
            // Same column order as IUSERAPPPRM1 and IAPPAUTHREQ1, supporting searches by
            // repository, application and permission GUID.
            stmt = " CREATE NONCLUSTERED INDEX [IOAUTHGRANTUSERAPP2] ON gam.[OauthGrantUserApp] ([RepId] ,[AppId] ,[AppPrmGUID] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            stmt = " DROP INDEX [IOAUTHGRANTUSERAPP2] ON gam.[OauthGrantUserApp] ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [IOAUTHGRANTUSERAPP2] ON gam.[OauthGrantUserApp] ([RepId] ,[AppId] ,[AppPrmGUID] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         try
         {
            // The index is declared NONCLUSTERED without UNIQUE, so it speeds lookups of a session
            // token within a repository but does not stop two rows sharing one; rows whose
            // OGUserAppSesToken is NULL are indexed too.
            stmt = " CREATE NONCLUSTERED INDEX [UOAUTHGRANTUSERAPPTOKEN] ON gam.[OauthGrantUserApp] ([RepId] ,[OGUserAppSesToken] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            stmt = " DROP INDEX [UOAUTHGRANTUSERAPPTOKEN] ON gam.[OauthGrantUserApp] ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [UOAUTHGRANTUSERAPPTOKEN] ON gam.[OauthGrantUserApp] ([RepId] ,[OGUserAppSesToken] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         try
         {
            // Serves searches by repository, user and application filtered on status; because
            // OGUserAppStatus is last, a seek on the first three columns alone still works, while
            // a status-only filter cannot seek.
            stmt = " CREATE NONCLUSTERED INDEX [UOAUTHGRANTUSERAPP] ON gam.[OauthGrantUserApp] ([RepId] ,[UserGUID] ,[AppId] ,[OGUserAppStatus] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            stmt = " DROP INDEX [UOAUTHGRANTUSERAPP] ON gam.[OauthGrantUserApp] ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [UOAUTHGRANTUSERAPP] ON gam.[OauthGrantUserApp] ([RepId] ,[UserGUID] ,[AppId] ,[OGUserAppStatus] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Creates gam.RoleAppPrmProp with no secondary indexes. The seven-column primary key nests a
      /// property id and token under a role's permission on an application, so one role permission
      /// can hold many property rows. Every column is NOT NULL, including the creation and update
      /// date and user columns, so each insert must supply all four audit values.
      /// </summary>
      public void CreateRoleAppPrmProp( )
      {
         string stmt;
         stmt = "";
         try
         {
            // RoleId and AppId as decimal(12) store up to twelve digits each, and RoleAppPrmToken
            // has the same nchar(254) width as UserAppPrmToken in gam.UserAppPrm.
            stmt = " CREATE TABLE gam.[RoleAppPrmProp] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [RoleAppPrmToken] nchar(254) NOT NULL , [RoleAppPrmPropId] nchar(60) NOT NULL , [RoleAppPrmPropToken] nchar(40) NOT NULL , [RoleAppPrmPropValue] nvarchar(2048) NOT NULL , [RoleAppPrmPropCreDate] datetime NOT NULL , [RoleAppPrmPropCreUser] nvarchar(250) NOT NULL , [RoleAppPrmPropUpdDate] datetime NOT NULL , [RoleAppPrmPropUpdUser] nvarchar(250) NOT NULL , PRIMARY KEY([RepId], [RoleId], [AppId], [AppPrmGUID], [RoleAppPrmToken], [RoleAppPrmPropId], [RoleAppPrmPropToken]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               stmt = " DROP TABLE gam.[RoleAppPrmProp] ";
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  stmt = " DROP VIEW gam.[RoleAppPrmProp] ";
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     stmt = " DROP FUNCTION gam.[RoleAppPrmProp] ";
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // As in the other methods, this retry is unguarded and any failure reaches the caller.
            stmt = " CREATE TABLE gam.[RoleAppPrmProp] ([RepId] int NOT NULL , [RoleId] decimal( 12) NOT NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [RoleAppPrmToken] nchar(254) NOT NULL , [RoleAppPrmPropId] nchar(60) NOT NULL , [RoleAppPrmPropToken] nchar(40) NOT NULL , [RoleAppPrmPropValue] nvarchar(2048) NOT NULL , [RoleAppPrmPropCreDate] datetime NOT NULL , [RoleAppPrmPropCreUser] nvarchar(250) NOT NULL , [RoleAppPrmPropUpdDate] datetime NOT NULL , [RoleAppPrmPropUpdUser] nvarchar(250) NOT NULL , PRIMARY KEY([RepId], [RoleId], [AppId], [AppPrmGUID], [RoleAppPrmToken], [RoleAppPrmPropId], [RoleAppPrmPropToken]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Creates gam.AppAuthReq, keyed on RepId and a 254-character request id, then one index on
      /// application and permission. AppAuthReqCreated is required while AppAuthReqAuthorized and
      /// AppAuthReqRevoked are nullable datetimes, so a new request row can be stored before either
      /// event has a time.
      /// </summary>
      public void CreateAppAuthReq( )
      {
         string stmt;
         stmt = "";
         try
         {
            // The redirect URL column is nvarchar(2048), so values longer than 2048 characters are
            // rejected by the database; AppAuthReqResponseType holds at most five characters,
            // padded to five by nchar.
            stmt = " CREATE TABLE gam.[AppAuthReq] ([RepId] int NOT NULL , [AppAuthReqId] nchar(254) NOT NULL , [AppAuthReqRedirURL] nvarchar(2048) NOT NULL , [AppAuthReqResponseType] nchar(5) NOT NULL , [AppAuthReqAuthorized] datetime NULL , [AppAuthReqRevoked] datetime NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [AppAuthReqCreated] datetime NOT NULL , [AppAuthReqUserAppPrmCode] nchar(80) NULL , [AppAuthReqSesToken] nchar(120) NULL , PRIMARY KEY([RepId], [AppAuthReqId]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               stmt = " DROP TABLE gam.[AppAuthReq] ";
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  stmt = " DROP VIEW gam.[AppAuthReq] ";
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     stmt = " DROP FUNCTION gam.[AppAuthReq] ";
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            stmt = " CREATE TABLE gam.[AppAuthReq] ([RepId] int NOT NULL , [AppAuthReqId] nchar(254) NOT NULL , [AppAuthReqRedirURL] nvarchar(2048) NOT NULL , [AppAuthReqResponseType] nchar(5) NOT NULL , [AppAuthReqAuthorized] datetime NULL , [AppAuthReqRevoked] datetime NULL , [AppId] decimal( 12) NOT NULL , [AppPrmGUID] nchar(40) NOT NULL , [AppAuthReqCreated] datetime NOT NULL , [AppAuthReqUserAppPrmCode] nchar(80) NULL , [AppAuthReqSesToken] nchar(120) NULL , PRIMARY KEY([RepId], [AppAuthReqId]))  ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // Reached only after the table exists; if the retried CREATE TABLE above threw, this
         // block never runs.
         try
         {
            stmt = " CREATE NONCLUSTERED INDEX [IAPPAUTHREQ1] ON gam.[AppAuthReq] ([RepId] ,[AppId] ,[AppPrmGUID] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            // As with the other indexes, this drop and the following create are unguarded, so an
            // error in either leaves CreateAppAuthReq.
            stmt = " DROP INDEX [IAPPAUTHREQ1] ON gam.[AppAuthReq] ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [IAPPAUTHREQ1] ON gam.[AppAuthReq] ([RepId] ,[AppId] ,[AppPrmGUID] ) ";
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

   }

}
