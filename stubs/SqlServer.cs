// Stand-in for SQL Server, the server that the "GAM" data store connects to; it is not SQL Server.
// Its whole state is readable text: the file server.txt in its folder, one record a line, fields
// split by tabs (database, schema, table with its column definitions and key, index, view,
// function, login, user, role member). A folder that does not exist is a server that cannot be
// reached; a record "version<TAB>n" sets the major version that it reports, 16 when there is none.
// It runs only the statement forms that the reorganization sends; any other text is a syntax error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Stubs
{
	/// <summary>
	/// What a failed statement says of the object it names, so that a command can apply its mask.
	/// </summary>
	public enum SqlFailure { AlreadyExists, DoesNotExist, Other }

	public class SqlServerException : Exception
	{
		public readonly SqlFailure Failure;

		public SqlServerException( SqlFailure failure, string message ) : base(message)
		{
			Failure = failure;
		}
	}

	public class SqlServer
	{
		// A bracketed name, in which "]]" stands for "]", and a name qualified by its schema.
		const string Id = @"\[((?:[^\]]|\]\])*)\]";
		const string Obj = @"(\w+)\." + Id;
		readonly string folder;
		List<string[]> records;

		public SqlServer( string folder )
		{
			this.folder = folder;
		}

		public int MajorVersion
		{
			get
			{
				Load();
				string[] version = Find("version");
				return version == null ? 16 : int.Parse(version[1]);
			}
		}

		/// <summary>
		/// Checks that the server is reached and that the database exists, and gives the name that
		/// the connection is in: an empty name is master.
		/// </summary>
		public string Open( string database )
		{
			Load();
			database = string.IsNullOrEmpty(database) ? "master" : database;
			if ( !DatabaseExists(database) )
				throw new SqlServerException(SqlFailure.DoesNotExist, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
			return database;
		}

		/// <summary>
		/// Runs one statement in the database; a query gives its rows, any other statement null.
		/// Parameters are bound by name. A statement that fails changes nothing.
		/// </summary>
		public List<string[]> Execute( string database, string sql, IDictionary<string, object> parameters )
		{
			Load();
			List<string[]> rows = Run(database, sql, parameters);
			if ( rows == null )
				File.WriteAllLines(Path.Combine(folder, "server.txt"), records.Select(r => string.Join("\t", r)));
			return rows;
		}

		void Load( )
		{
			if ( !Directory.Exists(folder) )
				throw new SqlServerException(SqlFailure.Other, "A network-related error occurred while establishing a connection to SQL Server. The server was not found or was not accessible: " + folder + " does not exist.");
			string file = Path.Combine(folder, "server.txt");
			records = File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToList() : new List<string[]>();
		}

		List<string[]> Run( string db, string sql, IDictionary<string, object> parameters )
		{
			Match m;
			if ( ( m = Statement(sql, @"CREATE\s+DATABASE\s+" + Id) ).Success )
			{
				string name = Name(m, 1);
				if ( DatabaseExists(name) )
					throw new SqlServerException(SqlFailure.AlreadyExists, "Database '" + name + "' already exists. Choose a different database name.");
				records.Add(new[] {"database", name});
			}
			else if ( ( m = Statement(sql, @"IF\s+NOT\s+EXISTS\s*\(\s*SELECT\s+\*\s+FROM\s+sys\.schemas\s+WHERE\s+name\s*=\s*N'((?:[^']|'')*)'\s*\)\s*EXEC\s*\(\s*'((?:[^']|'')*)'\s*\)") ).Success )
			{
				if ( Find("schema", db, Literal(m, 1)) == null )
					Run(db, Literal(m, 2), parameters);
			}
			else if ( ( m = Statement(sql, @"CREATE\s+SCHEMA\s+" + Id) ).Success )
			{
				string name = Name(m, 1);
				if ( Find("schema", db, name) != null )
					throw new SqlServerException(SqlFailure.AlreadyExists, "There is already an object named '" + name + "' in the database.");
				records.Add(new[] {"schema", db, name});
			}
			else if ( ( m = Statement(sql, @"CREATE\s+LOGIN\s+" + Id + @"\s+FROM\s+WINDOWS") ).Success )
			{
				string name = Name(m, 1);
				if ( Find("login", name) != null )
					throw new SqlServerException(SqlFailure.AlreadyExists, "The server principal '" + name + "' already exists.");
				records.Add(new[] {"login", name});
			}
			else if ( ( m = Statement(sql, @"CREATE\s+USER\s+" + Id + @"\s+FOR\s+LOGIN\s+" + Id) ).Success )
			{
				string name = Name(m, 1), login = Name(m, 2);
				if ( Find("login", login) == null )
					throw new SqlServerException(SqlFailure.DoesNotExist, "'" + login + "' is not a valid login or you do not have permission.");
				if ( Find("user", db, name) != null )
					throw new SqlServerException(SqlFailure.AlreadyExists, "User, group, or role '" + name + "' already exists in the current database.");
				records.Add(new[] {"user", db, name, login});
			}
			else if ( ( m = Statement(sql, @"EXEC\s+sp_addrolemember\s+N'((?:[^']|'')*)'\s*,\s*N'((?:[^']|'')*)'") ).Success )
			{
				string role = Literal(m, 1), user = Literal(m, 2);
				if ( Find("user", db, user) == null )
					throw new SqlServerException(SqlFailure.DoesNotExist, "User or role '" + user + "' does not exist in this database.");
				if ( Find("member", db, role, user) == null )
					records.Add(new[] {"member", db, role, user});
			}
			else if ( ( m = Statement(sql, @"CREATE\s+TABLE\s+" + Obj + @"\s*\((.*)\)") ).Success )
				CreateTable(db, m.Groups[1].Value, Name(m, 2), List(m.Groups[3].Value));
			else if ( ( m = Statement(sql, @"DROP\s+(TABLE|VIEW|FUNCTION)\s+" + Obj) ).Success )
			{
				string kind = m.Groups[1].Value.ToLowerInvariant(), schema = m.Groups[2].Value, name = Name(m, 3);
				string[] found = Find(kind, db, schema, name);
				if ( found == null )
					throw new SqlServerException(SqlFailure.DoesNotExist, "Cannot drop the " + kind + " '" + schema + "." + name + "', because it does not exist or you do not have permission.");
				records.Remove(found);
				records.RemoveAll(r => Is(r, "index", db, schema, name));
			}
			else if ( ( m = Statement(sql, @"CREATE\s+(UNIQUE\s+)?NONCLUSTERED\s+INDEX\s+" + Id + @"\s+ON\s+" + Obj + @"\s*\((.*)\)") ).Success )
				CreateIndex(db, m.Groups[3].Value, Name(m, 4), Name(m, 2), m.Groups[1].Success, m.Groups[5].Value.Trim());
			else if ( ( m = Statement(sql, @"DROP\s+INDEX\s+" + Id + @"\s+ON\s+" + Obj) ).Success )
			{
				string[] found = Find("index", db, m.Groups[2].Value, Name(m, 3), Name(m, 1));
				if ( found == null )
					throw new SqlServerException(SqlFailure.DoesNotExist, "Cannot drop the index '" + m.Groups[2].Value + "." + Name(m, 3) + "." + Name(m, 1) + "', because it does not exist or you do not have permission.");
				records.Remove(found);
			}
			else if ( ( m = Statement(sql, @"SELECT\s+TABLE_NAME\s*,\s*TABLE_SCHEMA\s+FROM\s+INFORMATION_SCHEMA\.TABLES\s+WHERE\s+\(\s*TABLE_NAME\s*=\s*(@\w+)\s*\)\s+AND\s+\(\s*TABLE_SCHEMA\s*=\s*(@\w+)\s*\)") ).Success )
			{
				string name = Parameter(parameters, m.Groups[1].Value), schema = Parameter(parameters, m.Groups[2].Value);
				return records.Where(r => Is(r, "table", db, schema, name) || Is(r, "view", db, schema, name)).Select(r => new[] {r[3], r[2]}).ToList();
			}
			else
				throw new SqlServerException(SqlFailure.Other, "Incorrect syntax near '" + sql.Trim().Split(' ')[0] + "'.");
			return null;
		}

		void CreateTable( string db, string schema, string table, List<string> definitions )
		{
			if ( Find("schema", db, schema) == null )
				throw new SqlServerException(SqlFailure.DoesNotExist, "The specified schema name \"" + schema + "\" either does not exist or you do not have permission to use it.");
			if ( new[] {"table", "view", "function"}.Any(kind => Find(kind, db, schema, table) != null) )
				throw new SqlServerException(SqlFailure.AlreadyExists, "There is already an object named '" + table + "' in the database.");
			var columns = new List<string>();
			foreach ( string definition in definitions.Where(d => !IsKey(d)) )
			{
				string column = Column(definition, @"\s+\S.*");
				if ( columns.Contains(column, StringComparer.OrdinalIgnoreCase) )
					throw new SqlServerException(SqlFailure.Other, "Column names in each table must be unique. Column name '" + column + "' in table '" + table + "' is specified more than once.");
				columns.Add(column);
			}
			foreach ( string key in definitions.Where(IsKey) )
				Columns(List(Regex.Match(key, @"\((.*)\)").Groups[1].Value), "", columns);
			records.Add(new[] {"table", db, schema, table}.Concat(definitions).ToArray());
		}

		void CreateIndex( string db, string schema, string table, string index, bool unique, string columns )
		{
			string[] found = Find("table", db, schema, table);
			if ( found == null )
				throw new SqlServerException(SqlFailure.DoesNotExist, "Cannot find the object \"" + schema + "." + table + "\" because it does not exist or you do not have permissions.");
			if ( Find("index", db, schema, table, index) != null )
				throw new SqlServerException(SqlFailure.AlreadyExists, "The operation failed because an index or statistics with name '" + index + "' already exists on table '" + schema + "." + table + "'.");
			Columns(List(columns), @"(\s+(ASC|DESC))?", found.Skip(4).Where(d => !IsKey(d)).Select(d => Column(d, @"\s+\S.*")).ToList());
			records.Add(new[] {"index", db, schema, table, index, unique ? "UNIQUE" : "NONCLUSTERED", columns});
		}

		/// <summary>
		/// Checks that each name of a key or an index is a column of the table.
		/// </summary>
		void Columns( List<string> names, string suffix, List<string> columns )
		{
			foreach ( string column in names.Select(n => Column(n, suffix)) )
				if ( !columns.Contains(column, StringComparer.OrdinalIgnoreCase) )
					throw new SqlServerException(SqlFailure.Other, "Column name '" + column + "' does not exist in the target table or view.");
		}

		static string Column( string text, string rest )
		{
			Match m = Regex.Match(text, @"^\s*" + Id + rest + @"\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if ( !m.Success )
				throw new SqlServerException(SqlFailure.Other, "Incorrect syntax near '" + text.Trim() + "'.");
			return Name(m, 1);
		}

		static bool IsKey( string definition )
		{
			return Regex.IsMatch(definition, @"^PRIMARY\s+KEY\s*\(", RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Splits a list at the commas that no parenthesis encloses.
		/// </summary>
		static List<string> List( string text )
		{
			var items = new List<string>();
			int depth = 0, start = 0;
			for ( int i = 0; i < text.Length; i++ )
			{
				if ( text[i] == '(' )
					depth++;
				else if ( text[i] == ')' )
					depth--;
				else if ( text[i] == ',' && depth == 0 )
				{
					items.Add(text.Substring(start, i - start).Trim());
					start = i + 1;
				}
			}
			items.Add(text.Substring(start).Trim());
			return items;
		}

		bool DatabaseExists( string name )
		{
			return string.Equals(name, "master", StringComparison.OrdinalIgnoreCase) || Find("database", name) != null;
		}

		string[] Find( params string[] key )
		{
			return records.FirstOrDefault(r => Is(r, key));
		}

		/// <summary>
		/// Names are compared as the server's default collation does, without regard to case; a
		/// null key field matches nothing.
		/// </summary>
		static bool Is( string[] record, params string[] key )
		{
			return record.Length >= key.Length && key.Select((k, i) => k != null && string.Equals(k, record[i], StringComparison.OrdinalIgnoreCase)).All(b => b);
		}

		static string Parameter( IDictionary<string, object> parameters, string name )
		{
			object value = null;
			if ( parameters == null || !parameters.TryGetValue(name, out value) )
				throw new SqlServerException(SqlFailure.Other, "Must declare the scalar variable \"" + name + "\".");
			return value as string;
		}

		static Match Statement( string sql, string pattern )
		{
			return Regex.Match(sql, @"^\s*" + pattern + @"\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		static string Name( Match m, int group )
		{
			return m.Groups[group].Value.Replace("]]", "]");
		}

		static string Literal( Match m, int group )
		{
			return m.Groups[group].Value.Replace("''", "'");
		}
	}
}
