/*
 * Creates the tables of the "GAM" data store by registering 83 numbered creation blocks, giving
 * each number a progress message, and submitting all the blocks together. ExecuteReorganization is
 * the entry path. It goes on only when ErrCode is zero, counts tables, and stops there when
 * PrintOnlyRecordCount returns true. Otherwise it runs FirstActions, sets the messages, and then
 * registers and submits the blocks. The tableexist method checks INFORMATION_SCHEMA.TABLES through
 * the cursor that reorg__default defines, and it depends on initialize having built pr_default
 * with the one-element result arrays that getResults fills.
 */
using System ;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
	public partial class reorg : GXReorganization
	{
		/// <summary>
		/// Reports whether a table with this exact name exists in this exact schema. The loop runs
		/// until getStatus(0) returns 101, and each row it reads sets the result to true. If no row
		/// matches, the loop body never runs and the method returns false. If one row matches, the
		/// method copies that row's values into the fields and returns true.
		/// </summary>
		private bool tableexist( string sTableName ,
		                         string sMySchemaName )
		{
			bool returntableexist;
			returntableexist = false;
			/* Using cursor P00012 */
			pr_default.execute(0, new Object[] {sTableName, sMySchemaName});
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Reads the current row from the single-slot arrays that getResults writes at
				// index 0. Each new row overwrites these fields, so after the loop they hold the
				// last row read.
				tablename = P00012_Atablename[0] ;
				ntablename = P00012_ntablename[0] ;
				schemaname = P00012_Aschemaname[0] ;
				nschemaname = P00012_nschemaname[0] ;
				returntableexist = true;
				// Moves the cursor to the next row. Without this call the status would not change
				// and the loop would not end.
				pr_default.readNext(0);
			}
			// Cursor 0 is closed after the loop on both the found and the not-found paths, before
			// the result is returned.
			pr_default.close(0);
			return returntableexist ;
		}

		/// <summary>
		/// Gives outside callers a public way to run cleanup.
		/// </summary>
		public void UtilsCleanup( )
		{
			cleanup();
		}

		public override void cleanup( )
		{
			// CloseOpenCursors has an empty body here, so cleanup currently does nothing more than
			// make this call.
			CloseOpenCursors();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Sets every working field to an empty string or false, then builds the data store
		/// provider. This must run before tableexist, because tableexist uses pr_default and the
		/// P00012 arrays created here.
		/// </summary>
		public override void initialize( )
		{
			DS = new GxDataStore();
			ErrMsg = "";
			DataBaseName = "";
			defaultUsers = new GxStringCollection();
			defaultUser = "";
			sSchemaVar = "";
			sTableName = "";
			sMySchemaName = "";
			tablename = "";
			ntablename = false ;
			schemaname = "";
			nschemaname = false ;
			scmdbuf = "";
			// Each result array has exactly one element, because getResults writes only to index
			// [0]. An empty array would fail when the first row is written.
			P00012_Atablename = new string[] {""} ;
			P00012_ntablename = new bool[] {false} ;
			P00012_Aschemaname = new string[] {""} ;
			P00012_nschemaname = new bool[] {false} ;
			// The helper object supplies the cursor definitions. The outer array holds one buffer
			// list per cursor, so index 0 here belongs to cursor P00012. Inside it, the table name
			// array comes before the schema name array. This matches buf[0] and buf[1] in
			// getResults and the TABLE_NAME, TABLE_SCHEMA column order of the query. Swapping them
			// would store each value in the other field.
			pr_default = new DataStoreProvider(context, new reorg__default(),
				new Object[][] {
					new Object[] {
					P00012_Atablename, P00012_Aschemaname
					}
				}
			);
		}

		/// <summary>
		/// Registers every table-creation block under a number and a block name, with an empty
		/// argument array. The numbers 1 to 83 are the same ones SetPrecedencetables uses for the
		/// messages. For example, number 41 is "CreateUser" here and "User" there. When adding or
		/// removing a table, keep both lists aligned by number.
		/// </summary>
		private void ExecuteOnlyTablesReorganization( )
		{
			ReorgExecute.RegisterBlockForSubmit(1, "CreateUserProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(2, "CreateSysConnectionConfig", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(3, "CreateSessionHistoryLog", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(4, "CreateUserRepositoryProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(5, "CreateSessionLog", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(6, "CreateLoginTmp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(7, "CreateEventSuscriptionProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(8, "CreateEventSuscription", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(9, "CreateUserMemRoleProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(10, "CreateUserMemAppRoleProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(11, "CreateSecurityPolicyProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(12, "CreateRepositoryConnAdd", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(13, "CreateRepositoryConnection", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(14, "CreateUserAppPrmProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(15, "CreateUserAppPrm", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(16, "CreateUserMemAppRoleRest", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(17, "CreateAppRoleRest", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(18, "CreateOauthGrantUserApp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(19, "CreateRoleAppPrmProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(20, "CreateAppAuthReq", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(21, "CreateAppPermissionProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(22, "CreateAppPrmTokenTypeEle", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(23, "CreateRoleAppPrm", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(24, "CreateAppPermissionLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(25, "CreateAppPermission", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(26, "CreateAppPrmTokenTypeLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(27, "CreateAppPrmTokenType", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(28, "CreateRepositoryCountry", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(29, "CreateRepQuestionUserLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(30, "CreateRepQuestionUser", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(31, "CreateAuthenticationTypeProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(32, "CreateAuthenticationTypeLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(33, "CreateCountryLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(34, "CreateCountry", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(35, "CreateUserMemRole", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(36, "CreateUserMemAppRole", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(37, "CreateUserAttMultiValue", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(38, "CreateUserAtt", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(39, "CreateUserRepository", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(40, "CreateUserHisPwd", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(41, "CreateUser", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(42, "CreateAppEnvironmentLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(43, "CreateRepositoryProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(44, "CreateApplicationProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(45, "CreateRoleProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(46, "CreateAppMenuOptionProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(47, "CreateAppMenuOptionLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(48, "CreateAppMenuOption", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(49, "CreateAuditoryActionLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(50, "CreateAppMenuLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(51, "CreateSecurityPolicyLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(52, "CreateRoleLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(53, "CreateRepositoryLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(54, "CreateApplicationNum", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(55, "CreateAppPrmMemPrm", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(56, "CreateAppType", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(57, "CreateApplication", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(58, "CreateAppMenu", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(59, "CreateApplicationLng", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(60, "CreateAuditory", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(61, "CreateAuditoryAction", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(62, "CreateAppMenuProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(63, "CreateAppEnvironment", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(64, "CreateSessionHistoryLogAtt", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(65, "CreateSessionHistory", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(66, "CreateOperatingSystem", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(67, "CreateRoleAppTypePrmProp", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(68, "CreateAppRole", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(69, "CreateAppTypePrmMemPrm", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(70, "CreateAppTypePermission", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(71, "CreateSecurityPolicy", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(72, "CreateRepositoryNum", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(73, "CreateAuthenticationType", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(74, "CreateAppTypeAction", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(75, "CreateAppTypeResource", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(76, "CreateRoleAppTypePrm", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(77, "CreateSessionLogAtt", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(78, "CreateSession", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(79, "CreateRepository", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(80, "CreateBrowser", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(81, "CreateSysPar", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(82, "CreateRoleMemRole", new Object[] {});
			ReorgExecute.RegisterBlockForSubmit(83, "CreateRole", new Object[] {});
		}

		/// <summary>
		/// The body is empty, so the reorganization submits only the blocks registered by
		/// ExecuteOnlyTablesReorganization.
		/// </summary>
		private void ExecuteOnlyRisReorganization( )
		{
		}

		/// <summary>
		/// Both registration steps run first, and SubmitAll runs last, once every block is
		/// registered.
		/// </summary>
		private void ExecuteTablesReorganization( )
		{
			ExecuteOnlyTablesReorganization();
			ExecuteOnlyRisReorganization();
			ReorgExecute.SubmitAll();
		}

		/// <summary>
		/// ExecuteReorganization calls this before ExecuteTablesReorganization, so each block's
		/// message is set before the blocks are submitted.
		/// </summary>
		private void SetPrecedence( )
		{
			SetPrecedencetables();
			SetPrecedenceris();
		}

		/// <summary>
		/// Builds each message from the "GXM_filecrea" resource. The first argument is the table
		/// name and the second is an empty string. The message for each number describes the block
		/// with the same number in ExecuteOnlyTablesReorganization.
		/// </summary>
		private void SetPrecedencetables( )
		{
			SetMsg(1,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserProp", ""})  );
			SetMsg(2,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SysConnectionConfig", ""})  );
			SetMsg(3,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SessionHistoryLog", ""})  );
			SetMsg(4,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserRepositoryProp", ""})  );
			SetMsg(5,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SessionLog", ""})  );
			SetMsg(6,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"LoginTmp", ""})  );
			SetMsg(7,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"EventSuscriptionProp", ""})  );
			SetMsg(8,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"EventSuscription", ""})  );
			SetMsg(9,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserMemRoleProp", ""})  );
			SetMsg(10,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserMemAppRoleProp", ""})  );
			SetMsg(11,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SecurityPolicyProp", ""})  );
			SetMsg(12,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepositoryConnAdd", ""})  );
			SetMsg(13,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepositoryConnection", ""})  );
			SetMsg(14,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserAppPrmProp", ""})  );
			SetMsg(15,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserAppPrm", ""})  );
			SetMsg(16,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserMemAppRoleRest", ""})  );
			SetMsg(17,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppRoleRest", ""})  );
			SetMsg(18,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"OauthGrantUserApp", ""})  );
			SetMsg(19,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RoleAppPrmProp", ""})  );
			SetMsg(20,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppAuthReq", ""})  );
			SetMsg(21,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppPermissionProp", ""})  );
			SetMsg(22,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppPrmTokenTypeEle", ""})  );
			SetMsg(23,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RoleAppPrm", ""})  );
			SetMsg(24,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppPermissionLng", ""})  );
			SetMsg(25,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppPermission", ""})  );
			SetMsg(26,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppPrmTokenTypeLng", ""})  );
			SetMsg(27,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppPrmTokenType", ""})  );
			SetMsg(28,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepositoryCountry", ""})  );
			SetMsg(29,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepQuestionUserLng", ""})  );
			SetMsg(30,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepQuestionUser", ""})  );
			SetMsg(31,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AuthenticationTypeProp", ""})  );
			SetMsg(32,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AuthenticationTypeLng", ""})  );
			SetMsg(33,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"CountryLng", ""})  );
			SetMsg(34,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"Country", ""})  );
			SetMsg(35,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserMemRole", ""})  );
			SetMsg(36,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserMemAppRole", ""})  );
			SetMsg(37,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserAttMultiValue", ""})  );
			SetMsg(38,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserAtt", ""})  );
			SetMsg(39,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserRepository", ""})  );
			SetMsg(40,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"UserHisPwd", ""})  );
			SetMsg(41,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"User", ""})  );
			SetMsg(42,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppEnvironmentLng", ""})  );
			SetMsg(43,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepositoryProp", ""})  );
			SetMsg(44,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"ApplicationProp", ""})  );
			SetMsg(45,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RoleProp", ""})  );
			SetMsg(46,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppMenuOptionProp", ""})  );
			SetMsg(47,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppMenuOptionLng", ""})  );
			SetMsg(48,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppMenuOption", ""})  );
			SetMsg(49,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AuditoryActionLng", ""})  );
			SetMsg(50,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppMenuLng", ""})  );
			SetMsg(51,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SecurityPolicyLng", ""})  );
			SetMsg(52,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RoleLng", ""})  );
			SetMsg(53,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepositoryLng", ""})  );
			SetMsg(54,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"ApplicationNum", ""})  );
			SetMsg(55,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppPrmMemPrm", ""})  );
			SetMsg(56,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppType", ""})  );
			SetMsg(57,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"Application", ""})  );
			SetMsg(58,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppMenu", ""})  );
			SetMsg(59,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"ApplicationLng", ""})  );
			SetMsg(60,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"Auditory", ""})  );
			SetMsg(61,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AuditoryAction", ""})  );
			SetMsg(62,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppMenuProp", ""})  );
			SetMsg(63,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppEnvironment", ""})  );
			SetMsg(64,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SessionHistoryLogAtt", ""})  );
			SetMsg(65,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SessionHistory", ""})  );
			SetMsg(66,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"OperatingSystem", ""})  );
			SetMsg(67,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RoleAppTypePrmProp", ""})  );
			SetMsg(68,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppRole", ""})  );
			SetMsg(69,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppTypePrmMemPrm", ""})  );
			SetMsg(70,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppTypePermission", ""})  );
			SetMsg(71,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SecurityPolicy", ""})  );
			SetMsg(72,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepositoryNum", ""})  );
			SetMsg(73,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AuthenticationType", ""})  );
			SetMsg(74,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppTypeAction", ""})  );
			SetMsg(75,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"AppTypeResource", ""})  );
			SetMsg(76,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RoleAppTypePrm", ""})  );
			SetMsg(77,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SessionLogAtt", ""})  );
			SetMsg(78,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"Session", ""})  );
			SetMsg(79,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"Repository", ""})  );
			SetMsg(80,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"Browser", ""})  );
			SetMsg(81,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"SysPar", ""})  );
			SetMsg(82,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RoleMemRole", ""})  );
			SetMsg(83,  GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"Role", ""})  );
		}

		/// <summary>
		/// The body is empty, so SetPrecedence sets only the table messages.
		/// </summary>
		private void SetPrecedenceris( )
		{
		}

		/// <summary>
		/// Runs in this order: it checks ErrCode, counts tables, and then checks
		/// PrintOnlyRecordCount. Only when ErrCode is 0 and PrintOnlyRecordCount returns false does
		/// it go on to FirstActions, the messages, and the block submission. A nonzero ErrCode
		/// skips everything, including the count.
		/// </summary>
		private void ExecuteReorganization( )
		{
			if ( ErrCode == 0 )
			{
				TablesCount();
				if ( ! PrintOnlyRecordCount() )
				{
					FirstActions();
					SetPrecedence();
					ExecuteTablesReorganization();
				}
			}
		}
	}

	/// <summary>
	/// Supplies pr_default with the single cursor that tableexist uses, and copies that cursor's
	/// result columns into the provider's buffers.
	/// </summary>
	public class reorg__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The field is static, so all instances share one array, built the first time getCursors
		/// is called.
		/// </summary>
		private static CursorDef[] def ;
		private void cursorDefinitions( )
		{
			// The null check builds the definitions only once. Later calls reuse the same array.
			if ( def == null )
			{
				Object[] prmP00012;
				 // Declares both parameters as NVarChar of length 255, in the order that
				 // tableexist passes its values.
				 prmP00012 = new Object[] {
				new ParDef("@sTableName",GXType.NVarChar,255,0) ,
				new ParDef("@sMySchemaName",GXType.NVarChar,255,0)
				};
				// P00012 is the only entry, so it sits at index 0. That index must match
				// pr_default.execute(0, ...), readNext(0) and close(0) in tableexist, and case 0
				// in getResults.
				def= new CursorDef[] {
					new CursorDef("P00012", "SELECT TABLE_NAME, TABLE_SCHEMA FROM INFORMATION_SCHEMA.TABLES WHERE (TABLE_NAME = @sTableName) AND (TABLE_SCHEMA = @sMySchemaName) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,100, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Hands the cursor definitions to the provider, building them on first use.
		/// </summary>
		public CursorDef[] getCursors( )
		{
			// The definitions are built before returning, so the caller never gets a null array.
			cursorDefinitions();
			return def;
		}

		/// <summary>
		/// Copies one fetched row into the buffers that initialize registered for the given cursor.
		/// </summary>
		public void getResults( int cursor ,
                             IFieldGetter rslt ,
                             Object[] buf )
		{
			switch ( cursor )
			{
				// Copies column 1 (TABLE_NAME) into buf[0][0] and column 2 (TABLE_SCHEMA) into
				// buf[1][0]. These are the P00012_Atablename and P00012_Aschemaname arrays that
				// tableexist reads. Any other cursor index leaves the buffers unchanged.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			// Names the data store that the cursors in this helper belong to.
			return "GAM";
		}

	}

}
