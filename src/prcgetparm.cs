/*
 * Looks up one row of the Parametros table by its code and hands back its ParametroValor, or ""
 * when no row matches. execute stores the code and calls initialize, which builds a provider over
 * prcgetparm__default's single cursor and two one-element arrays. executePrivate then walks that
 * cursor: on each row, getResults copies the two columns into those arrays, and the loop reads
 * them. initialize has to run before executePrivate, because that is where pr_default and the
 * arrays are created.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure prcGetParm: the value of a global parameter, "" when it is not stored.
	/// </summary>
	public class prcgetparm : GXProcedure
	{
		public prcgetparm( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( string aP0_ParametroCode ,
		                     out string aP1_ParametroValor )
		{
			this.AV8ParametroCode = aP0_ParametroCode;
			this.AV9ParametroValor = "" ;
			initialize();
			executePrivate();
			aP1_ParametroValor=this.AV9ParametroValor;
		}

		private void executePrivate( )
		{
			/* Using cursor P000C2 */
			pr_default.execute(0, new Object[] {AV8ParametroCode});
			// Status 101 marks the end of the rows, so zero matches leave the result at "". If
			// several rows match, the last one read wins, because each pass overwrites
			// AV9ParametroValor.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A162ParametroCode = P000C2_A162ParametroCode[0];
				A163ParametroValor = P000C2_A163ParametroValor[0];
				AV9ParametroValor = A163ParametroValor;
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
			AV9ParametroValor = "";
			A162ParametroCode = "";
			A163ParametroValor = "";
			P000C2_A162ParametroCode = new string[] {""} ;
			P000C2_A163ParametroValor = new string[] {""} ;
			// These arrays become cursor 0's buffer. getResults writes into these same instances,
			// which is how the loop above sees each row.
			pr_default = new DataStoreProvider(context, new prcgetparm__default(),
				new Object[][] {
				new Object[] {
				P000C2_A162ParametroCode, P000C2_A163ParametroValor
				}
				}
			);
		}

		private string AV8ParametroCode ;
		private string AV9ParametroValor ;
		private string A162ParametroCode ;
		private string A163ParametroValor ;
		private IDataStoreProvider pr_default ;
		private string[] P000C2_A162ParametroCode ;
		private string[] P000C2_A163ParametroValor ;
	}

	public class prcgetparm__default : DataStoreHelperBase, IDataStoreHelper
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
			// def is static, so it is built once and shared by every instance. The query binds the
			// code by the name @AV8ParametroCode, which matches its ParDef.
			if ( def == null )
			{
				Object[] prmP000C2;
				prmP000C2 = new Object[] {
				new ParDef("@AV8ParametroCode",GXType.VarChar)
				};
				def= new CursorDef[] {
					new CursorDef("SELECT ParametroCode, ParametroValor FROM Parametros WHERE ParametroCode = @AV8ParametroCode", prmP000C2)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column numbers start at 1: 1 is ParametroCode and 2 is ParametroValor. Each is
				// written into element 0 of the arrays that initialize handed to the provider.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
			}
		}
	}

}
