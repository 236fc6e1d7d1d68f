/*
 * Builds a text listing each date in the past 365 days, ending yesterday, on which the company has
 * at least one FEFactura but no ReporteDiario row in state 'AR' for that date. execute copies the
 * inputs, and initialize sets Gx_date to today and wires two cursors. executePrivate then runs
 * cursor 0 for the distinct invoice dates and, for each date, cursor 1 to look for a matching
 * report. Each date without a match adds one line to AV9Texto. The result is "" when every date
 * has a match or there are no invoices.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure chequeoReportes365Dias: one line for each day of the last 365, up to yesterday, on
	/// which the company has invoices but no daily report accepted by DGI; "" when there is none.
	/// </summary>
	public class chequeoreportes365dias : GXProcedure
	{
		public chequeoreportes365dias( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( ref long aP0_EmpresaId ,
		                     out string aP1_Texto )
		{
			this.AV8EmpresaId = aP0_EmpresaId;
			this.AV9Texto = "" ;
			initialize();
			executePrivate();
			// The company ID is a ref parameter, but it is copied back unchanged.
			aP0_EmpresaId=this.AV8EmpresaId;
			aP1_Texto=this.AV9Texto;
		}

		private void executePrivate( )
		{
			AV9Texto = "";
			// This is the inclusive lower bound. The query's upper bound is strictly less than
			// today, so it covers today minus 365 through today minus 1, which is 365 days, and
			// today's invoices are never checked.
			AV10FechaDesde = DateTimeUtil.DAdd( Gx_date, -365);
			/* Using cursor P000I2 */
			pr_default.execute(0, new Object[] {AV8EmpresaId, AV10FechaDesde, Gx_date});
			// Cursor 0 returns one row per distinct invoice date in ascending order, so a date
			// with many invoices is still listed at most once. The loop runs while the cursor
			// status differs from 101.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1EmpresaId = P000I2_A1EmpresaId[0];
				A2FEFechaAlta = P000I2_A2FEFechaAlta[0];
				// Reset for each date; it becomes 1 only if cursor 1 returns a row for this date.
				AV11GXLvl9 = 0;
				/* Using cursor P000I3 */
				pr_default.execute(1, new Object[] {A1EmpresaId, A2FEFechaAlta});
				// Cursor 1 is executed anew for each date, bound to the current company and date.
				// The fields read inside are not used later; only the flag matters.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A190ReporteDiarioFecha = P000I3_A190ReporteDiarioFecha[0];
					A191ReporteDiarioEstado = P000I3_A191ReporteDiarioEstado[0];
					n191ReporteDiarioEstado = P000I3_n191ReporteDiarioEstado[0];
					AV11GXLvl9 = 1;
					pr_default.readNext(1);
				}
				// Closing cursor 1 here lets it be executed again for the next date.
				pr_default.close(1);
				if ( AV11GXLvl9 == 0 )
				{
					// The date is formatted by DToC with '/' separators and each line ends with a
					// newline. Lines therefore accumulate in the same ascending date order as
					// cursor 0.
					AV9Texto = AV9Texto + "REPORTE DIARIO NO ACEPTADO POR DGI, FECHA: " + context.localUtil.DToC( A2FEFechaAlta, 2, "/") + StringUtil.NewLine( );
				}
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
			AV10FechaDesde = DateTime.MinValue;
			Gx_date = DateTime.MinValue;
			A2FEFechaAlta = DateTime.MinValue;
			A190ReporteDiarioFecha = DateTime.MinValue;
			A191ReporteDiarioEstado = "";
			P000I2_A1EmpresaId = new long[1] ;
			P000I2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
			P000I3_A1EmpresaId = new long[1] ;
			P000I3_A190ReporteDiarioFecha = new DateTime[] {DateTime.MinValue} ;
			P000I3_A191ReporteDiarioEstado = new string[] {""} ;
			P000I3_n191ReporteDiarioEstado = new bool[] {false} ;
			pr_default = new DataStoreProvider(context, new chequeoreportes365dias__default(),
				new Object[][] {
				new Object[] {
				P000I2_A1EmpresaId, P000I2_A2FEFechaAlta
				}
				,
				new Object[] {
				P000I3_A1EmpresaId, P000I3_A190ReporteDiarioFecha, P000I3_A191ReporteDiarioEstado, P000I3_n191ReporteDiarioEstado
				}
				}
			);
			// This assignment overwrites the MinValue set above. Because initialize runs before
			// executePrivate, Gx_date already holds today when the window is computed.
			Gx_date = DateTimeUtil.Today( context);
		}

		private short AV11GXLvl9 ;
		private long AV8EmpresaId ;
		private long A1EmpresaId ;
		private string AV9Texto ;
		private string A191ReporteDiarioEstado ;
		private DateTime AV10FechaDesde ;
		private DateTime Gx_date ;
		private DateTime A2FEFechaAlta ;
		private DateTime A190ReporteDiarioFecha ;
		private bool n191ReporteDiarioEstado ;
		private IDataStoreProvider pr_default ;
		private long[] P000I2_A1EmpresaId ;
		private DateTime[] P000I2_A2FEFechaAlta ;
		private long[] P000I3_A1EmpresaId ;
		private DateTime[] P000I3_A190ReporteDiarioFecha ;
		private string[] P000I3_A191ReporteDiarioEstado ;
		private bool[] P000I3_n191ReporteDiarioEstado ;
	}

	/// <summary>
	/// Index 0 reads the distinct invoice dates in the window; index 1 looks up 'AR' reports for
	/// one company and date.
	/// </summary>
	public class chequeoreportes365dias__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new ICursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP000I2;
				prmP000I2 = new Object[] {
				new ParDef("@AV8EmpresaId",GXType.Int64) ,
				new ParDef("@AV10FechaDesde",GXType.Date) ,
				new ParDef("@Gx_date",GXType.Date)
				};
				Object[] prmP000I3;
				prmP000I3 = new Object[] {
				new ParDef("@EmpresaId",GXType.Int64) ,
				new ParDef("@FEFechaAlta",GXType.Date)
				};
				def= new CursorDef[] {
					new CursorDef("SELECT DISTINCT EmpresaId, FEFechaAlta FROM FEFactura WHERE (EmpresaId = @AV8EmpresaId) AND (FEFechaAlta >= @AV10FechaDesde) AND (FEFechaAlta < @Gx_date) ORDER BY EmpresaId, FEFechaAlta", prmP000I2)
					,new CursorDef("SELECT EmpresaId, ReporteDiarioFecha, ReporteDiarioEstado FROM ReporteDiario WHERE (EmpresaId = @EmpresaId AND ReporteDiarioFecha = @FEFechaAlta) AND (ReporteDiarioEstado = 'AR')", prmP000I3)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Copies the current row into the arrays registered in initialize, by position. For
			// cursor 1, buf[3] records whether ReporteDiarioEstado was NULL.
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					return;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					return;
			}
		}
	}

}
