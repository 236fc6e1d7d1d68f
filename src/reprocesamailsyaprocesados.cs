/*
 * Reopens incoming mail messages of one company that were marked both processed and in error
 * within a recent window of days, so that they can be processed again. executePrivate reads the
 * window length from a parameter and turns it into a cutoff date. It then walks the matching
 * MailMensaje rows and, for each one, deletes the SobreEE rows whose file name matches one of that
 * message's attachments. Finally it clears the message's processed and error flags. The statements
 * behind cursors 0 to 3 live in reprocesamailsyaprocesados__default. cleanup commits all of this
 * work in one step at the end.
 */
using GeneXus.Application;

using GeneXus.Data;

using NetEnv = System.Environment ;

using NetException = System.Exception ;

using GeneXus.Data.NTier;

using GeneXus.Data.NTier.ADO;

using GeneXus.Procedure;

using GeneXus.Metadata;

using GeneXus.Utils;

using System;


using System.Threading;

namespace GeneXus.Programs {
	/// <summary>
	/// Procedure reprocesaMailsYaProcesados
	/// </summary>
	public class reprocesamailsyaprocesados : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds and owns its own context and data stores, so IsMain is true and
		/// cleanup will close the connections.
		/// </summary>
		public reprocesamailsyaprocesados( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Classic");
		}

		/// <summary>
		/// Nested entry: shares the caller's context and transaction; IsMain is false, so cleanup
		/// commits but leaves the caller's connections open.
		/// </summary>
		public reprocesamailsyaprocesados(IGxContext context)
		{
			this.context = context ;
			IsMain = false ;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The company id goes in by reference and is written back unchanged, since executePrivate
		/// never assigns AV11EmpresaId.
		/// </summary>
		public void execute( ref long aP0_EmpresaId )
		{
			this.AV11EmpresaId = aP0_EmpresaId;
			initialize();
			executePrivate();
			aP0_EmpresaId=this.AV11EmpresaId;
		}

		/// <summary>
		/// Takes the company from the aP0_EmpresaId field rather than from an argument, and returns
		/// it after the run.
		/// </summary>
		public long executeUdp( )
		{
			this.AV11EmpresaId = aP0_EmpresaId;
			initialize();
			executePrivate();
			aP0_EmpresaId=this.AV11EmpresaId;
			return AV11EmpresaId ;
		}

		/// <summary>
		/// Runs the work on a thread-pool thread with a fresh instance that copies the caller's
		/// submit settings; the caller returns at once without waiting.
		/// </summary>
		public void executeSubmit( ref long aP0_EmpresaId )
		{
			reprocesamailsyaprocesados objreprocesamailsyaprocesados;
			objreprocesamailsyaprocesados = new reprocesamailsyaprocesados();
			objreprocesamailsyaprocesados.AV11EmpresaId = aP0_EmpresaId;
			objreprocesamailsyaprocesados.context.SetSubmitInitialConfig(context);
			objreprocesamailsyaprocesados.initialize();
			ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch),objreprocesamailsyaprocesados);
			aP0_EmpresaId=this.AV11EmpresaId;
		}

		/// <summary>
		/// Runs on the pool thread; any exception is written to the event log under "Design" before
		/// it is rethrown.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((reprocesamailsyaprocesados)stateInfo).executePrivate();
			}
			catch ( NetException netException )
			{
				GXUtil.SaveToEventLog( "Design", netException);
				throw netException ;
			}
		}

		private void executePrivate( )
		{
			// The parameter comes back as text and is parsed with "." as the decimal separator.
			new prcgetparm(context).execute( "CANTDIASMAILREPROCESAR", out  AV12CANTDIASMAILREPROCESAR);
			AV13Dias = (int)(NumberUtil.Val( AV12CANTDIASMAILREPROCESAR, "."));
			// Cutoff is midnight of today minus AV13Dias; e.g. a parameter of "7" gives midnight
			// seven days ago, and only messages sent at or after that moment qualify.
			AV8MailMensajeFechaHoraEnvio = DateTimeUtil.ResetTime( DateTimeUtil.DAdd( Gx_date, -(AV13Dias)));
			/* Using cursor P00AH2 */
			pr_default.dynParam(0, new Object[]{ new Object[]{
			AV8MailMensajeFechaHoraEnvio ,
			A285MailMensajeFechaHoraEnvio ,
			A288MailMensajeProcesado ,
			AV11EmpresaId ,
			A1EmpresaId ,
			A287MailMensajeEntradaSalida ,
			A326MailMensajeErrorBool },
			new int[] {
			8, 8, 2, 4, 4, 7, 2
			}
			});
			// Loops until the provider reports status 101 for cursor 0, which the loop treats as
			// no more rows.
			pr_default.execute(0, new Object[] {AV11EmpresaId, AV8MailMensajeFechaHoraEnvio});
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Each readNext refills the one-element P00AH2 buffers, so the current row is
				// copied into the A-fields here.
				A282MailMensajeId = P00AH2_A282MailMensajeId[0];
				A1EmpresaId = P00AH2_A1EmpresaId[0];
				A285MailMensajeFechaHoraEnvio = P00AH2_A285MailMensajeFechaHoraEnvio[0];
				A326MailMensajeErrorBool = P00AH2_A326MailMensajeErrorBool[0];
				A288MailMensajeProcesado = P00AH2_A288MailMensajeProcesado[0];
				A287MailMensajeEntradaSalida = P00AH2_A287MailMensajeEntradaSalida[0];
				/* Using cursor P00AH3 */
				pr_default.execute(1, new Object[] {A1EmpresaId, A282MailMensajeId});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A294MailMensajeBodyAttachmentFileT = P00AH3_A294MailMensajeBodyAttachmentFileT[0];
					A293MailMensajeBodyAttachmentFileN = P00AH3_A293MailMensajeBodyAttachmentFileN[0];
					A291MailMensajeBodyAttachmentId = P00AH3_A291MailMensajeBodyAttachmentId[0];
					// Both parts are trimmed before joining; e.g. name "factura " and type "xml"
					// become "factura.xml", then "FACTURA.XML" below.
					AV10filename = StringUtil.Trim( A293MailMensajeBodyAttachmentFileN) + "." + StringUtil.Trim( A294MailMensajeBodyAttachmentFileT);
					AV9filenameUpper = StringUtil.Trim( StringUtil.Upper( AV10filename));
					// Records are matched on the company and the upper-case file name.
					pr_default.execute(2, new Object[] {AV11EmpresaId, AV9filenameUpper});
					// Cursor 2 is a DELETE, so it runs on execute and is closed at once, with
					// nothing to read.
					pr_default.close(2);
					// Marks SobreEE as changed in the smart cache once for each attachment deleted
					// against.
					dsDefault.SmartCacheProvider.SetUpdated("SobreEE") ;
					pr_default.readNext(1);
				}
				pr_default.close(1);
				// With both flags at zero, the message no longer meets cursor 0's filter
				// (processed = 1 and error = 1), so later runs skip it until it is flagged again.
				A288MailMensajeProcesado = 0;
				A326MailMensajeErrorBool = 0;
				// Argument order must follow prmP00AH5: error flag, processed flag, company,
				// message id.
				pr_default.execute(3, new Object[] {A326MailMensajeErrorBool, A288MailMensajeProcesado, A1EmpresaId, A282MailMensajeId});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("MailMensaje") ;
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// Runs only after every row is handled, so the deletes and updates are committed
			// together.
			cleanup();
		}

		public void cleanup( )
		{
			// Commits under this procedure's name; connections are closed only when the context is
			// owned (IsMain).
			context.CommitDataStores( "reprocesaMailsYaProcesados");
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Must run before executePrivate, because it creates pr_default and sets Gx_date to today,
		/// which the cutoff depends on.
		/// </summary>
		public override void initialize( )
		{
			AV12CANTDIASMAILREPROCESAR = "";
			AV8MailMensajeFechaHoraEnvio = (DateTime)(DateTime.MinValue);
			Gx_date = DateTime.MinValue;
			scmdbuf = "";
			A285MailMensajeFechaHoraEnvio = (DateTime)(DateTime.MinValue);
			A287MailMensajeEntradaSalida = "";
			// One-element arrays act as row buffers that getResults fills in place; their order in
			// the lists below must match the buffer indexes used there.
			P00AH2_A282MailMensajeId = new long[1] ;
			P00AH2_A1EmpresaId = new long[1] ;
			P00AH2_A285MailMensajeFechaHoraEnvio = new DateTime[] {DateTime.MinValue} ;
			P00AH2_A326MailMensajeErrorBool = new short[1] ;
			P00AH2_A288MailMensajeProcesado = new short[1] ;
			P00AH2_A287MailMensajeEntradaSalida = new string[] {""} ;
			P00AH3_A1EmpresaId = new long[1] ;
			P00AH3_A282MailMensajeId = new long[1] ;
			P00AH3_A294MailMensajeBodyAttachmentFileT = new string[] {""} ;
			P00AH3_A293MailMensajeBodyAttachmentFileN = new string[] {""} ;
			P00AH3_A291MailMensajeBodyAttachmentId = new long[1] ;
			A294MailMensajeBodyAttachmentFileT = "";
			A293MailMensajeBodyAttachmentFileN = "";
			AV10filename = "";
			AV9filenameUpper = "";
			pr_default = new DataStoreProvider(context, new reprocesamailsyaprocesados__default(),
				new Object[][] {
				new Object[] {
				P00AH2_A282MailMensajeId, P00AH2_A1EmpresaId, P00AH2_A285MailMensajeFechaHoraEnvio, P00AH2_A326MailMensajeErrorBool, P00AH2_A288MailMensajeProcesado, P00AH2_A287MailMensajeEntradaSalida
				}
				,
				new Object[] {
				P00AH3_A1EmpresaId, P00AH3_A282MailMensajeId, P00AH3_A294MailMensajeBodyAttachmentFileT, P00AH3_A293MailMensajeBodyAttachmentFileN, P00AH3_A291MailMensajeBodyAttachmentId
				}
				,
				new Object[] {
				}
				,
				new Object[] {
				}
				}
			);
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			context.Gx_err = 0;
		}

		private short A288MailMensajeProcesado ;
		private short A326MailMensajeErrorBool ;
		private int AV13Dias ;
		private long AV11EmpresaId ;
		private long A1EmpresaId ;
		private long A282MailMensajeId ;
		private long A291MailMensajeBodyAttachmentId ;
		private string scmdbuf ;
		private string A287MailMensajeEntradaSalida ;
		private DateTime AV8MailMensajeFechaHoraEnvio ;
		private DateTime A285MailMensajeFechaHoraEnvio ;
		private DateTime Gx_date ;
		private string AV12CANTDIASMAILREPROCESAR ;
		private string A294MailMensajeBodyAttachmentFileT ;
		private string A293MailMensajeBodyAttachmentFileN ;
		private string AV10filename ;
		private string AV9filenameUpper ;
		private IGxDataStore dsDefault ;
		private long aP0_EmpresaId ;
		private IDataStoreProvider pr_default ;
		private long[] P00AH2_A282MailMensajeId ;
		private long[] P00AH2_A1EmpresaId ;
		private DateTime[] P00AH2_A285MailMensajeFechaHoraEnvio ;
		private short[] P00AH2_A326MailMensajeErrorBool ;
		private short[] P00AH2_A288MailMensajeProcesado ;
		private string[] P00AH2_A287MailMensajeEntradaSalida ;
		private long[] P00AH3_A1EmpresaId ;
		private long[] P00AH3_A282MailMensajeId ;
		private string[] P00AH3_A294MailMensajeBodyAttachmentFileT ;
		private string[] P00AH3_A293MailMensajeBodyAttachmentFileN ;
		private long[] P00AH3_A291MailMensajeBodyAttachmentId ;
	}

	/// <summary>
	/// Holds the SQL, parameter definitions and result mapping for the four cursors used by the
	/// procedure, addressed by index 0 to 3.
	/// </summary>
	public class reprocesamailsyaprocesados__default : DataStoreHelperBase, IDataStoreHelper
	{
		protected Object[] conditional_P00AH2( IGxContext context ,
		                                       DateTime AV8MailMensajeFechaHoraEnvio ,
		                                       DateTime A285MailMensajeFechaHoraEnvio ,
		                                       short A288MailMensajeProcesado ,
		                                       long AV11EmpresaId ,
		                                       long A1EmpresaId ,
		                                       string A287MailMensajeEntradaSalida ,
		                                       short A326MailMensajeErrorBool )
		{
			string scmdbuf;
			short[] GXv_int1 = new short[2];
			Object[] GXv_Object2 = new Object[2];
			// Fixed filter: the given company, direction 'E', processed = 1 and error = 1.
			scmdbuf = "SELECT MailMensajeId, EmpresaId, MailMensajeFechaHoraEnvio, MailMensajeErrorBool, MailMensajeProcesado, MailMensajeEntradaSalida FROM MailMensaje";
			scmdbuf += " WHERE EmpresaId = @AV11EmpresaId AND MailMensajeEntradaSalida = 'E' AND MailMensajeProcesado = 1 AND MailMensajeErrorBool = 1";
			// The date condition is added only when a cutoff is set; otherwise entry 1, matching
			// the date parameter's place in prmP00AH2, is set to 1.
			if ( ! (DateTime.MinValue==AV8MailMensajeFechaHoraEnvio) )
			{
				scmdbuf += " AND MailMensajeFechaHoraEnvio >= @AV8MailMensajeFechaHoraEnvio";
			}
			else
			{
				GXv_int1[1] = 1;
			}
			// Ordering by company and id yields messages in ascending id within the company.
			scmdbuf += " ORDER BY EmpresaId, MailMensajeId";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		public override Object [] getDynamicStatement( int cursor ,
		                                               IGxContext context ,
		                                               Object [] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					// Casts follow the order of the array passed to dynParam in executePrivate; a
					// change in either order breaks this.
					return conditional_P00AH2(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (short)dynConstraints[2] , (long)dynConstraints[3] , (long)dynConstraints[4] , (string)dynConstraints[5] , (short)dynConstraints[6] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		public ICursor[] getCursors( )
		{
			// Array positions are the cursor numbers used by pr_default: 0 and 1 read rows, 2 is
			// the DELETE on SobreEE and 3 is the UPDATE on MailMensaje.
			cursorDefinitions();
			return new ICursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new UpdateCursor(def[2])
				,new UpdateCursor(def[3])
			};
		}

		/// <summary>
		/// Static, so it is built once on the first getCursors call and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00AH2;
				prmP00AH2 = new Object[] {
				new ParDef("@AV11EmpresaId",GXType.Int64) ,
				new ParDef("@AV8MailMensajeFechaHoraEnvio",GXType.DateTime)
				};
				Object[] prmP00AH3;
				prmP00AH3 = new Object[] {
				new ParDef("@EmpresaId",GXType.Int64) ,
				new ParDef("@MailMensajeId",GXType.Int64)
				};
				Object[] prmP00AH4;
				prmP00AH4 = new Object[] {
				new ParDef("@AV11EmpresaId",GXType.Int64) ,
				new ParDef("@AV9filenameUpper",GXType.VarChar)
				};
				Object[] prmP00AH5;
				prmP00AH5 = new Object[] {
				new ParDef("@MailMensajeErrorBool",GXType.Int16) ,
				new ParDef("@MailMensajeProcesado",GXType.Int16) ,
				new ParDef("@EmpresaId",GXType.Int64) ,
				new ParDef("@MailMensajeId",GXType.Int64)
				};
				def= new CursorDef[] {
					new CursorDef("scmdbuf", prmP00AH2)
					,new CursorDef("SELECT EmpresaId, MailMensajeId, MailMensajeBodyAttachmentFileT, MailMensajeBodyAttachmentFileN, MailMensajeBodyAttachmentId FROM MailMensajeBodyAttachment WHERE EmpresaId = @EmpresaId AND MailMensajeId = @MailMensajeId ORDER BY EmpresaId, MailMensajeId, MailMensajeBodyAttachmentId", prmP00AH3)
					,new CursorDef("DELETE FROM SobreEE WHERE EmpresaId = @AV11EmpresaId AND SobreEEArchivo = @AV9filenameUpper", prmP00AH4)
					,new CursorDef("UPDATE MailMensaje SET MailMensajeErrorBool=@MailMensajeErrorBool, MailMensajeProcesado=@MailMensajeProcesado WHERE EmpresaId = @EmpresaId AND MailMensajeId = @MailMensajeId", prmP00AH5)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((short[]) buf[3])[0] = rslt.getShort(4);
					((short[]) buf[4])[0] = rslt.getShort(5);
					((string[]) buf[5])[0] = rslt.getVarchar(6);
					return;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((long[]) buf[4])[0] = rslt.getLong(5);
					return;
			}
		}
	}

}
