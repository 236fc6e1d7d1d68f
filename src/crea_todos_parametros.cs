/*
 * Seeds one company's configuration by creating a fixed list of named text parameters through two
 * helper procedures. The company id enters through execute, executeUdp or executeSubmit and is
 * kept in AV8EmpresaId. initialize clears the scratch fields, then executePrivate makes 61
 * creaparametros calls with a key and a value, followed by 30 creaempresaparametros calls that
 * also pass the company id. cleanup runs last and closes database connections only when this
 * instance built its own context. executeSubmit runs the same sequence on a second instance queued
 * to the thread pool, so the caller does not wait for it.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Search;
using System;
namespace GeneXus.Programs
{
	/// <summary>
	/// GeneXus procedure with no return value of its own. Its work is entirely the side effects of
	/// the helper calls in executePrivate, all made through the one shared context.
	/// </summary>
	public class crea_todos_parametros : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds a fresh context and loads its data stores. Setting IsMain
		/// to true is what makes cleanup close this context's connections when the run ends.
		/// </summary>
		public crea_todos_parametros( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Classic");
		}

		/// <summary>
		/// Nested constructor: reuses the caller's context, including its connections and any open
		/// transaction. IsMain stays false, so cleanup leaves those connections open for the caller
		/// to manage.
		/// </summary>
		public crea_todos_parametros( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Empty; the instance holds no resources beyond its context, and cleanup is what closes
		/// connections.
		/// </summary>
		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. It stores the id, clears the scratch fields, then runs every
		/// creation call before returning. The id is passed by ref to each creaempresaparametros
		/// call, so whatever value it holds at the end is copied back to the caller.
		/// </summary>
		public void execute( ref long aP0_EmpresaId )
		{
			this.AV8EmpresaId = aP0_EmpresaId;
			initialize();
			executePrivate();
			aP0_EmpresaId=this.AV8EmpresaId;
		}

		/// <summary>
		/// Variant with no parameters. It takes the company id from the aP0_EmpresaId field rather
		/// than from an argument, runs the same sequence, and returns the final id both as the
		/// result and through that field.
		/// </summary>
		public long executeUdp( )
		{
			this.AV8EmpresaId = aP0_EmpresaId;
			initialize();
			executePrivate();
			aP0_EmpresaId=this.AV8EmpresaId;
			return AV8EmpresaId ;
		}

		/// <summary>
		/// Asynchronous entry point. A new instance, built by the standalone constructor with its
		/// own context, receives a copy of the id and runs the work on a thread-pool thread.
		/// </summary>
		public void executeSubmit( ref long aP0_EmpresaId )
		{
			crea_todos_parametros objcrea_todos_parametros;
			objcrea_todos_parametros = new crea_todos_parametros();
			objcrea_todos_parametros.AV8EmpresaId = aP0_EmpresaId;
			// Configures the new instance's context from the caller's context before any work
			// starts, so both runs use matching settings.
			objcrea_todos_parametros.context.SetSubmitInitialConfig(context);
			// initialize must run on the new instance, not on this one, because the worker reads
			// only the new instance's fields.
			objcrea_todos_parametros.initialize();
			// Returns as soon as the work item is queued. When this method returns, none of the
			// parameters may exist yet, and an exception in the worker does not reach this caller.
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback( executePrivateCatch ),objcrea_todos_parametros);
			// Writes back this instance's own AV8EmpresaId, which this method never changes. Any
			// change the background run makes to its copy of the id never reaches the caller.
			aP0_EmpresaId=this.AV8EmpresaId;
		}

		/// <summary>
		/// Thread-pool callback. stateInfo is the instance queued by executeSubmit, cast back to
		/// run its executePrivate.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((crea_todos_parametros)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Records the exception under the "Design" source before it leaves the worker
				// thread, because no caller is waiting to catch it.
				GXUtil.SaveToEventLog("Design", e);
				// A bare throw rethrows the same exception with its original stack trace.
				throw;
			}
		}

		/// <summary>
		/// Creates every parameter in a fixed order: global keys first through creaparametros(key,
		/// value), then company-scoped keys through creaempresaparametros(companyId, key, value).
		/// Each call gets a new helper instance built on the shared context.
		/// </summary>
		void executePrivate( )
		{
			// Every key and value travels as text in a pair of dedicated fields passed by ref.
			// Each call uses its own pair, so anything a helper writes back into its arguments
			// cannot change the input of a later call.
			GXt_char1 = "BASEURL";
			GXt_char2 = "/efactura/";
			new creaparametros(context ).execute( ref  GXt_char1, ref  GXt_char2) ;
			GXt_char3 = "CAE_DIAS_VENC";
			// Numeric settings such as this one are stored as text, here "5". Any reader must
			// parse them itself.
			GXt_char4 = "5";
			new creaparametros(context ).execute( ref  GXt_char3, ref  GXt_char4) ;
			GXt_char5 = "CERTIFICADO_DIAS_VENC";
			GXt_char6 = "30";
			new creaparametros(context ).execute( ref  GXt_char5, ref  GXt_char6) ;
			// Global CAE_NUM_FIN is set to "200" here. The same key is created again at company
			// level with "50" further down, so the two settings are kept apart only by the helper
			// that receives them.
			GXt_char7 = "CAE_NUM_FIN";
			GXt_char8 = "200";
			new creaparametros(context ).execute( ref  GXt_char7, ref  GXt_char8) ;
			GXt_char9 = "CAESXINSTALACION";
			GXt_char10 = "0";
			new creaparametros(context ).execute( ref  GXt_char9, ref  GXt_char10) ;
			GXt_char11 = "CANT_EMAILS";
			GXt_char12 = "45";
			new creaparametros(context ).execute( ref  GXt_char11, ref  GXt_char12) ;
			GXt_char13 = "CANT_SINCRONIZAR";
			GXt_char14 = "5";
			new creaparametros(context ).execute( ref  GXt_char13, ref  GXt_char14) ;
			// Mixed-case key. It is passed exactly as written, like every other key here.
			GXt_char15 = "CFEVer";
			GXt_char16 = "1.0";
			new creaparametros(context ).execute( ref  GXt_char15, ref  GXt_char16) ;
			GXt_char17 = "CMD_CORREO";
			GXt_char18 = "1";
			new creaparametros(context ).execute( ref  GXt_char17, ref  GXt_char18) ;
			GXt_char19 = "COPIATODOSMAILSTO";
			GXt_char20 = "copias@correo.example";
			new creaparametros(context ).execute( ref  GXt_char19, ref  GXt_char20) ;
			GXt_char21 = "CREARRESUMENDELDIA";
			GXt_char22 = "0";
			new creaparametros(context ).execute( ref  GXt_char21, ref  GXt_char22) ;
			GXt_char23 = "DIR_ANEXOS_EMAIL";
			GXt_char24 = "c:\\temp\\";
			new creaparametros(context ).execute( ref  GXt_char23, ref  GXt_char24) ;
			GXt_char25 = "DIR_RESPALDO_SOBRESYREPORTES";
			GXt_char26 = "c:\\temp\\";
			new creaparametros(context ).execute( ref  GXt_char25, ref  GXt_char26) ;
			GXt_char27 = "DIRECTORIOESQUEMAS";
			GXt_char28 = "c:\\inetpub\\wwwroot\\esquemas\\";
			new creaparametros(context ).execute( ref  GXt_char27, ref  GXt_char28) ;
			// The value has no trailing backslash, unlike the other directory values in this list.
			// Any code that builds a path from it must add the separator itself.
			GXt_char29 = "DirectorioReportes";
			GXt_char30 = "C:\\temp";
			new creaparametros(context ).execute( ref  GXt_char29, ref  GXt_char30) ;
			GXt_char31 = "ENVIA_CONTROLES_DIARIOS_SIEMPRE";
			GXt_char32 = "1";
			new creaparametros(context ).execute( ref  GXt_char31, ref  GXt_char32) ;
			GXt_char33 = "ENVIAR_SOBRE_AL_FIRMAR";
			GXt_char34 = "0";
			new creaparametros(context ).execute( ref  GXt_char33, ref  GXt_char34) ;
			GXt_char35 = "ENVIAREXTERNO";
			GXt_char36 = "S";
			new creaparametros(context ).execute( ref  GXt_char35, ref  GXt_char36) ;
			GXt_char37 = "FECHA_ACK_CFE";
			GXt_char38 = "0";
			new creaparametros(context ).execute( ref  GXt_char37, ref  GXt_char38) ;
			GXt_char39 = "FECHAIMPORTACIONEMISORES";
			// A date stored as the text "01/01/12". Its day/month order is not stated here, so
			// readers must parse it with the format they expect.
			GXt_char40 = "01/01/12";
			new creaparametros(context ).execute( ref  GXt_char39, ref  GXt_char40) ;
			GXt_char41 = "FIX_CAES";
			GXt_char42 = "1";
			new creaparametros(context ).execute( ref  GXt_char41, ref  GXt_char42) ;
			GXt_char43 = "GENERAR_LOG";
			GXt_char44 = "0";
			new creaparametros(context ).execute( ref  GXt_char43, ref  GXt_char44) ;
			GXt_char45 = "GENERAR_SOBRE_AL_FIRMAR";
			GXt_char46 = "1";
			new creaparametros(context ).execute( ref  GXt_char45, ref  GXt_char46) ;
			GXt_char47 = "GENERATEJPGQR";
			GXt_char48 = "0";
			new creaparametros(context ).execute( ref  GXt_char47, ref  GXt_char48) ;
			GXt_char49 = "HOST";
			GXt_char50 = "localhost";
			new creaparametros(context ).execute( ref  GXt_char49, ref  GXt_char50) ;
			GXt_char51 = "LOGS";
			GXt_char52 = "C:\\temp\\";
			new creaparametros(context ).execute( ref  GXt_char51, ref  GXt_char52) ;
			GXt_char53 = "MAILCARPETAENVIOADJUNTOS";
			GXt_char54 = "C:\\temp\\";
			new creaparametros(context ).execute( ref  GXt_char53, ref  GXt_char54) ;
			// The key includes spaces and a period. It is passed verbatim, so any lookup must
			// match it exactly.
			GXt_char55 = "MAILS SIN PROCESAR. INFORMA DESDE";
			GXt_char56 = "25";
			new creaparametros(context ).execute( ref  GXt_char55, ref  GXt_char56) ;
			GXt_char57 = "MULTI_INSTALACION";
			GXt_char58 = "0";
			new creaparametros(context ).execute( ref  GXt_char57, ref  GXt_char58) ;
			GXt_char59 = "NAMESPACECFE";
			GXt_char60 = "http://cfe.dgi.gub.uy";
			new creaparametros(context ).execute( ref  GXt_char59, ref  GXt_char60) ;
			GXt_char61 = "PROCESAR_FILE_PATH";
			GXt_char62 = "c:\\temp\\xml\\";
			new creaparametros(context ).execute( ref  GXt_char61, ref  GXt_char62) ;
			GXt_char63 = "PROCESAR_MISTRAL";
			GXt_char64 = "1";
			new creaparametros(context ).execute( ref  GXt_char63, ref  GXt_char64) ;
			// First of a run of rounding values that are all "0.5", each stored as text.
			// REDONDEOTOTMNTTOTAL below is the one exception at "0.75".
			GXt_char65 = "REDONDEODETMNTITEM";
			GXt_char66 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char65, ref  GXt_char66) ;
			GXt_char67 = "REDONDEOMNTEXPOYASIM";
			GXt_char68 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char67, ref  GXt_char68) ;
			GXt_char69 = "REDONDEOMNTIMPPERC";
			GXt_char70 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char69, ref  GXt_char70) ;
			GXt_char71 = "REDONDEOMNTIVAENSUSP";
			GXt_char72 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char71, ref  GXt_char72) ;
			GXt_char73 = "REDONDEOMNTNF";
			GXt_char74 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char73, ref  GXt_char74) ;
			GXt_char75 = "REDONDEOMNTNOGRV";
			GXt_char76 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char75, ref  GXt_char76) ;
			GXt_char77 = "REDONDEOTOTMNTIVATASABASICA";
			GXt_char78 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char77, ref  GXt_char78) ;
			GXt_char79 = "REDONDEOTOTMNTIVATASAMIN";
			GXt_char80 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char79, ref  GXt_char80) ;
			GXt_char81 = "REDONDEOTOTMNTNETOIVATASABASICA";
			GXt_char82 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char81, ref  GXt_char82) ;
			GXt_char83 = "REDONDEOTOTMNTNETOIVATASAMIN";
			GXt_char84 = "0.5";
			new creaparametros(context ).execute( ref  GXt_char83, ref  GXt_char84) ;
			GXt_char85 = "REDONDEOTOTMNTTOTAL";
			// Only rounding value that is not "0.5".
			GXt_char86 = "0.75";
			new creaparametros(context ).execute( ref  GXt_char85, ref  GXt_char86) ;
			GXt_char87 = "REP_VERSION";
			GXt_char88 = "1.0";
			new creaparametros(context ).execute( ref  GXt_char87, ref  GXt_char88) ;
			GXt_char89 = "RUT_DGI";
			GXt_char90 = "214844360018";
			new creaparametros(context ).execute( ref  GXt_char89, ref  GXt_char90) ;
			GXt_char91 = "SINCRONIZARPARCIALES";
			GXt_char92 = "0";
			new creaparametros(context ).execute( ref  GXt_char91, ref  GXt_char92) ;
			GXt_char93 = "SOBRE_CARATULA_VERSION";
			GXt_char94 = "1.0";
			new creaparametros(context ).execute( ref  GXt_char93, ref  GXt_char94) ;
			GXt_char95 = "SOBRE_EE_MAILSUBJECT";
			GXt_char96 = "NUEVO CFE";
			new creaparametros(context ).execute( ref  GXt_char95, ref  GXt_char96) ;
			GXt_char97 = "SOBRE_VERSION";
			GXt_char98 = "1.0";
			new creaparametros(context ).execute( ref  GXt_char97, ref  GXt_char98) ;
			GXt_char99 = "TOPE_UI";
			GXt_char100 = "10000";
			new creaparametros(context ).execute( ref  GXt_char99, ref  GXt_char100) ;
			GXt_char101 = "UNICOMAIL";
			GXt_char102 = "1";
			new creaparametros(context ).execute( ref  GXt_char101, ref  GXt_char102) ;
			GXt_char103 = "XSDACKCFE";
			GXt_char104 = "ACKCFE_DGI.xsd";
			new creaparametros(context ).execute( ref  GXt_char103, ref  GXt_char104) ;
			GXt_char105 = "XSDACKCFEEE";
			GXt_char106 = "ACKCFE_Partes.xsd";
			new creaparametros(context ).execute( ref  GXt_char105, ref  GXt_char106) ;
			GXt_char107 = "XSDACKREPDIARIO";
			GXt_char108 = "ACKRepDiario.xsd";
			new creaparametros(context ).execute( ref  GXt_char107, ref  GXt_char108) ;
			GXt_char109 = "XSDACKSOBRE";
			GXt_char110 = "ACKSobre.xsd";
			new creaparametros(context ).execute( ref  GXt_char109, ref  GXt_char110) ;
			// XSDACKSOBREEE is given the same file name as XSDACKSOBRE above. Both keys point to
			// one schema file unless they are changed separately later.
			GXt_char111 = "XSDACKSOBREEE";
			GXt_char112 = "ACKSobre.xsd";
			new creaparametros(context ).execute( ref  GXt_char111, ref  GXt_char112) ;
			GXt_char113 = "XSDANULADOSDGIEE";
			GXt_char114 = "CFEs_Anulados_x_RechazoDGI.xsd";
			new creaparametros(context ).execute( ref  GXt_char113, ref  GXt_char114) ;
			GXt_char115 = "XSDCFE";
			GXt_char116 = "CFEDGI.xsd";
			new creaparametros(context ).execute( ref  GXt_char115, ref  GXt_char116) ;
			GXt_char117 = "XSDREPDIARIO";
			GXt_char118 = "ReporteDiarioCFE.xsd";
			new creaparametros(context ).execute( ref  GXt_char117, ref  GXt_char118) ;
			GXt_char119 = "XSDSOBRE";
			GXt_char120 = "EnvioCFE.xsd";
			new creaparametros(context ).execute( ref  GXt_char119, ref  GXt_char120) ;
			GXt_char121 = "XSDSOBREEE";
			GXt_char122 = "EnvioCFE_entreEmpresas.xsd";
			new creaparametros(context ).execute( ref  GXt_char121, ref  GXt_char122) ;
			// Company-scoped section begins. AV8EmpresaId is passed by ref to every call, so each
			// call gets whatever value the previous call left in it.
			GXt_char123 = "CAE_NUM_FIN";
			GXt_char124 = "50";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char123, ref  GXt_char124) ;
			// Numbered CAE_NUM_FIN_ keys follow the unsuffixed one. Their values are 50, 150 or
			// 250 and sit beside the company default of "50" set just above.
			GXt_char125 = "CAE_NUM_FIN_101";
			GXt_char126 = "250";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char125, ref  GXt_char126) ;
			GXt_char127 = "CAE_NUM_FIN_102";
			GXt_char128 = "50";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char127, ref  GXt_char128) ;
			GXt_char129 = "CAE_NUM_FIN_103";
			GXt_char130 = "50";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char129, ref  GXt_char130) ;
			GXt_char131 = "CAE_NUM_FIN_111";
			GXt_char132 = "250";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char131, ref  GXt_char132) ;
			GXt_char133 = "CAE_NUM_FIN_112";
			GXt_char134 = "50";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char133, ref  GXt_char134) ;
			GXt_char135 = "CAE_NUM_FIN_113";
			GXt_char136 = "50";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char135, ref  GXt_char136) ;
			GXt_char137 = "CAE_NUM_FIN_121";
			GXt_char138 = "150";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char137, ref  GXt_char138) ;
			GXt_char139 = "CAE_NUM_FIN_122";
			GXt_char140 = "50";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char139, ref  GXt_char140) ;
			GXt_char141 = "CAE_NUM_FIN_123";
			GXt_char142 = "50";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char141, ref  GXt_char142) ;
			GXt_char143 = "CAE_NUM_FIN_124";
			GXt_char144 = "50";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char143, ref  GXt_char144) ;
			GXt_char145 = "CAE_NUM_FIN_181";
			GXt_char146 = "150";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char145, ref  GXt_char146) ;
			GXt_char147 = "CAE_NUM_FIN_182";
			GXt_char148 = "150";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char147, ref  GXt_char148) ;
			// Keys in this group use dots as separators and are passed exactly as written.
			GXt_char149 = "CANT.DECIMALES.CANTIDAD";
			GXt_char150 = "2";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char149, ref  GXt_char150) ;
			GXt_char151 = "CANT.DECIMALES.PRECIO.UNITARIO";
			GXt_char152 = "2";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char151, ref  GXt_char152) ;
			GXt_char153 = "EMAIL_DESTINATARIO_AVISOS";
			// Several company keys, from here through WS_SERVIDOR_HOST, are created with empty
			// values. The rows exist, but their content is left to be filled in later.
			GXt_char154 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char153, ref  GXt_char154) ;
			GXt_char155 = "EMAIL_DESTINATARIO_AVISOS_2";
			GXt_char156 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char155, ref  GXt_char156) ;
			GXt_char157 = "EMAIL_DESTINATARIO_AVISOS_3";
			GXt_char158 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char157, ref  GXt_char158) ;
			GXt_char159 = "M_SOBRE_EE_MAILSUBJECT";
			GXt_char160 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char159, ref  GXt_char160) ;
			GXt_char161 = "MAILSBORRAR";
			GXt_char162 = "1";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char161, ref  GXt_char162) ;
			GXt_char163 = "MAILSDIRECTORY";
			GXt_char164 = "c:\\temp\\mails\\";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char163, ref  GXt_char164) ;
			GXt_char165 = "MAILSLEEDISCOCANT";
			GXt_char166 = "110";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char165, ref  GXt_char166) ;
			GXt_char167 = "ME_SOBRE_EE_MAILSUBJECT";
			GXt_char168 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char167, ref  GXt_char168) ;
			GXt_char169 = "RESOLUCION_DGI";
			GXt_char170 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char169, ref  GXt_char170) ;
			GXt_char171 = "SOBRE_EE_MAILBODY";
			GXt_char172 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char171, ref  GXt_char172) ;
			GXt_char173 = "SOBRE_EE_MAILSUBJECT";
			// The value holds the literal markers #TIPO#, #SERIE# and #NRO#. Nothing in this class
			// replaces them; they are stored as plain text.
			GXt_char174 = "Factura Tipo : #TIPO# , Serie : #SERIE# , NRO : #NRO#";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char173, ref  GXt_char174) ;
			GXt_char175 = "WS_BASE_URL";
			GXt_char176 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char175, ref  GXt_char176) ;
			GXt_char177 = "WS_PORT";
			GXt_char178 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char177, ref  GXt_char178) ;
			GXt_char179 = "WS_SERVIDOR_HOST";
			GXt_char180 = "";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char179, ref  GXt_char180) ;
			GXt_char181 = "XMLNS_WS_REPLACE";
			// The value is a full XML declaration string, stored verbatim with its single quotes.
			GXt_char182 = "<?xml version='1.0' encoding='ISO-8859-15'?>";
			new creaempresaparametros(context ).execute( ref  AV8EmpresaId, ref  GXt_char181, ref  GXt_char182) ;
			// Runs only when every call above returns normally. If any call throws, the exception
			// propagates from here and cleanup is skipped.
			cleanup();
		}

		/// <summary>
		/// Finishes a run. It closes cursors, then closes connections only when IsMain is set, then
		/// calls exitApplication.
		/// </summary>
		public void cleanup( )
		{
			// No cursors are opened in this class, so CloseOpenCursors does nothing.
			CloseOpenCursors();
			if ( IsMain )
			{
				// Skipped for a nested run, because the connections belong to the caller's
				// context.
				context.CloseConnections();
			}
			// Called whether or not IsMain is set; what it does depends on the GXProcedure base
			// class.
			exitApplication();
		}

		/// <summary>
		/// Empty because executePrivate opens no cursors of its own.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every scratch field to an empty string and clears the context's error code. Every
		/// entry point calls it before executePrivate, so a reused instance never starts with the
		/// previous run's strings.
		/// </summary>
		public override void initialize( )
		{
			GXt_char1 = "";
			GXt_char2 = "";
			GXt_char3 = "";
			GXt_char4 = "";
			GXt_char5 = "";
			GXt_char6 = "";
			GXt_char7 = "";
			GXt_char8 = "";
			GXt_char9 = "";
			GXt_char10 = "";
			GXt_char11 = "";
			GXt_char12 = "";
			GXt_char13 = "";
			GXt_char14 = "";
			GXt_char15 = "";
			GXt_char16 = "";
			GXt_char17 = "";
			GXt_char18 = "";
			GXt_char19 = "";
			GXt_char20 = "";
			GXt_char21 = "";
			GXt_char22 = "";
			GXt_char23 = "";
			GXt_char24 = "";
			GXt_char25 = "";
			GXt_char26 = "";
			GXt_char27 = "";
			GXt_char28 = "";
			GXt_char29 = "";
			GXt_char30 = "";
			GXt_char31 = "";
			GXt_char32 = "";
			GXt_char33 = "";
			GXt_char34 = "";
			GXt_char35 = "";
			GXt_char36 = "";
			GXt_char37 = "";
			GXt_char38 = "";
			GXt_char39 = "";
			GXt_char40 = "";
			GXt_char41 = "";
			GXt_char42 = "";
			GXt_char43 = "";
			GXt_char44 = "";
			GXt_char45 = "";
			GXt_char46 = "";
			GXt_char47 = "";
			GXt_char48 = "";
			GXt_char49 = "";
			GXt_char50 = "";
			GXt_char51 = "";
			GXt_char52 = "";
			GXt_char53 = "";
			GXt_char54 = "";
			GXt_char55 = "";
			GXt_char56 = "";
			GXt_char57 = "";
			GXt_char58 = "";
			GXt_char59 = "";
			GXt_char60 = "";
			GXt_char61 = "";
			GXt_char62 = "";
			GXt_char63 = "";
			GXt_char64 = "";
			GXt_char65 = "";
			GXt_char66 = "";
			GXt_char67 = "";
			GXt_char68 = "";
			GXt_char69 = "";
			GXt_char70 = "";
			GXt_char71 = "";
			GXt_char72 = "";
			GXt_char73 = "";
			GXt_char74 = "";
			GXt_char75 = "";
			GXt_char76 = "";
			GXt_char77 = "";
			GXt_char78 = "";
			GXt_char79 = "";
			GXt_char80 = "";
			GXt_char81 = "";
			GXt_char82 = "";
			GXt_char83 = "";
			GXt_char84 = "";
			GXt_char85 = "";
			GXt_char86 = "";
			GXt_char87 = "";
			GXt_char88 = "";
			GXt_char89 = "";
			GXt_char90 = "";
			GXt_char91 = "";
			GXt_char92 = "";
			GXt_char93 = "";
			GXt_char94 = "";
			GXt_char95 = "";
			GXt_char96 = "";
			GXt_char97 = "";
			GXt_char98 = "";
			GXt_char99 = "";
			GXt_char100 = "";
			GXt_char101 = "";
			GXt_char102 = "";
			GXt_char103 = "";
			GXt_char104 = "";
			GXt_char105 = "";
			GXt_char106 = "";
			GXt_char107 = "";
			GXt_char108 = "";
			GXt_char109 = "";
			GXt_char110 = "";
			GXt_char111 = "";
			GXt_char112 = "";
			GXt_char113 = "";
			GXt_char114 = "";
			GXt_char115 = "";
			GXt_char116 = "";
			GXt_char117 = "";
			GXt_char118 = "";
			GXt_char119 = "";
			GXt_char120 = "";
			GXt_char121 = "";
			GXt_char122 = "";
			GXt_char123 = "";
			GXt_char124 = "";
			GXt_char125 = "";
			GXt_char126 = "";
			GXt_char127 = "";
			GXt_char128 = "";
			GXt_char129 = "";
			GXt_char130 = "";
			GXt_char131 = "";
			GXt_char132 = "";
			GXt_char133 = "";
			GXt_char134 = "";
			GXt_char135 = "";
			GXt_char136 = "";
			GXt_char137 = "";
			GXt_char138 = "";
			GXt_char139 = "";
			GXt_char140 = "";
			GXt_char141 = "";
			GXt_char142 = "";
			GXt_char143 = "";
			GXt_char144 = "";
			GXt_char145 = "";
			GXt_char146 = "";
			GXt_char147 = "";
			GXt_char148 = "";
			GXt_char149 = "";
			GXt_char150 = "";
			GXt_char151 = "";
			GXt_char152 = "";
			GXt_char153 = "";
			GXt_char154 = "";
			GXt_char155 = "";
			GXt_char156 = "";
			GXt_char157 = "";
			GXt_char158 = "";
			GXt_char159 = "";
			GXt_char160 = "";
			GXt_char161 = "";
			GXt_char162 = "";
			GXt_char163 = "";
			GXt_char164 = "";
			GXt_char165 = "";
			GXt_char166 = "";
			GXt_char167 = "";
			GXt_char168 = "";
			GXt_char169 = "";
			GXt_char170 = "";
			GXt_char171 = "";
			GXt_char172 = "";
			GXt_char173 = "";
			GXt_char174 = "";
			GXt_char175 = "";
			GXt_char176 = "";
			GXt_char177 = "";
			GXt_char178 = "";
			GXt_char179 = "";
			GXt_char180 = "";
			GXt_char181 = "";
			GXt_char182 = "";
			// Clears the context's error indicator so that results from earlier work on a shared
			// context are not read as coming from this run.
			context.Gx_err = 0;
		}

		/// <summary>
		/// Company id for the run. It is set by the entry points, handed by ref to every
		/// creaempresaparametros call, and copied back out by execute and executeUdp.
		/// </summary>
		private long AV8EmpresaId ;
		/// <summary>
		/// Scratch key/value fields, one pair per helper call, in call order. Odd-numbered fields
		/// hold keys and even-numbered fields hold values. Adding a parameter means adding a new
		/// pair here, in initialize and in executePrivate.
		/// </summary>
		private String GXt_char1 ;
		private String GXt_char2 ;
		private String GXt_char3 ;
		private String GXt_char4 ;
		private String GXt_char5 ;
		private String GXt_char6 ;
		private String GXt_char7 ;
		private String GXt_char8 ;
		private String GXt_char9 ;
		private String GXt_char10 ;
		private String GXt_char11 ;
		private String GXt_char12 ;
		private String GXt_char13 ;
		private String GXt_char14 ;
		private String GXt_char15 ;
		private String GXt_char16 ;
		private String GXt_char17 ;
		private String GXt_char18 ;
		private String GXt_char19 ;
		private String GXt_char20 ;
		private String GXt_char21 ;
		private String GXt_char22 ;
		private String GXt_char23 ;
		private String GXt_char24 ;
		private String GXt_char25 ;
		private String GXt_char26 ;
		private String GXt_char27 ;
		private String GXt_char28 ;
		private String GXt_char29 ;
		private String GXt_char30 ;
		private String GXt_char31 ;
		private String GXt_char32 ;
		private String GXt_char33 ;
		private String GXt_char34 ;
		private String GXt_char35 ;
		private String GXt_char36 ;
		private String GXt_char37 ;
		private String GXt_char38 ;
		private String GXt_char39 ;
		private String GXt_char40 ;
		private String GXt_char41 ;
		private String GXt_char42 ;
		private String GXt_char43 ;
		private String GXt_char44 ;
		private String GXt_char45 ;
		private String GXt_char46 ;
		private String GXt_char47 ;
		private String GXt_char48 ;
		private String GXt_char49 ;
		private String GXt_char50 ;
		private String GXt_char51 ;
		private String GXt_char52 ;
		private String GXt_char53 ;
		private String GXt_char54 ;
		private String GXt_char55 ;
		private String GXt_char56 ;
		private String GXt_char57 ;
		private String GXt_char58 ;
		private String GXt_char59 ;
		private String GXt_char60 ;
		private String GXt_char61 ;
		private String GXt_char62 ;
		private String GXt_char63 ;
		private String GXt_char64 ;
		private String GXt_char65 ;
		private String GXt_char66 ;
		private String GXt_char67 ;
		private String GXt_char68 ;
		private String GXt_char69 ;
		private String GXt_char70 ;
		private String GXt_char71 ;
		private String GXt_char72 ;
		private String GXt_char73 ;
		private String GXt_char74 ;
		private String GXt_char75 ;
		private String GXt_char76 ;
		private String GXt_char77 ;
		private String GXt_char78 ;
		private String GXt_char79 ;
		private String GXt_char80 ;
		private String GXt_char81 ;
		private String GXt_char82 ;
		private String GXt_char83 ;
		private String GXt_char84 ;
		private String GXt_char85 ;
		private String GXt_char86 ;
		private String GXt_char87 ;
		private String GXt_char88 ;
		private String GXt_char89 ;
		private String GXt_char90 ;
		private String GXt_char91 ;
		private String GXt_char92 ;
		private String GXt_char93 ;
		private String GXt_char94 ;
		private String GXt_char95 ;
		private String GXt_char96 ;
		private String GXt_char97 ;
		private String GXt_char98 ;
		private String GXt_char99 ;
		private String GXt_char100 ;
		private String GXt_char101 ;
		private String GXt_char102 ;
		private String GXt_char103 ;
		private String GXt_char104 ;
		private String GXt_char105 ;
		private String GXt_char106 ;
		private String GXt_char107 ;
		private String GXt_char108 ;
		private String GXt_char109 ;
		private String GXt_char110 ;
		private String GXt_char111 ;
		private String GXt_char112 ;
		private String GXt_char113 ;
		private String GXt_char114 ;
		private String GXt_char115 ;
		private String GXt_char116 ;
		private String GXt_char117 ;
		private String GXt_char118 ;
		private String GXt_char119 ;
		private String GXt_char120 ;
		private String GXt_char121 ;
		private String GXt_char122 ;
		/// <summary>
		/// Fields from here to GXt_char182 serve only the company-scoped calls, one key and one
		/// value per call.
		/// </summary>
		private String GXt_char123 ;
		private String GXt_char124 ;
		private String GXt_char125 ;
		private String GXt_char126 ;
		private String GXt_char127 ;
		private String GXt_char128 ;
		private String GXt_char129 ;
		private String GXt_char130 ;
		private String GXt_char131 ;
		private String GXt_char132 ;
		private String GXt_char133 ;
		private String GXt_char134 ;
		private String GXt_char135 ;
		private String GXt_char136 ;
		private String GXt_char137 ;
		private String GXt_char138 ;
		private String GXt_char139 ;
		private String GXt_char140 ;
		private String GXt_char141 ;
		private String GXt_char142 ;
		private String GXt_char143 ;
		private String GXt_char144 ;
		private String GXt_char145 ;
		private String GXt_char146 ;
		private String GXt_char147 ;
		private String GXt_char148 ;
		private String GXt_char149 ;
		private String GXt_char150 ;
		private String GXt_char151 ;
		private String GXt_char152 ;
		private String GXt_char153 ;
		private String GXt_char154 ;
		private String GXt_char155 ;
		private String GXt_char156 ;
		private String GXt_char157 ;
		private String GXt_char158 ;
		private String GXt_char159 ;
		private String GXt_char160 ;
		private String GXt_char161 ;
		private String GXt_char162 ;
		private String GXt_char163 ;
		private String GXt_char164 ;
		private String GXt_char165 ;
		private String GXt_char166 ;
		private String GXt_char167 ;
		private String GXt_char168 ;
		private String GXt_char169 ;
		private String GXt_char170 ;
		private String GXt_char171 ;
		private String GXt_char172 ;
		private String GXt_char173 ;
		private String GXt_char174 ;
		private String GXt_char175 ;
		private String GXt_char176 ;
		private String GXt_char177 ;
		private String GXt_char178 ;
		private String GXt_char179 ;
		private String GXt_char180 ;
		private String GXt_char181 ;
		private String GXt_char182 ;
		/// <summary>
		/// Id field read by executeUdp and updated by execute, executeUdp and executeSubmit after
		/// their runs.
		/// </summary>
		private long aP0_EmpresaId ;
	}

}
