using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GeneXus.Reorg;
using Jalnora.Security.API;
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
		static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlserver");

		public ReorganizationTests( )
		{
			if ( Directory.Exists(Folder) )
				Directory.Delete(Folder, true);
			Directory.CreateDirectory(Folder);
			GXReorganization.SetOptions(false, false, false);
		}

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

		static List<string[]> Records( string kind )
		{
			return File.ReadAllLines(Path.Combine(Folder, "server.txt")).Select(l => l.Split('\t')).Where(r => r[0] == kind).ToList();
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
			File.WriteAllText(Path.Combine(Folder, "server.txt"), "version\t8\n");
			Assert.Contains("2005", Run(new reorg()).CheckError);
			Assert.Empty(Records("table"));
			GXReorganization.SetOptions(false, true, true);
			Assert.Null(Run(new reorg()).CheckError);
		}

		[Fact]
		public void AnUnreachableServerFailsTheRunWithTheConnectionMessage( )
		{
			Directory.Delete(Folder);
			Exception failure = Assert.ThrowsAny<Exception>(() => Run(new reorg()));
			Assert.Contains("was not found or was not accessible", failure.Message);
		}
	}
}
