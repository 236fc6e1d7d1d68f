/*
 * Sends one mail using the SMTP settings and sender taken from the company's Empresa row.
 * executePrivate first fills the GXSMTPSession from cursor 0. It then builds the GXMailMessage
 * from the parameters, sends it, and reports the session's error code and description through the
 * out parameters. initialize creates a new session and message on every execute call, so
 * recipients and attachments never carry over from an earlier call.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure EnviarCorreoDatosEnParam: sends one mail now through the company's SMTP settings,
	/// from EmpresaCorreo; a blank cc or attachment means none. A failure sets the error flag and
	/// text, it does not throw.
	/// </summary>
	public class enviarcorreodatosenparam : GXProcedure
	{
		public enviarcorreodatosenparam( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( long aP0_EmpresaId ,
		                     string aP1_To ,
		                     string aP2_CC ,
		                     string aP3_Adjunto ,
		                     ref string aP4_Asunto ,
		                     ref string aP5_Cuerpo ,
		                     ref short aP6_EsHtml ,
		                     out bool aP7_Error ,
		                     out string aP8_ErrorMsg )
		{
			this.AV8EmpresaId = aP0_EmpresaId;
			this.AV9To = aP1_To;
			this.AV10CC = aP2_CC;
			this.AV11Adjunto = aP3_Adjunto;
			this.AV12Asunto = aP4_Asunto;
			this.AV13Cuerpo = aP5_Cuerpo;
			this.AV14EsHtml = aP6_EsHtml;
			// Both outputs start cleared and are overwritten after Send.
			this.AV15Error = false ;
			this.AV16ErrorMsg = "" ;
			initialize();
			executePrivate();
			// Subject, body and the HTML flag are ref parameters, but they are returned unchanged.
			aP4_Asunto=this.AV12Asunto;
			aP5_Cuerpo=this.AV13Cuerpo;
			aP6_EsHtml=this.AV14EsHtml;
			aP7_Error=this.AV15Error;
			aP8_ErrorMsg=this.AV16ErrorMsg;
		}

		private void executePrivate( )
		{
			/* Using cursor P000E2 */
			pr_default.execute(0, new Object[] {AV8EmpresaId});
			// The lookup is by EmpresaId. If no row matches, the session properties are never set,
			// yet the send is still attempted further down.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A174EmpresaCorreo = P000E2_A174EmpresaCorreo[0];
				A170EmpresaRazonSocial = P000E2_A170EmpresaRazonSocial[0];
				A175EmpresaSMTPServidor = P000E2_A175EmpresaSMTPServidor[0];
				A176EmpresaSMTPPuerto = P000E2_A176EmpresaSMTPPuerto[0];
				A177EmpresaSMTPUsuario = P000E2_A177EmpresaSMTPUsuario[0];
				A178EmpresaSMTPPassword = P000E2_A178EmpresaSMTPPassword[0];
				AV17SMTPSession.Host = A175EmpresaSMTPServidor;
				AV17SMTPSession.Port = A176EmpresaSMTPPuerto;
				AV17SMTPSession.UserName = A177EmpresaSMTPUsuario;
				AV17SMTPSession.Password = A178EmpresaSMTPPassword;
				// The sender name is EmpresaRazonSocial and the sender address is EmpresaCorreo.
				AV17SMTPSession.Sender.Name = A170EmpresaRazonSocial;
				AV17SMTPSession.Sender.Address = A174EmpresaCorreo;
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// The To value is used as both display name and address, as one recipient.
			AV18MailMessage.To.New(AV9To, AV9To);
			// The value is trimmed only for this test. A CC of spaces adds no CC, while a
			// non-blank CC is passed untrimmed.
			if ( StringUtil.StrCmp(StringUtil.Trim( AV10CC), "") != 0 )
			{
				AV18MailMessage.CC.New(AV10CC, AV10CC);
			}
			if ( StringUtil.StrCmp(StringUtil.Trim( AV11Adjunto), "") != 0 )
			{
				// The attachment value is passed to Attachments.Add as given.
				AV18MailMessage.Attachments.Add(AV11Adjunto);
			}
			AV18MailMessage.Subject = AV12Asunto;
			// Only the value 1 selects HTML. Any other value, such as 0 or 2, sends the body as
			// plain text.
			if ( AV14EsHtml == 1 )
			{
				AV18MailMessage.HTMLText = AV13Cuerpo;
			}
			else
			{
				AV18MailMessage.Text = AV13Cuerpo;
			}
			AV17SMTPSession.Send(AV18MailMessage);
			// Error is true for any nonzero ErrCode. ErrDescription is copied whatever the code
			// is.
			AV15Error = (AV17SMTPSession.ErrCode != 0);
			AV16ErrorMsg = AV17SMTPSession.ErrDescription;
			cleanup();
		}

		public void cleanup( )
		{
			exitApplication();
		}

		public override void initialize( )
		{
			// Creating these objects here gives each execute call a fresh session and message.
			AV17SMTPSession = new GXSMTPSession();
			AV18MailMessage = new GXMailMessage();
			A174EmpresaCorreo = "";
			A170EmpresaRazonSocial = "";
			A175EmpresaSMTPServidor = "";
			A177EmpresaSMTPUsuario = "";
			A178EmpresaSMTPPassword = "";
			P000E2_A174EmpresaCorreo = new string[] {""} ;
			P000E2_A170EmpresaRazonSocial = new string[] {""} ;
			P000E2_A175EmpresaSMTPServidor = new string[] {""} ;
			P000E2_A176EmpresaSMTPPuerto = new int[1] ;
			P000E2_A177EmpresaSMTPUsuario = new string[] {""} ;
			P000E2_A178EmpresaSMTPPassword = new string[] {""} ;
			pr_default = new DataStoreProvider(context, new enviarcorreodatosenparam__default(),
				new Object[][] {
				new Object[] {
				P000E2_A174EmpresaCorreo, P000E2_A170EmpresaRazonSocial, P000E2_A175EmpresaSMTPServidor, P000E2_A176EmpresaSMTPPuerto, P000E2_A177EmpresaSMTPUsuario, P000E2_A178EmpresaSMTPPassword
				}
				}
			);
		}

		private short AV14EsHtml ;
		private int A176EmpresaSMTPPuerto ;
		private long AV8EmpresaId ;
		private bool AV15Error ;
		private string AV9To ;
		private string AV10CC ;
		private string AV11Adjunto ;
		private string AV12Asunto ;
		private string AV13Cuerpo ;
		private string AV16ErrorMsg ;
		private string A174EmpresaCorreo ;
		private string A170EmpresaRazonSocial ;
		private string A175EmpresaSMTPServidor ;
		private string A177EmpresaSMTPUsuario ;
		private string A178EmpresaSMTPPassword ;
		private GXSMTPSession AV17SMTPSession ;
		private GXMailMessage AV18MailMessage ;
		private IDataStoreProvider pr_default ;
		private string[] P000E2_A174EmpresaCorreo ;
		private string[] P000E2_A170EmpresaRazonSocial ;
		private string[] P000E2_A175EmpresaSMTPServidor ;
		private int[] P000E2_A176EmpresaSMTPPuerto ;
		private string[] P000E2_A177EmpresaSMTPUsuario ;
		private string[] P000E2_A178EmpresaSMTPPassword ;
	}

	public class enviarcorreodatosenparam__default : DataStoreHelperBase, IDataStoreHelper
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
				Object[] prmP000E2;
				prmP000E2 = new Object[] {
				new ParDef("@AV8EmpresaId",GXType.Int64)
				};
				def= new CursorDef[] {
					new CursorDef("SELECT EmpresaCorreo, EmpresaRazonSocial, EmpresaSMTPServidor, EmpresaSMTPPuerto, EmpresaSMTPUsuario, EmpresaSMTPPassword FROM Empresa WHERE EmpresaId = @AV8EmpresaId", prmP000E2)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Buffer positions follow the SELECT column order; the port is read with getInt into
			// an int array.
			switch ( cursor )
			{
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((string[]) buf[5])[0] = rslt.getVarchar(6);
					return;
			}
		}
	}

}
