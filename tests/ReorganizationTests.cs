/*
 * Runs the reorg class against the text-file SqlServer in a per-test folder and checks what it
 * leaves in server.txt, read back by record kind. The constructor empties the folder and resets
 * the static options before each test. Most tests drive a run through Run, which mirrors the
 * host's execute-then-cleanup order. RunWithSettings runs one in a separate AppDomain so that its
 * app config can differ. Parallel runs are disabled because every test shares one folder and the
 * static state in GXReorganization and ReorgExecute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Reorg;
using Jalnora.Security.API;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Reorganization.Tests
{
	/// <summary>
	/// Each test starts from an empty SQL Server stand-in, in the folder that the tests' App.config
	/// names, and runs the reorganization as the host does.
	/// </summary>
	public class ReorganizationTests
	{
		/// <summary>
		/// The same "sqlserver" folder that RunWithSettings writes as GAM.ServerFolder, so both
		/// kinds of run reach one server.
		/// </summary>
		static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlserver");
		static readonly string State = Path.Combine(Folder, "server.txt");

		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts from a folder with no
		/// server.txt, where only master exists.
		/// </summary>
		public ReorganizationTests( )
		{
			if ( Directory.Exists(Folder) )
				Directory.Delete(Folder, true);
			Directory.CreateDirectory(Folder);
			// The options are static, so a forced or resumed run from one test would otherwise
			// carry into the next.
			GXReorganization.SetOptions(false, false, false);
		}

		/// <summary>
		/// UtilsCleanup runs even when execute throws, as in the host; the object is returned so a
		/// caller can read CheckError.
		/// </summary>
		static reorg Run( reorg reorganization )
		{
			try
			{
				reorganization.execute();
			}
			finally
			{
				reorganization.UtilsCleanup();
			}
			return reorganization;
		}

		/// <summary>
		/// Runs the reorganization, counting records only, as a program whose app config names
		/// this database and sets the setup-database preference.
		/// </summary>
		static void RunWithSettings( string database, bool setupDatabase )
		{
			// The value of setupDatabase is written as "True" or "False", and MustSetupDB compares
			// it ignoring case.
			string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.config");
			File.WriteAllText(config, "<configuration><appSettings><add key=\"GAM.ServerFolder\" value=\"sqlserver\" />"
				+ "<add key=\"GAM.Database\" value=\"" + database + "\" /><add key=\"SetupDatabase\" value=\"" + setupDatabase + "\" />"
				+ "</appSettings></configuration>");
			// ConfigurationManager reads the config file of the AppDomain it runs in, so a new
			// domain is the way to give one run its own GAM.Database and SetupDatabase settings.
			AppDomain program = AppDomain.CreateDomain("program", null, new AppDomainSetup {ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config});
			try
			{
				// Static fields are per AppDomain, so the options must be set inside the new
				// domain; DoCallBack takes a static method with no arguments.
				program.DoCallBack(RunRecordCountOnly);
			}
			finally
			{
				AppDomain.Unload(program);
			}
		}

		static void RunRecordCountOnly( )
		{
			GXReorganization.SetOptions(false, true, false);
			Assert.Null(Run(new reorg()).CheckError);
		}

		static List<string[]> Records( string kind )
		{
			// The first field of a record is its kind, for example "table", followed by database,
			// schema and name.
			return File.ReadAllLines(State).Select(l => l.Split('\t')).Where(r => r[0] == kind).ToList();
		}

		[Fact]
		public void RecordCountOnlyMakesTheDatabaseAndSchemaAndNoTable( )
		{
			GXReorganization.SetOptions(false, true, false);
			Assert.Null(Run(new reorg()).CheckError);
			Assert.Equal("GAMRepository", Assert.Single(Records("database"))[1]);
			Assert.Equal(new[] {"schema", "GAMRepository", "gam"}, Assert.Single(Records("schema")));
			Assert.Empty(Records("table"));
		}

		[Fact]
		public void AnOldServerIsRefusedUnlessTheRunResumes( )
		{
			// A "version" record makes MajorVersion report 8 instead of 16.
			File.WriteAllText(Path.Combine(Folder, "server.txt"), "version\t8\n");
			Assert.Contains("2005", Run(new reorg()).CheckError);
			Assert.Empty(Records("table"));
			// Resume skips the server-version check, so the same old server is accepted.
			GXReorganization.SetOptions(false, true, true);
			Assert.Null(Run(new reorg()).CheckError);
		}

		[Fact]
		public void AnUnreachableServerFailsTheRunWithTheConnectionMessage( )
		{
			// With the folder gone, every Load throws the network-related message, which reaches
			// the caller through execute.
			Directory.Delete(Folder);
			Exception failure = Assert.ThrowsAny<Exception>(() => Run(new reorg()));
			Assert.Contains("was not found or was not accessible", failure.Message);
			// A caller's context that saw the server unreachable still names its database once the
			// server is back, so the repository is not built in master.
			GxContext context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			// LoadDataStores only reads settings, so loading into the context succeeds even while
			// the server is unreachable; the run itself fails.
			Assert.ThrowsAny<Exception>(() => Run(new reorg(context)));
			Directory.CreateDirectory(Folder);
			Assert.Null(Run(new reorg(context)).CheckError);
			Assert.Equal("GAMRepository", Assert.Single(Records("database"))[1]);
			Assert.Equal(83, Records("table").Count(r => r[1] == "GAMRepository"));
		}

		[Fact]
		public void ANewServerGetsTheDatabaseTheSchemaAndAllTablesWithTheirIndexes( )
		{
			Assert.Null(Run(new reorg()).CheckError);
			Assert.Equal("GAMRepository", Assert.Single(Records("database"))[1]);
			Assert.Single(Records("schema"));
			Assert.Equal(83, Records("table").Where(r => r[1] == "GAMRepository" && r[2] == "gam").Select(r => r[3]).Distinct().Count());
			string[] indexes = Records("index").Select(r => r[3] + "." + r[4]).ToArray();
			Assert.Contains("Role.IROLESECPOL", indexes);
			Assert.Contains("EventSuscription.UEVENTSUSCRIPTION", indexes);
			Assert.Contains("UserHisPwd.UUSERHISPWD", indexes);
		}

		[Fact]
		public void AnExistingEmptyDatabaseGetsTheSchemaAndTablesWithoutBeingCreatedAgain( )
		{
			// Execute writes server.txt itself, since CREATE DATABASE returns no rows.
			new SqlServer(Folder).Execute("master", "CREATE DATABASE [GAMRepository]", null);
			Assert.Null(Run(new reorg()).CheckError);
			Assert.Single(Records("database"));
			Assert.Single(Records("schema"));
			Assert.Equal(83, Records("table").Count);
		}

		[Fact]
		public void ASecondRunIsRefusedOnTheBuiltRepositoryAndDropsNothing( )
		{
			Run(new reorg());
			string built = File.ReadAllText(State);
			// The refusal names UserProp, and the state file stays identical byte for byte, so
			// nothing was dropped.
			Assert.Contains("UserProp", Run(new reorg()).CheckError);
			Assert.Equal(built, File.ReadAllText(State));
		}

		[Fact]
		public void AForcedRunDropsAndCreatesEveryTableAgain( )
		{
			Run(new reorg());
			string built = File.ReadAllText(State);
			// Each table gets a column of its own that only a table built again goes without.
			File.WriteAllLines(State, File.ReadAllLines(State).Select(l => l.StartsWith("table\t") ? l + "\t[Old] int NULL" : l));
			GXReorganization.SetOptions(true, false, false);
			Assert.Null(Run(new reorg()).CheckError);
			// Equality with the first build shows that every table lost its added [Old] column, so
			// each one was dropped and created again.
			Assert.Equal(built, File.ReadAllText(State));
		}

		[Fact]
		public void TheSetupDatabasePreferenceGrantsTheDefaultWebUserTheNewDatabase( )
		{
			RunWithSettings("GAMRepository", true);
			string user = Environment.UserName;
			Assert.Equal(user, Assert.Single(Records("login"))[1]);
			Assert.Equal(new[] {"user", "GAMRepository", user, user}, Assert.Single(Records("user")));
			// Sorted so that the test does not depend on the order in which the two roles are
			// granted.
			Assert.Equal(new[] {"db_datareader", "db_datawriter"}, Records("member").Where(r => r[1] == "GAMRepository" && r[3] == user).Select(r => r[2]).OrderBy(r => r));
		}

		[Fact]
		public void ACallersContextIsTheOneTheRunUses( )
		{
			GxContext context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			((GxDataStore)context.GetDataStore("GAM")).Connection.Database = "CallerRepository";
			reorg caller = new reorg(context);
			// Another reorganization, made before the caller's runs, takes none of its blocks.
			new reorg();
			Assert.Null(Run(caller).CheckError);
			Assert.Equal("CallerRepository", Assert.Single(Records("database"))[1]);
			Assert.Equal(83, Records("table").Count(r => r[1] == "CallerRepository"));
		}

		[Fact]
		public void ADatabaseNameHoldingABracketIsCreatedUnderItsExactName( )
		{
			// Name turns "]]" back into "]", so the exact name comes back only if the run doubles
			// the bracket inside [ ]. With the preference off, no login is made.
			RunWithSettings("Odd]Name", false);
			Assert.Equal("Odd]Name", Assert.Single(Records("database"))[1]);
			Assert.Equal("Odd]Name", Assert.Single(Records("schema"))[1]);
			Assert.Empty(Records("login"));
		}

		[Fact]
		public void ATableHoldingTheNameIsRebuiltByItsCreateMethodAlone( )
		{
			SqlServer server = new SqlServer(Folder);
			server.Execute("master", "CREATE DATABASE [GAMRepository]", null);
			server.Execute("GAMRepository", "CREATE SCHEMA [gam]", null);
			server.Execute("GAMRepository", "CREATE TABLE gam.[Role] ([Old] int NOT NULL , PRIMARY KEY([Old]))", null);
			GxContext context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			((GxDataStore)context.GetDataStore("GAM")).Connection.FullConnect();
			new reorg(context).CreateRole();
			string[] role = Assert.Single(Records("table"));
			Assert.Contains("[RoleId] decimal( 12) NOT NULL", role);
			Assert.DoesNotContain("[Old] int NOT NULL", role);
			// The rebuilt Role table has three indexes, and the old definition is gone.
			Assert.Equal(3, Records("index").Count(r => r[3] == "Role"));
		}
	}
}
