using System;
using GeneXus.Reorg;
using Jalnora.Security.API;

namespace Example
{
	/// <summary>
	/// The host's part: starts the reorganization as its command line asks, and says how it ended.
	/// -force skips the check that the repository is not built yet, -recordcount only counts
	/// records, and -resume resumes a run, skipping the server-version and existence checks.
	/// </summary>
	public static class Program
	{
		public static int Main( string[] args )
		{
			GXReorganization.SetOptions(Array.IndexOf(args, "-force") >= 0, Array.IndexOf(args, "-recordcount") >= 0, Array.IndexOf(args, "-resume") >= 0);
			reorg reorganization = new reorg();
			try
			{
				reorganization.execute();
			}
			catch ( Exception e )
			{
				Console.WriteLine("Reorganization failed: " + e.Message);
				return 1;
			}
			finally
			{
				reorganization.UtilsCleanup();
			}
			if ( reorganization.CheckError != null )
			{
				Console.WriteLine("Reorganization refused: " + reorganization.CheckError);
				return 1;
			}
			Console.WriteLine("Reorganization completed.");
			return 0;
		}
	}
}
