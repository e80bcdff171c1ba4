/*
 * Creates or recreates SQL Server tables in the gam schema, plus secondary indexes on two of them,
 * as part of a partial reorg class that shares the RGZ command field and the dsDefault data store
 * with code elsewhere in the class. Each Create method first tries a plain CREATE TABLE. If that
 * throws, it tries to drop a table, then a view, then a function of the same name, stopping at the
 * first drop that succeeds and ignoring a failure of the last one. It then runs the same CREATE
 * again and lets any error from it reach the caller. Index statements come after the table in the
 * same method, because they name that table, and use a shorter drop-then-recreate fallback.
 */
using System;
using System.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Reorg;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public partial class reorg : GXReorganization
   {
      /// <summary>
      /// Makes the ApplicationLng table keyed by (RepId, AppId, AppLngId). A second insert with the
      /// same three values is rejected by the primary key.
      /// </summary>
      public  void CreateApplicationLng( )
      {
         // stmt holds the SQL text of the statement about to run, and each step overwrites it
         // before building a command.
         String stmt ;
         try
         {
            // AppLngId is fixed-length nchar(3), so a two-character value such as "es" is stored
            // padded to "es ". decimal(12) has scale 0, so AppId holds whole numbers of up to 12
            // digits.
            stmt = " CREATE TABLE gam.[ApplicationLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppLngId] nchar(3) NOT NULL , [AppNameLng] nchar(254) NOT NULL , [AppDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AppId], [AppLngId]))  " ;
            // The command runs on the connection of dsDefault. RGZ is a class field, not a local,
            // and every statement in every method here replaces it.
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            // The two flags are combined with bitwise OR. This pair is used for every CREATE and
            // for the table and view drops, while each last-resort DROP FUNCTION uses
            // GX_MASKOBJEXIST in place of GX_NOMASK.
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            // If this throws, for example because the name is already taken, control jumps to the
            // catch and the Drop on the next line is skipped.
            RGZ.ExecuteStmt();
            // The command is released here only when ExecuteStmt returned normally.
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            // This clears the name so the CREATE can be retried. A table drop is tried first, a
            // view drop only if that threw, and a function drop only if both threw.
            try
            {
               // DROP TABLE removes the table together with all its rows, so the recreated table
               // starts empty.
               stmt = " DROP TABLE gam.[ApplicationLng] " ;
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch ( Exception e1 )
            {
               try
               {
                  // This is reached only when DROP TABLE threw, for example because the name
                  // belongs to a view rather than a table.
                  stmt = " DROP VIEW gam.[ApplicationLng] " ;
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch ( Exception e2 )
               {
                  // Any exception from this final drop is swallowed, so execution goes on to the
                  // CREATE below whether or not any object was removed.
                  try
                  {
                     stmt = " DROP FUNCTION gam.[ApplicationLng] " ;
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch ( Exception e3 )
                  {
                  }
               }
            }
            // This retry sits outside every inner try. If it fails again, for example because none
            // of the three drops removed the object, the exception leaves CreateApplicationLng.
            stmt = " CREATE TABLE gam.[ApplicationLng] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppLngId] nchar(3) NOT NULL , [AppNameLng] nchar(254) NOT NULL , [AppDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AppId], [AppLngId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Makes the Auditory table keyed by (RepId, AudId), then its IAUDITORY1 index on AudActId.
      /// The index block runs after the table block only if that block did not throw.
      /// </summary>
      public  void CreateAuditory( )
      {
         String stmt ;
         try
         {
            // Sixteen columns, of which only the first seven are NOT NULL, so an insert must
            // supply those seven. AudActPreDet and AudActCurDet hold up to 2048 characters each.
            stmt = " CREATE TABLE gam.[Auditory] ([RepId] int NOT NULL , [AudId] int NOT NULL , [AudSesRepId] int NOT NULL , [AudSesToken] nchar(120) NOT NULL , [AudDate] datetime NOT NULL , [AudActId] decimal( 12) NOT NULL , [AudPgmName] nchar(254) NOT NULL , [AudActKey1] decimal( 12) NULL , [AudActKey2] decimal( 12) NULL , [AudActKey3] decimal( 12) NULL , [AudActKey4] decimal( 12) NULL , [AudActPreDet] nvarchar(2048) NULL , [AudActCurDet] nvarchar(2048) NULL , [AudActionKeyGUID1] nchar(40) NULL , [AudActionKeyGUID2] nchar(40) NULL , [AudActionKeyChar1] nchar(254) NULL , PRIMARY KEY([RepId], [AudId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            try
            {
               // If gam.Auditory is an existing table, this succeeds, the view and function drops
               // are skipped, and the CREATE below runs on a free name.
               stmt = " DROP TABLE gam.[Auditory] " ;
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch ( Exception e1 )
            {
               try
               {
                  // This is reached only if DROP TABLE threw.
                  stmt = " DROP VIEW gam.[Auditory] " ;
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch ( Exception e2 )
               {
                  try
                  {
                     // This is the last attempt, and its exception, if any, is discarded by the
                     // empty catch.
                     stmt = " DROP FUNCTION gam.[Auditory] " ;
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch ( Exception e3 )
                  {
                  }
               }
            }
            // If this second CREATE throws, the method ends there and the index block below is
            // never attempted.
            stmt = " CREATE TABLE gam.[Auditory] ([RepId] int NOT NULL , [AudId] int NOT NULL , [AudSesRepId] int NOT NULL , [AudSesToken] nchar(120) NOT NULL , [AudDate] datetime NOT NULL , [AudActId] decimal( 12) NOT NULL , [AudPgmName] nchar(254) NOT NULL , [AudActKey1] decimal( 12) NULL , [AudActKey2] decimal( 12) NULL , [AudActKey3] decimal( 12) NULL , [AudActKey4] decimal( 12) NULL , [AudActPreDet] nvarchar(2048) NULL , [AudActCurDet] nvarchar(2048) NULL , [AudActionKeyGUID1] nchar(40) NULL , [AudActionKeyGUID2] nchar(40) NULL , [AudActionKeyChar1] nchar(254) NULL , PRIMARY KEY([RepId], [AudId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // The CREATE INDEX needs gam.Auditory to exist, which the block above ensures by reaching
         // this point.
         try
         {
            // The index covers only AudActId, so filters on that column alone can seek it.
            stmt = " CREATE NONCLUSTERED INDEX [IAUDITORY1] ON gam.[Auditory] ([AudActId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            // This runs when the first CREATE INDEX throws, for example because an index with this
            // name already exists. There is no nested try here, so a failure of this drop or of
            // the second create reaches the caller.
            stmt = " DROP INDEX [IAUDITORY1] ON gam.[Auditory] " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            // This is the second attempt at the index, identical to the first.
            stmt = " CREATE NONCLUSTERED INDEX [IAUDITORY1] ON gam.[Auditory] ([AudActId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Makes AuditoryAction with a single-column key, AudActId decimal(12), the same type as
      /// Auditory.AudActId. These statements declare no foreign key between the two tables, and
      /// this method has no index step.
      /// </summary>
      public  void CreateAuditoryAction( )
      {
         String stmt ;
         try
         {
            // AudActDsc is nchar(254) NOT NULL, so every row needs a value, stored space-padded to
            // 254 characters.
            stmt = " CREATE TABLE gam.[AuditoryAction] ([AudActId] decimal( 12) NOT NULL , [AudActDsc] nchar(254) NOT NULL , PRIMARY KEY([AudActId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            try
            {
               // If this succeeds, the two nested attempts below never run.
               stmt = " DROP TABLE gam.[AuditoryAction] " ;
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch ( Exception e1 )
            {
               try
               {
                  // This is tried only when the name could not be dropped as a table.
                  stmt = " DROP VIEW gam.[AuditoryAction] " ;
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch ( Exception e2 )
               {
                  try
                  {
                     // The empty catch that follows means that a failure here still leads to the
                     // retry.
                     stmt = " DROP FUNCTION gam.[AuditoryAction] " ;
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch ( Exception e3 )
                  {
                  }
               }
            }
            // An exception from this retry propagates out of CreateAuditoryAction.
            stmt = " CREATE TABLE gam.[AuditoryAction] ([AudActId] decimal( 12) NOT NULL , [AudActDsc] nchar(254) NOT NULL , PRIMARY KEY([AudActId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Makes AppMenuProp, whose key spans five columns. A row with the same RepId, AppId,
      /// AppMnuId and AppMnuPropId is allowed as long as AppMnuPropToken differs.
      /// </summary>
      public  void CreateAppMenuProp( )
      {
         String stmt ;
         try
         {
            // Of the six columns, only APPMnuPropValue may be NULL, and it holds up to 2048
            // characters. The other five form the primary key and are all NOT NULL.
            stmt = " CREATE TABLE gam.[AppMenuProp] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuPropId] nchar(60) NOT NULL , [AppMnuPropToken] nchar(40) NOT NULL , [APPMnuPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuPropId], [AppMnuPropToken]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            try
            {
               // Dropping the table discards every stored row before the recreate.
               stmt = " DROP TABLE gam.[AppMenuProp] " ;
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch ( Exception e1 )
            {
               try
               {
                  // This is reached only if DROP TABLE threw.
                  stmt = " DROP VIEW gam.[AppMenuProp] " ;
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch ( Exception e2 )
               {
                  try
                  {
                     // This is the last attempt, and its failure is ignored.
                     stmt = " DROP FUNCTION gam.[AppMenuProp] " ;
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch ( Exception e3 )
                  {
                  }
               }
            }
            // This retry is unguarded, so its error goes to the caller.
            stmt = " CREATE TABLE gam.[AppMenuProp] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppMnuId] decimal( 12) NOT NULL , [AppMnuPropId] nchar(60) NOT NULL , [AppMnuPropToken] nchar(40) NOT NULL , [APPMnuPropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [AppId], [AppMnuId], [AppMnuPropId], [AppMnuPropToken]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Makes AppEnvironment keyed by (RepId, AppId, AppEnvId). This method creates no secondary
      /// index.
      /// </summary>
      public  void CreateAppEnvironment( )
      {
         String stmt ;
         try
         {
            // AppEnvSrvHttps is BIT NOT NULL, so every row holds 0 or 1. AppEnvSrvPort is a
            // nullable int, and AppEnvOrder is a required int. The four creation and update
            // columns are nullable.
            stmt = " CREATE TABLE gam.[AppEnvironment] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppEnvId] decimal( 12) NOT NULL , [AppEnvGUID] nchar(40) NOT NULL , [AppEnvSrvHost] nchar(120) NOT NULL , [AppEnvSrvPort] int NULL , [AppEnvSrvVirDir] nchar(120) NULL , [AppEnvSrvHttps] BIT NOT NULL , [AppEnvSrvPgmPac] nchar(254) NULL , [AppEnvSrvPgmExt] nchar(60) NULL , [AppEnvOrder] int NOT NULL , [AppEnvName] nchar(120) NULL , [AppEnvCreDate] datetime NULL , [AppEnvCreUser] nvarchar(250) NULL , [AppEnvUpdDate] datetime NULL , [AppEnvUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppEnvId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            try
            {
               // If this succeeds, the view and function attempts are skipped.
               stmt = " DROP TABLE gam.[AppEnvironment] " ;
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch ( Exception e1 )
            {
               try
               {
                  // This is tried only when DROP TABLE threw.
                  stmt = " DROP VIEW gam.[AppEnvironment] " ;
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch ( Exception e2 )
               {
                  try
                  {
                     // A failure here is swallowed, and the retry below still runs.
                     stmt = " DROP FUNCTION gam.[AppEnvironment] " ;
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch ( Exception e3 )
                  {
                  }
               }
            }
            // This retry is outside every inner try, so a second failure ends the method with an
            // exception.
            stmt = " CREATE TABLE gam.[AppEnvironment] ([RepId] int NOT NULL , [AppId] decimal( 12) NOT NULL , [AppEnvId] decimal( 12) NOT NULL , [AppEnvGUID] nchar(40) NOT NULL , [AppEnvSrvHost] nchar(120) NOT NULL , [AppEnvSrvPort] int NULL , [AppEnvSrvVirDir] nchar(120) NULL , [AppEnvSrvHttps] BIT NOT NULL , [AppEnvSrvPgmPac] nchar(254) NULL , [AppEnvSrvPgmExt] nchar(60) NULL , [AppEnvOrder] int NOT NULL , [AppEnvName] nchar(120) NULL , [AppEnvCreDate] datetime NULL , [AppEnvCreUser] nvarchar(250) NULL , [AppEnvUpdDate] datetime NULL , [AppEnvUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [AppId], [AppEnvId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Makes SessionHistoryLogAtt keyed by (RepId, SesHisToken, SesHisAttUserLog), so one token
      /// can carry several rows as long as each SesHisAttUserLog value differs.
      /// </summary>
      public  void CreateSessionHistoryLogAtt( )
      {
         String stmt ;
         try
         {
            // SesHisToken is nchar(120), the same type as SessionHistory.SesHisToken and
            // Auditory.AudSesToken. SesHisAttQtyLog is smallint, so it stays between -32768 and
            // 32767.
            stmt = " CREATE TABLE gam.[SessionHistoryLogAtt] ([RepId] int NOT NULL , [SesHisToken] nchar(120) NOT NULL , [SesHisAttUserLog] nvarchar(250) NOT NULL , [SesHisAttQtyLog] smallint NOT NULL , PRIMARY KEY([RepId], [SesHisToken], [SesHisAttUserLog]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            try
            {
               // If this drop succeeds, the table is recreated empty.
               stmt = " DROP TABLE gam.[SessionHistoryLogAtt] " ;
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch ( Exception e1 )
            {
               try
               {
                  // This is reached only if DROP TABLE threw.
                  stmt = " DROP VIEW gam.[SessionHistoryLogAtt] " ;
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch ( Exception e2 )
               {
                  try
                  {
                     // This is the final attempt, and the empty catch after it discards any error.
                     stmt = " DROP FUNCTION gam.[SessionHistoryLogAtt] " ;
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch ( Exception e3 )
                  {
                  }
               }
            }
            // An error from this retry propagates to the caller.
            stmt = " CREATE TABLE gam.[SessionHistoryLogAtt] ([RepId] int NOT NULL , [SesHisToken] nchar(120) NOT NULL , [SesHisAttUserLog] nvarchar(250) NOT NULL , [SesHisAttQtyLog] smallint NOT NULL , PRIMARY KEY([RepId], [SesHisToken], [SesHisAttUserLog]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Makes SessionHistory keyed by (RepId, SesHisToken), then three indexes in order: on
      /// OpeSysId, on BrwId, and on (UserGUID, RepId). Each index has its own
      /// create-or-drop-and-recreate block, and an exception in any block stops the blocks after
      /// it.
      /// </summary>
      public  void CreateSessionHistory( )
      {
         String stmt ;
         try
         {
            // Of the 34 columns, 17 are NOT NULL: the first nineteen except BrwId and OpeSysId.
            // SesHisSharedData, SesHisExtToken3 and SesHisJson are NVARCHAR(MAX), with no fixed
            // length limit. SesHisTimeOut is smallint, so it cannot exceed 32767.
            stmt = " CREATE TABLE gam.[SessionHistory] ([RepId] int NOT NULL , [SesHisToken] nchar(120) NOT NULL , [SesHisLogin] nvarchar(250) NOT NULL , [SesHisDate] datetime NOT NULL , [SesHisSts] nchar(1) NOT NULL , [SesHisType] smallint NOT NULL , [SesHisURL] nvarchar(2048) NOT NULL , [SesHisIPAdd] nchar(60) NOT NULL , [BrwId] smallint NULL , [OpeSysId] smallint NULL , [SesHisLastAcc] datetime NOT NULL , [SesHisLastURL] nvarchar(2048) NOT NULL , [SesHisTimeOut] smallint NOT NULL , [SesHisExtToken] nchar(120) NOT NULL , [SesHisLogAtt] int NOT NULL , [SesHisLogDate] datetime NOT NULL , [SesHisSharedData] NVARCHAR(MAX) NOT NULL , [SesHisEndDate] datetime NOT NULL , [UserGUID] nchar(40) NOT NULL , [SesHisExtToken2] nvarchar(1024) NULL , [SesHisAppId] decimal( 12) NULL , [SesHisRefreshToken] nchar(40) NULL , [SesHisDeviceId] nchar(40) NULL , [SesHisAppTokenExp] datetime NULL , [SesHisOauthTokenMaxRenew] smallint NULL , [SesHisOauthTokenExpires] int NULL , [SesHisOauthScope] nvarchar(2048) NULL , [SesHisExtToken3] NVARCHAR(MAX) NULL , [SesHisExtTokenExpires] datetime NULL , [SesHisExtTokenRefresh] nvarchar(2000) NULL , [SesHisAutTypeName] nchar(60) NULL , [SesHisJson] NVARCHAR(MAX) NULL , [SesHisIdToken] nvarchar(4000) NULL , [SesHisEndedByOtherLogin] BIT NULL , PRIMARY KEY([RepId], [SesHisToken]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            try
            {
               // If this succeeds, the recreated table starts with no rows.
               stmt = " DROP TABLE gam.[SessionHistory] " ;
               RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch ( Exception e1 )
            {
               try
               {
                  // This is tried only if the name could not be dropped as a table.
                  stmt = " DROP VIEW gam.[SessionHistory] " ;
                  RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch ( Exception e2 )
               {
                  try
                  {
                     // This is the last attempt, and its failure is ignored.
                     stmt = " DROP FUNCTION gam.[SessionHistory] " ;
                     RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch ( Exception e3 )
                  {
                  }
               }
            }
            // If this retry throws, none of the three index blocks below runs.
            stmt = " CREATE TABLE gam.[SessionHistory] ([RepId] int NOT NULL , [SesHisToken] nchar(120) NOT NULL , [SesHisLogin] nvarchar(250) NOT NULL , [SesHisDate] datetime NOT NULL , [SesHisSts] nchar(1) NOT NULL , [SesHisType] smallint NOT NULL , [SesHisURL] nvarchar(2048) NOT NULL , [SesHisIPAdd] nchar(60) NOT NULL , [BrwId] smallint NULL , [OpeSysId] smallint NULL , [SesHisLastAcc] datetime NOT NULL , [SesHisLastURL] nvarchar(2048) NOT NULL , [SesHisTimeOut] smallint NOT NULL , [SesHisExtToken] nchar(120) NOT NULL , [SesHisLogAtt] int NOT NULL , [SesHisLogDate] datetime NOT NULL , [SesHisSharedData] NVARCHAR(MAX) NOT NULL , [SesHisEndDate] datetime NOT NULL , [UserGUID] nchar(40) NOT NULL , [SesHisExtToken2] nvarchar(1024) NULL , [SesHisAppId] decimal( 12) NULL , [SesHisRefreshToken] nchar(40) NULL , [SesHisDeviceId] nchar(40) NULL , [SesHisAppTokenExp] datetime NULL , [SesHisOauthTokenMaxRenew] smallint NULL , [SesHisOauthTokenExpires] int NULL , [SesHisOauthScope] nvarchar(2048) NULL , [SesHisExtToken3] NVARCHAR(MAX) NULL , [SesHisExtTokenExpires] datetime NULL , [SesHisExtTokenRefresh] nvarchar(2000) NULL , [SesHisAutTypeName] nchar(60) NULL , [SesHisJson] NVARCHAR(MAX) NULL , [SesHisIdToken] nvarchar(4000) NULL , [SesHisEndedByOtherLogin] BIT NULL , PRIMARY KEY([RepId], [SesHisToken]))  " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // This first index block runs only once gam.SessionHistory exists.
         try
         {
            // This is a single-column index on the nullable OpeSysId.
            stmt = " CREATE NONCLUSTERED INDEX [ISESHISTORYOS] ON gam.[SessionHistory] ([OpeSysId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            // This runs when the first CREATE INDEX throws. No try guards the drop or the second
            // create, so their errors reach the caller.
            stmt = " DROP INDEX [ISESHISTORYOS] ON gam.[SessionHistory] " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [ISESHISTORYOS] ON gam.[SessionHistory] ([OpeSysId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // This second index block runs only if the OpeSysId block finished without an exception.
         try
         {
            stmt = " CREATE NONCLUSTERED INDEX [ISESHISTORYBRW] ON gam.[SessionHistory] ([BrwId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            // This drops and recreates the BrwId index. A failure here propagates and skips the
            // UserGUID index.
            stmt = " DROP INDEX [ISESHISTORYBRW] ON gam.[SessionHistory] " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            stmt = " CREATE NONCLUSTERED INDEX [ISESHISTORYBRW] ON gam.[SessionHistory] ([BrwId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // The index leads with UserGUID, so filters on UserGUID, or on UserGUID plus RepId, can
         // seek it. A filter on RepId alone cannot use its order.
         try
         {
            stmt = " CREATE NONCLUSTERED INDEX [ISESHISUSER] ON gam.[SessionHistory] ([UserGUID] ,[RepId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch ( Exception e )
         {
            // This runs when the CREATE above throws, for example because an index with this name
            // already exists.
            stmt = " DROP INDEX [ISESHISUSER] ON gam.[SessionHistory] " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            // This is the final statement of the method. On success, every object this method
            // builds exists.
            stmt = " CREATE NONCLUSTERED INDEX [ISESHISUSER] ON gam.[SessionHistory] ([UserGUID] ,[RepId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, stmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

   }

}
