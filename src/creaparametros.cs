/*
 * Inserts one Parametros row with the given code and value, flags the table as updated in the
 * Default store's smart cache, and commits. Like creaempresaparametros, it writes without first
 * looking up the code, but this table has no company column. Both ref parameters come back
 * unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure creaParametros: adds a global parameter when its code is not stored yet; a stored
	/// value stays as it is.
	/// </summary>
	public class creaparametros : GXProcedure
	{
		public creaparametros( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
			// Kept for the SetUpdated call after the insert.
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( ref string aP0_ParametroCode ,
		                     ref string aP1_ParametroValor )
		{
			this.AV8ParametroCode = aP0_ParametroCode;
			this.AV9ParametroValor = aP1_ParametroValor;
			initialize();
			executePrivate();
			aP0_ParametroCode=this.AV8ParametroCode;
			aP1_ParametroValor=this.AV9ParametroValor;
		}

		private void executePrivate( )
		{
			/*
			   INSERT RECORD ON TABLE Parametros

			*/
			A162ParametroCode = AV8ParametroCode;
			A163ParametroValor = AV9ParametroValor;
			/* Using cursor P000E2 */
			pr_default.execute(0, new Object[] {A162ParametroCode, A163ParametroValor});
			// The INSERT cursor is closed before the cache flag and the commit.
			pr_default.close(0);
			dsDefault.SmartCacheProvider.SetUpdated("Parametros") ;
			/* End Insert */
			cleanup();
		}

		public void cleanup( )
		{
			// One commit covers the single insert.
			context.CommitDataStores("creaparametros");
			exitApplication();
		}

		public override void initialize( )
		{
			A162ParametroCode = "";
			A163ParametroValor = "";
			pr_default = new DataStoreProvider(context, new creaparametros__default(),
				new Object[][] {
				new Object[] {
				}
				}
			);
		}

		private string AV8ParametroCode ;
		private string AV9ParametroValor ;
		private string A162ParametroCode ;
		private string A163ParametroValor ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
	}

	public class creaparametros__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new ICursor[] {
				new UpdateCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP000E2;
				prmP000E2 = new Object[] {
				new ParDef("@ParametroCode",GXType.VarChar) ,
				new ParDef("@ParametroValor",GXType.VarChar)
				};
				// def is static, so this definition is built on the first getCursors call only.
				def= new CursorDef[] {
					new CursorDef("INSERT INTO Parametros(ParametroCode, ParametroValor) VALUES(@ParametroCode, @ParametroValor)", prmP000E2)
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
