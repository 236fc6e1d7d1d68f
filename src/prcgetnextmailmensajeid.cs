/*
 * Computes the next MailMensajeId for a company: one more than the highest stored for it, or 1
 * when it has none. Cursor 0 sorts the company's messages by MailMensajeId descending with LIMIT
 * 1, so the loop body runs at most once. Nothing is written here; the result is only a number to
 * place in SdtMailMensaje.gxTpr_Mailmensajeid before Save.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure prcGetNextMailMensajeId: the company's highest MailMensajeId plus one, 1 when the
	/// company has no messages.
	/// </summary>
	public class prcgetnextmailmensajeid : GXProcedure
	{
		public prcgetnextmailmensajeid( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( long aP0_EmpresaId ,
		                     out long aP1_MailMensajeId )
		{
			this.AV8EmpresaId = aP0_EmpresaId;
			this.AV9MailMensajeId = 0 ;
			initialize();
			executePrivate();
			aP1_MailMensajeId=this.AV9MailMensajeId;
		}

		private void executePrivate( )
		{
			// This default stands when the cursor returns no row.
			AV9MailMensajeId = 1;
			/* Using cursor P000G2 */
			pr_default.execute(0, new Object[] {AV8EmpresaId});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1EmpresaId = P000G2_A1EmpresaId[0];
				A282MailMensajeId = P000G2_A282MailMensajeId[0];
				// For example, a highest stored ID of 41 gives 42.
				AV9MailMensajeId = (long)(A282MailMensajeId+1);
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
			P000G2_A1EmpresaId = new long[1] ;
			P000G2_A282MailMensajeId = new long[1] ;
			pr_default = new DataStoreProvider(context, new prcgetnextmailmensajeid__default(),
				new Object[][] {
				new Object[] {
				P000G2_A1EmpresaId, P000G2_A282MailMensajeId
				}
				}
			);
		}

		private long AV8EmpresaId ;
		private long AV9MailMensajeId ;
		private long A1EmpresaId ;
		private long A282MailMensajeId ;
		private IDataStoreProvider pr_default ;
		private long[] P000G2_A1EmpresaId ;
		private long[] P000G2_A282MailMensajeId ;
	}

	public class prcgetnextmailmensajeid__default : DataStoreHelperBase, IDataStoreHelper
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
			if ( def == null )
			{
				Object[] prmP000G2;
				prmP000G2 = new Object[] {
				new ParDef("@AV8EmpresaId",GXType.Int64)
				};
				// With descending order and LIMIT 1, only the company's highest MailMensajeId
				// comes back. Sorting by EmpresaId has no effect inside the single-company filter.
				def= new CursorDef[] {
					new CursorDef("SELECT EmpresaId, MailMensajeId FROM MailMensaje WHERE EmpresaId = @AV8EmpresaId ORDER BY EmpresaId DESC, MailMensajeId DESC LIMIT 1", prmP000G2)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Buffer positions follow the SELECT columns: EmpresaId, then MailMensajeId.
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
			}
		}
	}

}
