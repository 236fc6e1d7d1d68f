/*
 * Inserts one EmpresaParametros row from the given company ID, code and value, then flags the
 * table as updated in the Default store's smart cache and commits. No lookup of an existing row
 * for that company and code comes before the INSERT; the row is written as given. The three ref
 * parameters come back unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure creaEmpresaParametros: adds a company's parameter when its code is not stored yet
	/// for the company; a stored value stays as it is.
	/// </summary>
	public class creaempresaparametros : GXProcedure
	{
		public creaempresaparametros( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
			// Kept for the SetUpdated call that follows the insert.
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( ref long aP0_EmpresaId ,
		                     ref string aP1_EmpresaParametroCode ,
		                     ref string aP2_EmpresaParametroValor )
		{
			this.AV8EmpresaId = aP0_EmpresaId;
			this.AV9EmpresaParametroCode = aP1_EmpresaParametroCode;
			this.AV10EmpresaParametroValor = aP2_EmpresaParametroValor;
			initialize();
			executePrivate();
			aP0_EmpresaId=this.AV8EmpresaId;
			aP1_EmpresaParametroCode=this.AV9EmpresaParametroCode;
			aP2_EmpresaParametroValor=this.AV10EmpresaParametroValor;
		}

		private void executePrivate( )
		{
			/*
			   INSERT RECORD ON TABLE EmpresaParametros

			*/
			A1EmpresaId = AV8EmpresaId;
			A186EmpresaParametroCode = AV9EmpresaParametroCode;
			A187EmpresaParametroValor = AV10EmpresaParametroValor;
			/* Using cursor P000F2 */
			pr_default.execute(0, new Object[] {A1EmpresaId, A186EmpresaParametroCode, A187EmpresaParametroValor});
			// Cursor 0 is the INSERT; it is closed right after running, before the cache flag is
			// set.
			pr_default.close(0);
			dsDefault.SmartCacheProvider.SetUpdated("EmpresaParametros") ;
			/* End Insert */
			cleanup();
		}

		public void cleanup( )
		{
			// The commit covers the insert and is reached only after executePrivate completes its
			// steps.
			context.CommitDataStores("creaempresaparametros");
			exitApplication();
		}

		public override void initialize( )
		{
			A186EmpresaParametroCode = "";
			A187EmpresaParametroValor = "";
			pr_default = new DataStoreProvider(context, new creaempresaparametros__default(),
				new Object[][] {
				new Object[] {
				}
				}
			);
		}

		private long AV8EmpresaId ;
		private long A1EmpresaId ;
		private string AV9EmpresaParametroCode ;
		private string AV10EmpresaParametroValor ;
		private string A186EmpresaParametroCode ;
		private string A187EmpresaParametroValor ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
	}

	public class creaempresaparametros__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new ICursor[] {
				new UpdateCursor(def[0])
			};
		}

		/// <summary>
		/// def is static, so the INSERT definition is built once and reused.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP000F2;
				prmP000F2 = new Object[] {
				new ParDef("@EmpresaId",GXType.Int64) ,
				new ParDef("@EmpresaParametroCode",GXType.VarChar) ,
				new ParDef("@EmpresaParametroValor",GXType.VarChar)
				};
				def= new CursorDef[] {
					new CursorDef("INSERT INTO EmpresaParametros(EmpresaId, EmpresaParametroCode, EmpresaParametroValor) VALUES(@EmpresaId, @EmpresaParametroCode, @EmpresaParametroValor)", prmP000F2)
				};
			}
		}

		/// <summary>
		/// Left empty because the INSERT returns no rows.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
		}
	}

}
