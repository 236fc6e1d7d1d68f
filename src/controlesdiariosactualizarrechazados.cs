/*
 * Sets FECabEstadoFactura to a given code on each FEFactura row of the company whose
 * FECabEstadoDGI equals that code and whose FECabEstadoFactura is NULL or different. Cursor 0
 * selects those rows. For each row, cursor 1 runs an UPDATE keyed by EmpresaId, FEFechaAlta and
 * FECabId, and FEFactura is flagged as updated in the smart cache. cleanup commits once, after all
 * rows are processed, and then exits.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure controlesDiariosActualizarRechazados: the company's invoices whose DGI state is the
	/// code take that code as their state, where their state is not that code yet.
	/// </summary>
	public class controlesdiariosactualizarrechazados : GXProcedure
	{
		public controlesdiariosactualizarrechazados( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
			// The Default data store is kept so executePrivate can flag FEFactura in its smart
			// cache after each update.
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( long aP0_EmpresaId ,
		                     string aP1_Codigo )
		{
			this.AV8EmpresaId = aP0_EmpresaId;
			this.AV9Codigo = aP1_Codigo;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// The code is bound twice because the query declares two separate parameters: one for the
		/// DGI state match and one for the "not already this code" test.
		/// </summary>
		private void executePrivate( )
		{
			/* Using cursor P000H2 */
			pr_default.execute(0, new Object[] {AV8EmpresaId, AV9Codigo, AV9Codigo});
			// The query already excludes rows that carry the code, so a second run over unchanged
			// data updates nothing.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1EmpresaId = P000H2_A1EmpresaId[0];
				A104FECabEstadoDGI = P000H2_A104FECabEstadoDGI[0];
				n104FECabEstadoDGI = P000H2_n104FECabEstadoDGI[0];
				A103FECabEstadoFactura = P000H2_A103FECabEstadoFactura[0];
				n103FECabEstadoFactura = P000H2_n103FECabEstadoFactura[0];
				A3FECabId = P000H2_A3FECabId[0];
				A2FEFechaAlta = P000H2_A2FEFechaAlta[0];
				// The new state is the code itself. Setting n103 to false marks the value as not
				// NULL for the first UPDATE parameter, which is declared Nullable.
				A103FECabEstadoFactura = AV9Codigo;
				n103FECabEstadoFactura = false;
				/* Using cursor P000H3 */
				pr_default.execute(1, new Object[] {n103FECabEstadoFactura, A103FECabEstadoFactura, A1EmpresaId, A2FEFechaAlta, A3FECabId});
				// The UPDATE finds the invoice by the three key values just read from cursor 0.
				// Closing cursor 1 each time lets it run again for the next row.
				pr_default.close(1);
				// Called once for each updated row, not once per run; when no row matches, it is
				// never called.
				dsDefault.SmartCacheProvider.SetUpdated("FEFactura") ;
				pr_default.readNext(0);
			}
			pr_default.close(0);
			cleanup();
		}

		public void cleanup( )
		{
			// A single commit covers all the updates. If an exception occurs before this point,
			// the line is not reached.
			context.CommitDataStores("controlesdiariosactualizarrechazados");
			exitApplication();
		}

		public override void initialize( )
		{
			A104FECabEstadoDGI = "";
			A103FECabEstadoFactura = "";
			A2FEFechaAlta = DateTime.MinValue;
			P000H2_A1EmpresaId = new long[1] ;
			P000H2_A104FECabEstadoDGI = new string[] {""} ;
			P000H2_n104FECabEstadoDGI = new bool[] {false} ;
			P000H2_A103FECabEstadoFactura = new string[] {""} ;
			P000H2_n103FECabEstadoFactura = new bool[] {false} ;
			P000H2_A3FECabId = new long[1] ;
			P000H2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
			pr_default = new DataStoreProvider(context, new controlesdiariosactualizarrechazados__default(),
				new Object[][] {
				new Object[] {
				P000H2_A1EmpresaId, P000H2_A104FECabEstadoDGI, P000H2_n104FECabEstadoDGI, P000H2_A103FECabEstadoFactura, P000H2_n103FECabEstadoFactura, P000H2_A3FECabId, P000H2_A2FEFechaAlta
				}
				,
				new Object[] {
				}
				}
			);
		}

		private long AV8EmpresaId ;
		private long A1EmpresaId ;
		private long A3FECabId ;
		private string AV9Codigo ;
		private string A104FECabEstadoDGI ;
		private string A103FECabEstadoFactura ;
		private DateTime A2FEFechaAlta ;
		private bool n104FECabEstadoDGI ;
		private bool n103FECabEstadoFactura ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P000H2_A1EmpresaId ;
		private string[] P000H2_A104FECabEstadoDGI ;
		private bool[] P000H2_n104FECabEstadoDGI ;
		private string[] P000H2_A103FECabEstadoFactura ;
		private bool[] P000H2_n103FECabEstadoFactura ;
		private long[] P000H2_A3FECabId ;
		private DateTime[] P000H2_A2FEFechaAlta ;
	}

	public class controlesdiariosactualizarrechazados__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new ICursor[] {
				new ForEachCursor(def[0])
				,new UpdateCursor(def[1])
			};
		}

		/// <summary>
		/// def is static, so the SELECT and UPDATE definitions are built once and shared by all
		/// instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP000H2;
				prmP000H2 = new Object[] {
				new ParDef("@AV8EmpresaId",GXType.Int64) ,
				new ParDef("@AV9Codigo",GXType.VarChar) ,
				new ParDef("@AV9Codigo1",GXType.VarChar)
				};
				Object[] prmP000H3;
				prmP000H3 = new Object[] {
				new ParDef("@FECabEstadoFactura",GXType.VarChar){Nullable=true} ,
				new ParDef("@EmpresaId",GXType.Int64) ,
				new ParDef("@FEFechaAlta",GXType.Date) ,
				new ParDef("@FECabId",GXType.Int64)
				};
				def= new CursorDef[] {
					new CursorDef("SELECT EmpresaId, FECabEstadoDGI, FECabEstadoFactura, FECabId, FEFechaAlta FROM FEFactura WHERE (EmpresaId = @AV8EmpresaId) AND (FECabEstadoDGI = @AV9Codigo) AND (FECabEstadoFactura IS NULL or FECabEstadoFactura <> @AV9Codigo1) ORDER BY EmpresaId, FEFechaAlta, FECabId", prmP000H2)
					,new CursorDef("UPDATE FEFactura SET FECabEstadoFactura=@FECabEstadoFactura  WHERE EmpresaId = @EmpresaId AND FEFechaAlta = @FEFechaAlta AND FECabId = @FECabId", prmP000H3)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Only cursor 0 returns rows. The buffer positions follow the SELECT column order,
			// with a null flag after each of the two state columns.
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((long[]) buf[5])[0] = rslt.getLong(4);
					((DateTime[]) buf[6])[0] = rslt.getGXDate(5);
					return;
			}
		}
	}

}
