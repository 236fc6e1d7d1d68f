/*
 * Holds the fields of one mail message and writes them as a single new MailMensaje row through an
 * INSERT. The constructor stores the context and calls initialize, which blanks the text fields,
 * sets both dates to DateTime.MinValue and builds the data store provider over
 * SdtMailMensaje__default, whose only cursor is that INSERT. Callers set the gxTpr_ properties and
 * then call Save. The message ID is written as given; it is not generated here.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	/// <summary>
	/// Business component MailMensaje: Save inserts the message as a new MailMensaje row, with
	/// MailMensajeErrorBool 0. It does not commit.
	/// </summary>
	public class SdtMailMensaje
	{
		public SdtMailMensaje( IGxContext context )
		{
			this.context = context ;
			// initialize must run here because Save uses pr_default, and only initialize creates
			// it.
			initialize();
		}

		public long gxTpr_Empresaid { get; set; }
		/// <summary>
		/// Written as given together with EmpresaId; prcgetnextmailmensajeid in this document
		/// computes a next value for a company that can be placed here before Save.
		/// </summary>
		public long gxTpr_Mailmensajeid { get; set; }
		public string gxTpr_Mailmensajefrom { get; set; }
		public string gxTpr_Mailmensajeto { get; set; }
		public DateTime gxTpr_Mailmensajefechahoraenvio { get; set; }
		public DateTime gxTpr_Mailmensajefechahorarecepcion { get; set; }
		public string gxTpr_Mailmensajeentradasalida { get; set; }
		/// <summary>
		/// Stored in the Int16 column MailMensajeProcesado; it stays 0 unless the caller sets it.
		/// </summary>
		public short gxTpr_Mailmensajeprocesado { get; set; }
		public string gxTpr_Mailmensajesubject { get; set; }
		public string gxTpr_Mailmensajebodyhtml { get; set; }
		public string gxTpr_Mailmensajeuniqueid { get; set; }
		public string gxTpr_Mailmensajeerror { get; set; }

		/// <summary>
		/// The thirteen values follow the INSERT's parameter order, not the order of the property
		/// declarations. Subject and body come before the two dates, so reordering this array would
		/// put values in the wrong columns.
		/// </summary>
		public void Save( )
		{
			/* Using cursor BC000F2 */
			pr_default.execute(0, new Object[] {gxTpr_Empresaid, gxTpr_Mailmensajeid, gxTpr_Mailmensajefrom, gxTpr_Mailmensajeto, gxTpr_Mailmensajesubject, gxTpr_Mailmensajebodyhtml, gxTpr_Mailmensajefechahoraenvio, gxTpr_Mailmensajefechahorarecepcion, gxTpr_Mailmensajeentradasalida, gxTpr_Mailmensajeprocesado, gxTpr_Mailmensajeuniqueid, gxTpr_Mailmensajeerror, A326MailMensajeErrorBool});
			// Cursor 0 is closed right after the INSERT. No commit follows, so whether the row
			// persists depends on a commit made elsewhere through the same context.
			pr_default.close(0);
		}

		private void initialize( )
		{
			gxTpr_Mailmensajefrom = "";
			gxTpr_Mailmensajeto = "";
			gxTpr_Mailmensajefechahoraenvio = DateTime.MinValue;
			gxTpr_Mailmensajefechahorarecepcion = DateTime.MinValue;
			gxTpr_Mailmensajeentradasalida = "";
			gxTpr_Mailmensajesubject = "";
			gxTpr_Mailmensajebodyhtml = "";
			gxTpr_Mailmensajeuniqueid = "";
			gxTpr_Mailmensajeerror = "";
			// This field is never changed anywhere in the class, so every row saved carries 0 in
			// MailMensajeErrorBool.
			A326MailMensajeErrorBool = 0;
			pr_default = new DataStoreProvider(context, new SdtMailMensaje__default(),
				new Object[][] {
				new Object[] {
				}
				}
			);
		}

		private IGxContext context ;
		private short A326MailMensajeErrorBool ;
		private IDataStoreProvider pr_default ;
	}

	/// <summary>
	/// Supplies the cursors for SdtMailMensaje; index 0 is an UpdateCursor that runs the INSERT.
	/// </summary>
	public class SdtMailMensaje__default : DataStoreHelperBase, IDataStoreHelper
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
			// def is static, so the definitions are built on the first getCursors call and then
			// reused by every later instance.
			if ( def == null )
			{
				Object[] prmBC000F2;
				prmBC000F2 = new Object[] {
				new ParDef("@EmpresaId",GXType.Int64) ,
				new ParDef("@MailMensajeId",GXType.Int64) ,
				new ParDef("@MailMensajeFrom",GXType.VarChar) ,
				new ParDef("@MailMensajeTo",GXType.VarChar) ,
				new ParDef("@MailMensajeSubject",GXType.VarChar) ,
				new ParDef("@MailMensajeBodyHtml",GXType.VarChar) ,
				new ParDef("@MailMensajeFechaHoraEnvio",GXType.DateTime) ,
				new ParDef("@MailMensajeFechaHoraRecepcion",GXType.DateTime) ,
				new ParDef("@MailMensajeEntradaSalida",GXType.VarChar) ,
				new ParDef("@MailMensajeProcesado",GXType.Int16) ,
				new ParDef("@MailMensajeUniqueId",GXType.VarChar) ,
				new ParDef("@MailMensajeError",GXType.VarChar) ,
				new ParDef("@MailMensajeErrorBool",GXType.Int16)
				};
				def= new CursorDef[] {
					new CursorDef("INSERT INTO MailMensaje(EmpresaId, MailMensajeId, MailMensajeFrom, MailMensajeTo, MailMensajeSubject, MailMensajeBodyHtml, MailMensajeFechaHoraEnvio, MailMensajeFechaHoraRecepcion, MailMensajeEntradaSalida, MailMensajeProcesado, MailMensajeUniqueId, MailMensajeError, MailMensajeErrorBool) VALUES(@EmpresaId, @MailMensajeId, @MailMensajeFrom, @MailMensajeTo, @MailMensajeSubject, @MailMensajeBodyHtml, @MailMensajeFechaHoraEnvio, @MailMensajeFechaHoraRecepcion, @MailMensajeEntradaSalida, @MailMensajeProcesado, @MailMensajeUniqueId, @MailMensajeError, @MailMensajeErrorBool)", prmBC000F2)
				};
			}
		}

		/// <summary>
		/// Left empty because the only cursor is an INSERT, which returns no rows.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
		}
	}

}
