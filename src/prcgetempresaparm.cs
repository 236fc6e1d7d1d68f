/*
 * Returns the stored value of one parameter for one company by running a SELECT on
 * EmpresaParametros, filtered by company and code. The out value starts as "" and is replaced by
 * each row the cursor returns. When no row matches, the caller gets "". When several rows match,
 * the last one read wins. The procedure only reads and does not commit.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure prcGetEmpresaParm: the value of a company's parameter, "" when it is not stored.
	/// </summary>
	public class prcgetempresaparm : GXProcedure
	{
		public prcgetempresaparm( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( long aP0_EmpresaId ,
		                     string aP1_EmpresaParametroCode ,
		                     out string aP2_EmpresaParametroValor )
		{
			this.AV8EmpresaId = aP0_EmpresaId;
			this.AV9EmpresaParametroCode = aP1_EmpresaParametroCode;
			// initialize sets this to "" again, so the value stays empty unless a row is read.
			this.AV10EmpresaParametroValor = "" ;
			initialize();
			executePrivate();
			aP2_EmpresaParametroValor=this.AV10EmpresaParametroValor;
		}

		private void executePrivate( )
		{
			/* Using cursor P000D2 */
			pr_default.execute(0, new Object[] {AV8EmpresaId, AV9EmpresaParametroCode});
			// The query has no ORDER BY, so if several rows matched, this code does not fix which
			// one is read last.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1EmpresaId = P000D2_A1EmpresaId[0];
				A186EmpresaParametroCode = P000D2_A186EmpresaParametroCode[0];
				A187EmpresaParametroValor = P000D2_A187EmpresaParametroValor[0];
				// Only the value reaches the caller; the company and code read back are the ones
				// that were searched for.
				AV10EmpresaParametroValor = A187EmpresaParametroValor;
				pr_default.readNext(0);
			}
			pr_default.close(0);
			cleanup();
		}

		public void cleanup( )
		{
			exitApplication();
		}

		public override void initialize( )
		{
			AV10EmpresaParametroValor = "";
			A186EmpresaParametroCode = "";
			A187EmpresaParametroValor = "";
			P000D2_A1EmpresaId = new long[1] ;
			P000D2_A186EmpresaParametroCode = new string[] {""} ;
			P000D2_A187EmpresaParametroValor = new string[] {""} ;
			pr_default = new DataStoreProvider(context, new prcgetempresaparm__default(),
				new Object[][] {
				new Object[] {
				P000D2_A1EmpresaId, P000D2_A186EmpresaParametroCode, P000D2_A187EmpresaParametroValor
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
		private IDataStoreProvider pr_default ;
		private long[] P000D2_A1EmpresaId ;
		private string[] P000D2_A186EmpresaParametroCode ;
		private string[] P000D2_A187EmpresaParametroValor ;
	}

	public class prcgetempresaparm__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new ICursor[] {
				new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the SELECT definition is built once and shared.
			if ( def == null )
			{
				Object[] prmP000D2;
				prmP000D2 = new Object[] {
				new ParDef("@AV8EmpresaId",GXType.Int64) ,
				new ParDef("@AV9EmpresaParametroCode",GXType.VarChar)
				};
				def= new CursorDef[] {
					new CursorDef("SELECT EmpresaId, EmpresaParametroCode, EmpresaParametroValor FROM EmpresaParametros WHERE EmpresaId = @AV8EmpresaId and EmpresaParametroCode = @AV9EmpresaParametroCode", prmP000D2)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Buffer positions follow the SELECT column order: company, code, value.
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
			}
		}
	}

}
