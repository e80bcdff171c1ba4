/*
 * Creates eight tables in the gam schema with SQL Server-style DDL: repository countries, user
 * questions and their per-language texts, authentication type properties and language texts,
 * countries and their language names, and user role memberships. Three of the methods also add a
 * secondary index after the table. Every method follows one pattern: try CREATE TABLE, and on any
 * failure try to drop whatever holds that name (first as a table, then as a view, then as a
 * function), then issue the CREATE again. Each statement is built on the shared RGZ field against
 * dsDefault, so RGZ only ever holds the command currently running. No foreign keys are declared,
 * so these methods do not depend on each other's order.
 */
using System;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.Resources;
using GeneXus.Reorg;

namespace Jalnora.Security.API {
	public partial class reorg : GXReorganization {
      /// <summary>
      /// The catch below fires on any failure of the first CREATE, not only a name clash. An
      /// exception from the second CREATE leaves the method, so the index step is never reached.
      /// </summary>
      public void CreateRepositoryCountry( )
      {
         String sStmt;
         try
         {
            // The composite key allows each country once per repository. Rows (1, 'UY') and (2,
            // 'UY') can both exist, but a second (1, 'UY') is rejected. CountryId is fixed-length
            // nchar(9), so shorter codes are stored padded with spaces to nine characters.
            sStmt = " CREATE TABLE gam.[RepositoryCountry] ([RepId] int NOT NULL , [CountryId] nchar(9) NOT NULL , [RepCountryCreDate] datetime NULL , [RepCountryCreUser] nvarchar(250) NULL , [RepCountryUpdDate] datetime NULL , [RepCountryUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [CountryId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            // CREATE statements and the table and view drops all use this mask. Only the function
            // drops and index drops put GX_MASKOBJEXIST in place of GX_NOMASK.
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            // Drop releases this command before RGZ is reassigned. Every statement in the file is
            // built, run and dropped the same way on the one field.
            RGZ.Drop();
         }
         catch
         {
            // Each drop in this chain runs only if the one before it threw. If the name is held by
            // a table, the first drop removes it and the view and function drops are skipped. If
            // it is held by a view, the table drop fails and the view drop takes over.
            try
            {
               sStmt = " DROP TABLE gam.[RepositoryCountry] " ;
               RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  sStmt = " DROP VIEW gam.[RepositoryCountry] " ;
                  RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  // This is the last fallback, and its empty catch swallows any error. The method
                  // therefore always goes on to the second CREATE, whether or not anything was
                  // dropped.
                  try
                  {
                     sStmt = " DROP FUNCTION gam.[RepositoryCountry] " ;
                     RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // Repeats the first CREATE word for word. If the two texts ever differ, the resulting
            // table shape would depend on which path ran.
            sStmt = " CREATE TABLE gam.[RepositoryCountry] ([RepId] int NOT NULL , [CountryId] nchar(9) NOT NULL , [RepCountryCreDate] datetime NULL , [RepCountryCreUser] nvarchar(250) NULL , [RepCountryUpdDate] datetime NULL , [RepCountryUpdUser] nvarchar(250) NULL , PRIMARY KEY([RepId], [CountryId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // This is reached only once a newly created table exists, because any failure above has
         // already left the method. An index on CountryId alone serves lookups by country, which
         // the primary key cannot serve directly since it leads with RepId.
         try
         {
            sStmt = " CREATE NONCLUSTERED INDEX [IREPOSITORYCOUNTRY1] ON gam.[RepositoryCountry] ([CountryId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            // This drop has no try of its own. If it throws, the exception leaves the method and
            // the index is not recreated.
            sStmt = " DROP INDEX [IREPOSITORYCOUNTRY1] ON gam.[RepositoryCountry] " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            sStmt = " CREATE NONCLUSTERED INDEX [IREPOSITORYCOUNTRY1] ON gam.[RepositoryCountry] ([CountryId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }
      /// <summary>
      /// Stores one row per repository, question and language code under the key (RepId, QstUserId,
      /// QstUserLngId). For example, question 5 in repository 1 can carry one row for each of three
      /// language codes. The table and fallback pattern match the method above, but no secondary
      /// index follows.
      /// </summary>
      public void CreateRepQuestionUserLng( )
      {
         String sStmt;
         try
         {
            // The name and description columns are fixed-length nchar(254) and nullable. A stored
            // value is padded to 254 characters, so callers that compare lengths see the padded
            // size. QstUserLngId is likewise padded to three characters.
            sStmt = " CREATE TABLE gam.[RepQuestionUserLng] ([RepId] int NOT NULL , [QstUserId] int NOT NULL , [QstUserLngId] nchar(3) NOT NULL , [QstUserNameLng] nchar(254) NULL , [QstUserDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [QstUserId], [QstUserLngId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            // Works the same as the table, view and function drop chain in the first method.
            // Whichever drop succeeds ends the chain early.
            try
            {
               sStmt = " DROP TABLE gam.[RepQuestionUserLng] " ;
               RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  sStmt = " DROP VIEW gam.[RepQuestionUserLng] " ;
                  RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     sStmt = " DROP FUNCTION gam.[RepQuestionUserLng] " ;
                     RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // This is the final attempt. Its failure propagates to the caller with no further
            // cleanup.
            sStmt = " CREATE TABLE gam.[RepQuestionUserLng] ([RepId] int NOT NULL , [QstUserId] int NOT NULL , [QstUserLngId] nchar(3) NOT NULL , [QstUserNameLng] nchar(254) NULL , [QstUserDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [QstUserId], [QstUserLngId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }
      /// <summary>
      /// Creates the question table, then a unique index on (RepId, QstUserGUID). When the index
      /// step runs, the table has just been created on either path, so it holds no rows yet.
      /// </summary>
      public void CreateRepQuestionUser( )
      {
         String sStmt;
         try
         {
            // Unlike the other tables in this file, the audit dates, audit users and GUID are all
            // NOT NULL. Every insert must supply creation and update values as well as a
            // 40-character GUID.
            sStmt = " CREATE TABLE gam.[RepQuestionUser] ([RepId] int NOT NULL , [QstUserId] int NOT NULL , [QstUserName] nchar(254) NULL , [QstUserDsc] nchar(254) NULL , [QstUserCreDate] datetime NOT NULL , [QstUserCreUser] nvarchar(250) NOT NULL , [QstUserUpdDate] datetime NOT NULL , [QstUserUpdUser] nvarchar(250) NOT NULL , [QstUserGUID] nchar(40) NOT NULL , PRIMARY KEY([RepId], [QstUserId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               sStmt = " DROP TABLE gam.[RepQuestionUser] " ;
               RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  sStmt = " DROP VIEW gam.[RepQuestionUser] " ;
                  RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     sStmt = " DROP FUNCTION gam.[RepQuestionUser] " ;
                     RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // Must match the statement in the try above. Otherwise the unique index below would be
            // built against a different column set depending on the path taken.
            sStmt = " CREATE TABLE gam.[RepQuestionUser] ([RepId] int NOT NULL , [QstUserId] int NOT NULL , [QstUserName] nchar(254) NULL , [QstUserDsc] nchar(254) NULL , [QstUserCreDate] datetime NOT NULL , [QstUserCreUser] nvarchar(250) NOT NULL , [QstUserUpdDate] datetime NOT NULL , [QstUserUpdUser] nvarchar(250) NOT NULL , [QstUserGUID] nchar(40) NOT NULL , PRIMARY KEY([RepId], [QstUserId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // The uniqueness is scoped per repository. The same GUID value may appear in repositories
         // 1 and 2, but a second row in repository 1 with that GUID is rejected. This is separate
         // from the primary key, which makes (RepId, QstUserId) unique.
         try
         {
            sStmt = " CREATE UNIQUE NONCLUSTERED INDEX [UREPQSTUSERGUID] ON gam.[RepQuestionUser] ([RepId] ,[QstUserGUID] ) " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            // This drop is unguarded, as in the first method. A throw here skips recreating the
            // unique index.
            sStmt = " DROP INDEX [UREPQSTUSERGUID] ON gam.[RepQuestionUser] " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            sStmt = " CREATE UNIQUE NONCLUSTERED INDEX [UREPQSTUSERGUID] ON gam.[RepQuestionUser] ([RepId] ,[QstUserGUID] ) " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }
      /// <summary>
      /// Has no secondary index. The primary key spans four columns, and the last of them is the
      /// token.
      /// </summary>
      public void CreateAuthenticationTypeProp( )
      {
         String sStmt;
         try
         {
            // Because AutTypePropToken is part of the key, one property id of one authentication
            // type can hold several values that differ only by token. AutTypePropValue is the only
            // variable-length, nullable data column, and it holds up to 2048 characters.
            sStmt = " CREATE TABLE gam.[AuthenticationTypeProp] ([RepId] int NOT NULL , [AutTypeName] nchar(60) NOT NULL , [AutTypePropId] nchar(60) NOT NULL , [AutTypePropToken] nchar(40) NOT NULL , [AutTypePropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               // An existing table under this name is dropped with all its rows before the table
               // is recreated empty.
               sStmt = " DROP TABLE gam.[AuthenticationTypeProp] " ;
               RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  sStmt = " DROP VIEW gam.[AuthenticationTypeProp] " ;
                  RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     sStmt = " DROP FUNCTION gam.[AuthenticationTypeProp] " ;
                     RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            sStmt = " CREATE TABLE gam.[AuthenticationTypeProp] ([RepId] int NOT NULL , [AutTypeName] nchar(60) NOT NULL , [AutTypePropId] nchar(60) NOT NULL , [AutTypePropToken] nchar(40) NOT NULL , [AutTypePropValue] nvarchar(2048) NULL , PRIMARY KEY([RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }
      /// <summary>
      /// Holds per-language names and descriptions of an authentication type under the key (RepId,
      /// AutTypeName, AutTypeLngId). It uses the same nchar(60) AutTypeName shape as the property
      /// table, but no constraint ties the two together.
      /// </summary>
      public void CreateAuthenticationTypeLng( )
      {
         String sStmt;
         try
         {
            // As in the question language table, the name and description columns are nullable
            // fixed-length nchar(254), and the language id is padded to three characters.
            sStmt = " CREATE TABLE gam.[AuthenticationTypeLng] ([RepId] int NOT NULL , [AutTypeName] nchar(60) NOT NULL , [AutTypeLngId] nchar(3) NOT NULL , [AutTypeNameLng] nchar(254) NULL , [AutTypeDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AutTypeName], [AutTypeLngId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               sStmt = " DROP TABLE gam.[AuthenticationTypeLng] " ;
               RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  sStmt = " DROP VIEW gam.[AuthenticationTypeLng] " ;
                  RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     sStmt = " DROP FUNCTION gam.[AuthenticationTypeLng] " ;
                     RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            sStmt = " CREATE TABLE gam.[AuthenticationTypeLng] ([RepId] int NOT NULL , [AutTypeName] nchar(60) NOT NULL , [AutTypeLngId] nchar(3) NOT NULL , [AutTypeNameLng] nchar(254) NULL , [AutTypeDscLng] nchar(254) NULL , PRIMARY KEY([RepId], [AutTypeName], [AutTypeLngId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }
      /// <summary>
      /// Has no RepId column, so each country's name per language is shared by all repositories.
      /// The key (CountryId, CountryLngId) allows one name per country and language code.
      /// </summary>
      public void CreateCountryLng( )
      {
         String sStmt;
         try
         {
            // CountryNameLng is NOT NULL. Unlike the other language tables here, a language row
            // cannot exist without its text.
            sStmt = " CREATE TABLE gam.[CountryLng] ([CountryId] nchar(9) NOT NULL , [CountryLngId] nchar(3) NOT NULL , [CountryNameLng] nchar(120) NOT NULL , PRIMARY KEY([CountryId], [CountryLngId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               sStmt = " DROP TABLE gam.[CountryLng] " ;
               RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  sStmt = " DROP VIEW gam.[CountryLng] " ;
                  RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     sStmt = " DROP FUNCTION gam.[CountryLng] " ;
                     RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            sStmt = " CREATE TABLE gam.[CountryLng] ([CountryId] nchar(9) NOT NULL , [CountryLngId] nchar(3) NOT NULL , [CountryNameLng] nchar(120) NOT NULL , PRIMARY KEY([CountryId], [CountryLngId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }
      /// <summary>
      /// Keyed by CountryId alone, with the same nchar(9) type used by the two other tables that
      /// carry a country id. Since no foreign keys are declared, any of the three can be created
      /// first.
      /// </summary>
      public void CreateCountry( )
      {
         String sStmt;
         try
         {
            // Country_iso_3 is a required three-character code, while the four audit columns are
            // nullable. The name is nchar(120), matching CountryNameLng in the language table.
            sStmt = " CREATE TABLE gam.[Country] ([CountryId] nchar(9) NOT NULL , [CountryName] nchar(120) NOT NULL , [Country_iso_3] nchar(3) NOT NULL , [CountryCreDate] datetime NULL , [CountryCreUser] nvarchar(250) NULL , [CountryUpdDate] datetime NULL , [CountryUpdUser] nvarchar(250) NULL , PRIMARY KEY([CountryId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               sStmt = " DROP TABLE gam.[Country] " ;
               RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  sStmt = " DROP VIEW gam.[Country] " ;
                  RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     sStmt = " DROP FUNCTION gam.[Country] " ;
                     RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            sStmt = " CREATE TABLE gam.[Country] ([CountryId] nchar(9) NOT NULL , [CountryName] nchar(120) NOT NULL , [Country_iso_3] nchar(3) NOT NULL , [CountryCreDate] datetime NULL , [CountryCreUser] nvarchar(250) NULL , [CountryUpdDate] datetime NULL , [CountryUpdUser] nvarchar(250) NULL , PRIMARY KEY([CountryId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }
      /// <summary>
      /// Creates role memberships keyed by user GUID, repository and role id, then a non-unique
      /// index for lookups by role.
      /// </summary>
      public void CreateUserMemRole( )
      {
         String sStmt;
         try
         {
            // decimal(12) has scale 0, so the role id holds whole numbers of up to twelve digits,
            // at most 999,999,999,999. The key leads with UserGUID, so one user's memberships
            // across repositories sit together in key order.
            sStmt = " CREATE TABLE gam.[UserMemRole] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemRoleRoleId] decimal( 12) NOT NULL , [UserMemRoleCreDate] datetime NULL , [UserMemRoleCreUser] nvarchar(250) NULL , [UserMemRoleUpdDate] datetime NULL , [UserMemRoleUpdUser] nvarchar(250) NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemRoleRoleId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               sStmt = " DROP TABLE gam.[UserMemRole] " ;
               RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  sStmt = " DROP VIEW gam.[UserMemRole] " ;
                  RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     sStmt = " DROP FUNCTION gam.[UserMemRole] " ;
                     RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // This fallback CREATE repeats the earlier text. If it fails, the membership table is
            // left absent and the index step is skipped.
            sStmt = " CREATE TABLE gam.[UserMemRole] ([UserGUID] nchar(40) NOT NULL , [RepId] int NOT NULL , [UserMemRoleRoleId] decimal( 12) NOT NULL , [UserMemRoleCreDate] datetime NULL , [UserMemRoleCreUser] nvarchar(250) NULL , [UserMemRoleUpdDate] datetime NULL , [UserMemRoleUpdUser] nvarchar(250) NULL , PRIMARY KEY([UserGUID], [RepId], [UserMemRoleRoleId]))  " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         try
         {
            // Serves listing the members of one role within a repository. The primary key cannot
            // do this directly, because it starts with UserGUID rather than RepId.
            sStmt = " CREATE NONCLUSTERED INDEX [IUSERMEMROLEROLE] ON gam.[UserMemRole] ([RepId] ,[UserMemRoleRoleId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            // This drop is unguarded, so a throw here ends the method before the index is
            // recreated.
            sStmt = " DROP INDEX [IUSERMEMROLEROLE] ON gam.[UserMemRole] " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            // The last statement in the file. Its failure, like every unguarded one above,
            // propagates to whoever called the method.
            sStmt = " CREATE NONCLUSTERED INDEX [IUSERMEMROLEROLE] ON gam.[UserMemRole] ([RepId] ,[UserMemRoleRoleId] ) " ;
            RGZ = new GxCommand(dsDefault.Db, sStmt, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }
	}
}
