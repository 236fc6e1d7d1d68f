/*
 * Runs a daily check over every company and turns what it finds into notice emails. A run first
 * seeds five global parameters and calls crea_todos_parametros for each company. If parameters
 * allow, it then calls controlesdiariosactualizarrechazados for states BE and BS. The main loop
 * over cursor 8 then checks each company in turn: CAEs close to expiry or running out of numbers,
 * certificates near their end date, invoices not synchronized, rejected or unsigned, the outbound
 * mail backlog and the 365-day report check. Each finding adds a body to AV11mensaje and a subject
 * to AV12asunto at the same position, and those pairs are saved as outbound MailMensaje rows.
 * acontrolesdiarios__default holds the SQL behind the numbered cursors that pr_default runs, and
 * fills the P buffers the loops read.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Procedure object. Main, execute or executeSubmit each run one pass of executePrivate, and all
   /// working values live in fields so the cursors can fill them.
   /// </summary>
   public class acontrolesdiarios : GXProcedure
   {
      /// <summary>
      /// Command-line entry point. It returns 0 on success, and 1 after any exception, which is
      /// written to the event log under "Design" and to the console.
      /// </summary>
      public static int Main( string [] args )
      {
         try
         {
            ArrayList al = new ArrayList();
            // An argument starting with \config: names the configuration file. Substring(8) cuts
            // exactly that 8-character prefix, so "\config:x.config" gives "x.config". Every other
            // argument is kept in order.
            foreach(string a in args)
            {
               if (a.StartsWith("\\config:"))
                  Config.ConfigFileName = a.Substring(8);
               else
                     al.Add(a);
            }
            // The kept arguments replace args but are not passed on, because execute takes none.
            args = (string[])al.ToArray(typeof(string));
            // Uses the parameterless constructor, so this instance owns its context and closes the
            // connections in cleanup.
            new acontrolesdiarios().execute();
            return 0;
         }
         catch ( Exception e )
         {
            // Only exceptions thrown on this thread reach here. A run started by executeSubmit
            // logs its own in executePrivateCatch.
            GXUtil.SaveToEventLog("Design", e);
            System.Console.WriteLine(e.ToString());
            return 1 ;
         }
      }
      /// <summary>
      /// Ignores args and runs the same single pass as execute.
      /// </summary>
      public void executeCmdLine( string [] args)
      {
         execute();
      }

      /// <summary>
      /// Standalone constructor. It builds its own context and takes the "Default" data store, and
      /// IsMain set to true makes cleanup close the connections.
      /// </summary>
      public acontrolesdiarios( )
      {
         context = new GeneXus.Application.GxContext();
         // The data stores must be loaded into the context before GetDataStore can hand back
         // "Default".
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Used when another program calls this one. It shares the caller's context, so IsMain is
      /// false and cleanup leaves the caller's connections open.
      /// </summary>
      public acontrolesdiarios( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous run. initialize must come first, because it creates pr_default and the one-row
      /// buffers that executePrivate reads.
      /// </summary>
      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Background run. A fresh instance gets its own context, takes the submit settings from this
      /// one's context and is initialized here. Its executePrivate then runs on the thread pool,
      /// and the caller returns at once without waiting.
      /// </summary>
      public void executeSubmit( )
      {
         acontrolesdiarios objacontrolesdiarios;
         objacontrolesdiarios = new acontrolesdiarios();
         // Only the submit configuration is copied from the calling context. The new instance
         // keeps its own data stores and connections.
         objacontrolesdiarios.context.SetSubmitInitialConfig(context);
         objacontrolesdiarios.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(executePrivateCatch),objacontrolesdiarios);
      }

      /// <summary>
      /// Thread-pool callback. stateInfo is the instance queued by executeSubmit, not this one.
      /// Exceptions are logged and printed, because nothing else sees them on that thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((acontrolesdiarios)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            System.Console.WriteLine(e.ToString());
         }
      }

      /// <summary>
      /// Steps run in a fixed order: parameter seeding, per-company parameter creation,
      /// rejected-state updates, then the company loop, then cleanup, which commits and exits. Each
      /// number passed to pr_default is an index into getCursors.
      /// </summary>
      void executePrivate( )
      {
         // Seeds ENVIA_CONTROLES_DIARIOS_SIEMPRE with "1". Because it is an INSERT, it does not
         // change a row already stored under that code.
         A162ParametroCode = "ENVIA_CONTROLES_DIARIOS_SIEMPRE";
         A163ParametroValor = "1";
         // The two values fill @ParametroCode and @ParametroValor of cursor 0, in that order.
         pr_default.execute(0, new Object[] {A162ParametroCode, A163ParametroValor});
         pr_default.close(0);
         // Tells the data store's smart cache that Parametros changed, so later reads of that
         // table are not answered from stale cached data.
         dsDefault.SmartCacheProvider.SetUpdated("Parametros") ;
         // Status 1 is handled as the insert not taking effect: Gx_err becomes 1 with the text
         // looked up for GXM_noupdate. In both branches the run goes on to the next parameter, so
         // one failed insert does not stop the others.
         if ( pr_default.getStatus(0) == 1 )
         {
            context.Gx_err = 1 ;
            Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
         }
         else
         {
            context.Gx_err = 0 ;
            Gx_emsg = "" ;
         }
         // The outbox threshold that the per-company outbox check reads back. With "60", a company
         // is warned when it has more than 60 unsent outbound mails.
         A162ParametroCode = "MAILS SIN PROCESAR. INFORMA DESDE";
         A163ParametroValor = "60";
         pr_default.execute(1, new Object[] {A162ParametroCode, A163ParametroValor});
         pr_default.close(1);
         dsDefault.SmartCacheProvider.SetUpdated("Parametros") ;
         if ( pr_default.getStatus(1) == 1 )
         {
            context.Gx_err = 1 ;
            Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
         }
         else
         {
            context.Gx_err = 0 ;
            Gx_emsg = "" ;
         }
         // Seeded to "1", the only value that turns on the BE update run before the company loop.
         A162ParametroCode = "CTRLES DIARIOS.ACTUALIZA COMP.RECHAZADO";
         A163ParametroValor = "1";
         pr_default.execute(2, new Object[] {A162ParametroCode, A163ParametroValor});
         pr_default.close(2);
         dsDefault.SmartCacheProvider.SetUpdated("Parametros") ;
         if ( pr_default.getStatus(2) == 1 )
         {
            context.Gx_err = 1 ;
            Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
         }
         else
         {
            context.Gx_err = 0 ;
            Gx_emsg = "" ;
         }
         // Seeded to "1", the only value that turns on the BS update run before the company loop.
         A162ParametroCode = "CTRLES DIARIOS.ACTUALIZA SOBRE RECHAZADO";
         A163ParametroValor = "1";
         pr_default.execute(3, new Object[] {A162ParametroCode, A163ParametroValor});
         pr_default.close(3);
         dsDefault.SmartCacheProvider.SetUpdated("Parametros") ;
         if ( pr_default.getStatus(3) == 1 )
         {
            context.Gx_err = 1 ;
            Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
         }
         else
         {
            context.Gx_err = 0 ;
            Gx_emsg = "" ;
         }
         // Seeded to "0". Only the exact string "1" skips the 365-day report check for each
         // company.
         A162ParametroCode = "SOLO CONTROLA CAES";
         A163ParametroValor = "0";
         pr_default.execute(4, new Object[] {A162ParametroCode, A163ParametroValor});
         pr_default.close(4);
         dsDefault.SmartCacheProvider.SetUpdated("Parametros") ;
         if ( pr_default.getStatus(4) == 1 )
         {
            context.Gx_err = 1 ;
            Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
         }
         else
         {
            context.Gx_err = 0 ;
            Gx_emsg = "" ;
         }
         // Commits the five parameter inserts before any per-company work begins.
         context.CommitDataStores("ControlesDiarios");
         /* Using cursor P00317 */
         pr_default.execute(5);
         // Status 101 marks the end of a cursor, and every loop here reads until then. Companies
         // come in ascending EmpresaId order.
         while ( (pr_default.getStatus(5) != 101) )
         {
            A1EmpresaId = P00317_A1EmpresaId[0] ;
            // A1EmpresaId goes by ref, so the call could change it, but the next row read
            // overwrites it anyway.
            new GeneXus.Programs.crea_todos_parametros(context ).execute( ref  A1EmpresaId) ;
            pr_default.readNext(5);
         }
         pr_default.close(5);
         // Commits the work of every crea_todos_parametros call at once, after the last company.
         context.CommitDataStores("ControlesDiarios");
         // Read once for the whole run. Later it is compared as the exact string "1", not parsed
         // as a number like the other flags.
         new GeneXus.Programs.prcgetparm(context ).execute(  "SOLO CONTROLA CAES", out  AV48SoloCAES) ;
         new GeneXus.Programs.prcgetparm(context ).execute(  "CTRLES DIARIOS.ACTUALIZA COMP.RECHAZADO", out  AV8ParametroValor) ;
         // Val parses with "." as the decimal separator, so only a value that parses to exactly 1
         // runs the BE update for every company.
         if ( NumberUtil.Val( AV8ParametroValor, ".") == Convert.ToDecimal( 1 ) )
         {
            /* Using cursor P00318 */
            pr_default.execute(6);
            while ( (pr_default.getStatus(6) != 101) )
            {
               // EmpresaRUC is read into A169EmpresaRUC, but only the id is passed on.
               A169EmpresaRUC = P00318_A169EmpresaRUC[0] ;
               A1EmpresaId = P00318_A1EmpresaId[0] ;
               // Runs before the company loop, so the BE invoice report below sees whatever this
               // call changed.
               new GeneXus.Programs.controlesdiariosactualizarrechazados(context ).execute(  A1EmpresaId, "BE") ;
               pr_default.readNext(6);
            }
            pr_default.close(6);
         }
         // Same check as above for the BS update. The value is read fresh, because
         // AV8ParametroValor was reused.
         new GeneXus.Programs.prcgetparm(context ).execute(  "CTRLES DIARIOS.ACTUALIZA SOBRE RECHAZADO", out  AV8ParametroValor) ;
         if ( NumberUtil.Val( AV8ParametroValor, ".") == Convert.ToDecimal( 1 ) )
         {
            /* Using cursor P00319 */
            pr_default.execute(7);
            while ( (pr_default.getStatus(7) != 101) )
            {
               A169EmpresaRUC = P00319_A169EmpresaRUC[0] ;
               A1EmpresaId = P00319_A1EmpresaId[0] ;
               // Same pass with "BS". It also runs ahead of the BS invoice report in the company
               // loop.
               new GeneXus.Programs.controlesdiariosactualizarrechazados(context ).execute(  A1EmpresaId, "BS") ;
               pr_default.readNext(7);
            }
            pr_default.close(7);
         }
         // Both windows are read once before the company loop and cut to short. They become the
         // day offsets in the SQL of cursors 9 and 14.
         new GeneXus.Programs.prcgetparm(context ).execute(  "CAE_DIAS_VENC", out  AV8ParametroValor) ;
         AV9caeDiasVenc = (short)(NumberUtil.Val( AV8ParametroValor, "."));
         new GeneXus.Programs.prcgetparm(context ).execute(  "CERTIFICADO_DIAS_VENC", out  AV8ParametroValor) ;
         AV46certificadoDiasVenc = (short)(NumberUtil.Val( AV8ParametroValor, "."));
         /* Using cursor P003110 */
         pr_default.execute(8);
         // Main company loop. Unlike the other loops, it has no readNext at its foot. BRK3110 is
         // cleared here and in each block below, so exactly one readNext happens at the end of
         // each iteration.
         while ( (pr_default.getStatus(8) != 101) )
         {
            BRK3110 = false;
            // Values of the company cursor 8 is on. The blocks below read RUC and name again from
            // the same row buffer.
            A169EmpresaRUC = P003110_A169EmpresaRUC[0] ;
            A1EmpresaId = P003110_A1EmpresaId[0] ;
            A170EmpresaRazonSocial = P003110_A170EmpresaRazonSocial[0] ;
            A174EmpresaCorreo = P003110_A174EmpresaCorreo[0] ;
            // Each company starts with new message and subject lists and blank work values, so
            // nothing from the previous company is saved again.
            AV11mensaje = new GxSimpleCollection();
            AV12asunto = new GxSimpleCollection();
            AV11mensaje.Clear();
            AV12asunto.Clear();
            AV14CertificadoThumbPrint = "";
            AV17MailMensaje = new SdtMailMensaje(context);
            AV10caeNumeradoresPendientes = 0;
            AV18destinatario = "";
            AV20destinatario2 = "";
            AV23destinatario3 = "";
            AV19EmpresaCorreo = "";
            AV16i = 0;
            AV24mensajeConcatenado = "";
            AV25MensajeDesde = 0;
            AV8ParametroValor = "";
            AV22ResumenPendienteFecha = DateTime.MinValue;
            AV21ResumenPendienteSecuencia = 0;
            AV26SincronizarFacturas = 0;
            AV28STR = "";
            AV27unicoMail = 0;
            AV29varcharControl = "";
            // AV55Pgmname, set in initialize, tags every debug-file entry from this run.
            new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, "En empresa") ;
            AV56GXLvl78 = 0;
            /* Using cursor P003111 */
            pr_default.execute(9, new Object[] {A1EmpresaId, AV9caeDiasVenc, Gx_date});
            while ( (pr_default.getStatus(9) != 101) )
            {
               A145CAEHNro = P003111_A145CAEHNro[0] ;
               A149CAEUAS = P003111_A149CAEUAS[0] ;
               A335CAEProximoVencimiento = P003111_A335CAEProximoVencimiento[0] ;
               A148CAEFVD = P003111_A148CAEFVD[0] ;
               A142CAETCFE = P003111_A142CAETCFE[0] ;
               A141CAERucE = P003111_A141CAERucE[0] ;
               A143CAESerie = P003111_A143CAESerie[0] ;
               A144CAEDNro = P003111_A144CAEDNro[0] ;
               // Records that at least one CAE was found, which decides whether the debug listing
               // below runs.
               AV56GXLvl78 = 1;
               new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, "encuentra cae") ;
               // Every CAE found is flagged 1 and written back by cursor 10 using its full key of
               // company, RUC, CFE type, series and number. This code only sets the flag and never
               // clears it.
               A335CAEProximoVencimiento = 1;
               // Body and subject are always added together, so the two lists keep matching
               // positions. Str pads the CFE type to width 3.
               AV11mensaje.Add("VERIFIQUE VENCIMIENTOS DE CAES Y DE SER NECESARIO SOLICITE NUEVO CAE,  TIPO DE CFE : "+StringUtil.Str( (decimal)(A142CAETCFE), 3, 0)+StringUtil.NewLine( ), 0);
               AV12asunto.Add("Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". SE APROXIMA VENCIMIENTO DE CAE,  TIPO DE CFE : "+StringUtil.Str( (decimal)(A142CAETCFE), 3, 0), 0);
               /* Using cursor P003112 */
               pr_default.execute(10, new Object[] {A335CAEProximoVencimiento, A1EmpresaId, A141CAERucE, A142CAETCFE, A143CAESerie, A144CAEDNro});
               pr_default.close(10);
               // Tells the smart cache that CAES changed after each single-row update.
               dsDefault.SmartCacheProvider.SetUpdated("CAES") ;
               pr_default.readNext(9);
            }
            pr_default.close(9);
            // AV56GXLvl78 stays 0 only when cursor 9 returned no rows. In that case every CAE of
            // the company has its CAEFVD and CAEProximoVencimiento written to the debug file, and
            // no data changes.
            if ( AV56GXLvl78 == 0 )
            {
               new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, "nada") ;
               /* Using cursor P003113 */
               pr_default.execute(11, new Object[] {A1EmpresaId});
               while ( (pr_default.getStatus(11) != 101) )
               {
                  A148CAEFVD = P003113_A148CAEFVD[0] ;
                  A335CAEProximoVencimiento = P003113_A335CAEProximoVencimiento[0] ;
                  A141CAERucE = P003113_A141CAERucE[0] ;
                  A142CAETCFE = P003113_A142CAETCFE[0] ;
                  A143CAESerie = P003113_A143CAESerie[0] ;
                  A144CAEDNro = P003113_A144CAEDNro[0] ;
                  // DToC formats the date with "/" as separator. The flag goes out as a one-digit
                  // string.
                  new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, context.localUtil.DToC( A148CAEFVD, 2, "/")) ;
                  new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, StringUtil.Str( (decimal)(A335CAEProximoVencimiento), 1, 0)) ;
                  pr_default.readNext(11);
               }
               pr_default.close(11);
            }
            /* Using cursor P003114 */
            pr_default.execute(12, new Object[] {A1EmpresaId, Gx_date});
            while ( (pr_default.getStatus(12) != 101) )
            {
               A148CAEFVD = P003114_A148CAEFVD[0] ;
               // The stored flag is read for each row, so a row that is not flagged below keeps
               // the value it already had.
               A336CAEFinalizandoNumerador = P003114_A336CAEFinalizandoNumerador[0] ;
               A150CAEEstado = P003114_A150CAEEstado[0] ;
               A142CAETCFE = P003114_A142CAETCFE[0] ;
               A149CAEUAS = P003114_A149CAEUAS[0] ;
               A145CAEHNro = P003114_A145CAEHNro[0] ;
               A141CAERucE = P003114_A141CAERucE[0] ;
               A143CAESerie = P003114_A143CAESerie[0] ;
               A144CAEDNro = P003114_A144CAEDNro[0] ;
               // Builds the per-company parameter name from the CFE type, so type 101 gives
               // "CAE_NUM_FIN_101". Str to width 10 pads the number, and Trim removes the padding.
               AV28STR = "CAE_NUM_FIN_" + StringUtil.Trim( StringUtil.Str( (decimal)(A142CAETCFE), 10, 0));
               new GeneXus.Programs.prcgetempresaparm(context ).execute(  A1EmpresaId,  AV28STR, out  AV8ParametroValor) ;
               AV10caeNumeradoresPendientes = (short)(NumberUtil.Val( AV8ParametroValor, "."));
               // A per-company value that parses to 0 falls back to the global CAE_NUM_FIN
               // parameter.
               if ( AV10caeNumeradoresPendientes == 0 )
               {
                  new GeneXus.Programs.prcgetparm(context ).execute(  "CAE_NUM_FIN", out  AV8ParametroValor) ;
                  AV10caeNumeradoresPendientes = (short)(NumberUtil.Val( AV8ParametroValor, "."));
               }
               // The CAE is flagged when CAEHNro is not above CAEUAS plus the threshold. With
               // CAEHNro 1000 and threshold 100, CAEUAS 950 gives 1000 > 1050, false, so the CAE
               // is flagged and a notice is added. CAEUAS 800 gives 1000 > 900, true, so no notice
               // is added.
               if ( ! (A145CAEHNro>A149CAEUAS+AV10caeNumeradoresPendientes) )
               {
                  A336CAEFinalizandoNumerador = 1;
                  AV11mensaje.Add("VERIFIQUE NUMERADORES DE CAES Y DE SER NECESARIO SOLICITE NUEVO CAE,  TIPO DE CFE : "+StringUtil.Str( (decimal)(A142CAETCFE), 3, 0), 0);
                  AV12asunto.Add("Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". SE AGOTAN NUMERADORES DE CAE,  TIPO DE CFE : "+StringUtil.Str( (decimal)(A142CAETCFE), 3, 0), 0);
               }
               /* Using cursor P003115 */
               pr_default.execute(13, new Object[] {A336CAEFinalizandoNumerador, A1EmpresaId, A141CAERucE, A142CAETCFE, A143CAESerie, A144CAEDNro});
               pr_default.close(13);
               dsDefault.SmartCacheProvider.SetUpdated("CAES") ;
               pr_default.readNext(12);
            }
            pr_default.close(12);
            /* Using cursor P003116 */
            pr_default.execute(14, new Object[] {A1EmpresaId, AV46certificadoDiasVenc, Gx_date});
            while ( (pr_default.getStatus(14) != 101) )
            {
               A488CertificadoEmpresa = P003116_A488CertificadoEmpresa[0] ;
               n488CertificadoEmpresa = P003116_n488CertificadoEmpresa[0] ;
               A347CertificadoFechaFin = P003116_A347CertificadoFechaFin[0] ;
               A348CertificadoActivo = P003116_A348CertificadoActivo[0] ;
               A354CertificadoThumbPrint = P003116_A354CertificadoThumbPrint[0] ;
               A345CertificadoSubject = P003116_A345CertificadoSubject[0] ;
               AV14CertificadoThumbPrint = A354CertificadoThumbPrint;
               AV11mensaje.Add("VERIFIQUE VENCIMIENTO DE CERTIFICADOS,  CERTIFICADO : "+A345CertificadoSubject, 0);
               // TToC formats the end date-time with "/" and ":" separators for the subject line.
               AV12asunto.Add("Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". SE APROXIMA VENCIMIENTO DE CERTIFICADO , FECHA DE VENCIMIENTO: "+context.localUtil.TToC( A347CertificadoFechaFin, 8, 5, 0, 3, "/", ":", " "), 0);
               pr_default.readNext(14);
            }
            pr_default.close(14);
            // Read for each company. Only a value that parses to 1 turns on the report of
            // unsynchronized invoices.
            new GeneXus.Programs.prcgetparm(context ).execute(  "SINCRONIZARFACTURAS", out  AV8ParametroValor) ;
            AV26SincronizarFacturas = (short)(NumberUtil.Val( AV8ParametroValor, "."));
            if ( AV26SincronizarFacturas == 1 )
            {
               // Each block of this kind runs once for the company that cursor 8 is on, and leaves
               // the cursor there, so the checks after it run for the same company.
               if ( (pr_default.getStatus(8) != 101) && ( P003110_A1EmpresaId[0] == A1EmpresaId ) )
               {
                  // Reloads RUC and name from the cursor 8 buffer, which still holds the same
                  // company because no readNext has happened yet.
                  BRK3110 = false;
                  A169EmpresaRUC = P003110_A169EmpresaRUC[0] ;
                  A170EmpresaRazonSocial = P003110_A170EmpresaRazonSocial[0] ;
                  /* Using cursor P003117 */
                  pr_default.execute(15, new Object[] {A1EmpresaId, Gx_date});
                  while ( (pr_default.getStatus(15) != 101) )
                  {
                     A324FEFacturaSincronizada = P003117_A324FEFacturaSincronizada[0] ;
                     n324FEFacturaSincronizada = P003117_n324FEFacturaSincronizada[0] ;
                     A310FEFacturaEsExterna = P003117_A310FEFacturaEsExterna[0] ;
                     n310FEFacturaEsExterna = P003117_n310FEFacturaEsExterna[0] ;
                     A102FECabTmstFirma = P003117_A102FECabTmstFirma[0] ;
                     n102FECabTmstFirma = P003117_n102FECabTmstFirma[0] ;
                     A3FECabId = P003117_A3FECabId[0] ;
                     A2FEFechaAlta = P003117_A2FEFechaAlta[0] ;
                     // FECabId is trimmed in the body but left padded to width 15 in the subject.
                     AV11mensaje.Add("FACTURA CON FECABID =  : "+StringUtil.Trim( StringUtil.Str( (decimal)(A3FECabId), 15, 0))+" NO FUE SINCRONIZADA ", 0);
                     AV12asunto.Add("Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". ERROR FACTURA CON FECABID =  : "+StringUtil.Str( (decimal)(A3FECabId), 15, 0)+" NO FUE SINCRONIZADA", 0);
                     pr_default.readNext(15);
                  }
                  pr_default.close(15);
               }
            }
            if ( (pr_default.getStatus(8) != 101) && ( P003110_A1EmpresaId[0] == A1EmpresaId ) )
            {
               BRK3110 = false;
               A169EmpresaRUC = P003110_A169EmpresaRUC[0] ;
               A170EmpresaRazonSocial = P003110_A170EmpresaRazonSocial[0] ;
               /* Using cursor P003118 */
               pr_default.execute(16, new Object[] {A1EmpresaId, Gx_date});
               while ( (pr_default.getStatus(16) != 101) )
               {
                  A344FEFinInterfase = P003118_A344FEFinInterfase[0] ;
                  n344FEFinInterfase = P003118_n344FEFinInterfase[0] ;
                  A103FECabEstadoFactura = P003118_A103FECabEstadoFactura[0] ;
                  n103FECabEstadoFactura = P003118_n103FECabEstadoFactura[0] ;
                  A310FEFacturaEsExterna = P003118_A310FEFacturaEsExterna[0] ;
                  n310FEFacturaEsExterna = P003118_n310FEFacturaEsExterna[0] ;
                  A102FECabTmstFirma = P003118_A102FECabTmstFirma[0] ;
                  n102FECabTmstFirma = P003118_n102FECabTmstFirma[0] ;
                  A3FECabId = P003118_A3FECabId[0] ;
                  A2FEFechaAlta = P003118_A2FEFechaAlta[0] ;
                  AV11mensaje.Add("FACTURA CON FECABID =  : "+StringUtil.Trim( StringUtil.Str( (decimal)(A3FECabId), 15, 0))+" DGI RECHAZO COMPROBANTE ", 0);
                  AV12asunto.Add("Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". ERROR FACTURA CON FECABID =  : "+StringUtil.Str( (decimal)(A3FECabId), 15, 0)+" DGI RECHAZO COMPROBANTE.", 0);
                  // Each reported invoice is set to E through cursor 17, which drops it out of
                  // cursor 16's filter. So a BE rejection is reported in one run only.
                  A344FEFinInterfase = "E";
                  // False marks the paired nullable parameter as holding a value, so E is stored
                  // rather than null.
                  n344FEFinInterfase = false;
                  /* Using cursor P003119 */
                  pr_default.execute(17, new Object[] {n344FEFinInterfase, A344FEFinInterfase, A1EmpresaId, A2FEFechaAlta, A3FECabId});
                  pr_default.close(17);
                  // Tells the smart cache that FEFactura changed after each update.
                  dsDefault.SmartCacheProvider.SetUpdated("FEFactura") ;
                  pr_default.readNext(16);
               }
               pr_default.close(16);
            }
            if ( (pr_default.getStatus(8) != 101) && ( P003110_A1EmpresaId[0] == A1EmpresaId ) )
            {
               BRK3110 = false;
               A169EmpresaRUC = P003110_A169EmpresaRUC[0] ;
               A170EmpresaRazonSocial = P003110_A170EmpresaRazonSocial[0] ;
               /* Using cursor P003120 */
               pr_default.execute(18, new Object[] {A1EmpresaId, Gx_date});
               while ( (pr_default.getStatus(18) != 101) )
               {
                  A103FECabEstadoFactura = P003120_A103FECabEstadoFactura[0] ;
                  n103FECabEstadoFactura = P003120_n103FECabEstadoFactura[0] ;
                  A310FEFacturaEsExterna = P003120_A310FEFacturaEsExterna[0] ;
                  n310FEFacturaEsExterna = P003120_n310FEFacturaEsExterna[0] ;
                  A102FECabTmstFirma = P003120_A102FECabTmstFirma[0] ;
                  n102FECabTmstFirma = P003120_n102FECabTmstFirma[0] ;
                  A3FECabId = P003120_A3FECabId[0] ;
                  A2FEFechaAlta = P003120_A2FEFechaAlta[0] ;
                  AV11mensaje.Add("FACTURA CON FECABID =  : "+StringUtil.Trim( StringUtil.Str( (decimal)(A3FECabId), 15, 0))+" SE RECHAZO SOBRE POR PARTE DE DGI  ", 0);
                  AV12asunto.Add("Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". ERROR FACTURA CON FECABID =  : "+StringUtil.Str( (decimal)(A3FECabId), 15, 0)+" SE RECHAZO SOBRE POR PARTE DE DGI  ", 0);
                  pr_default.readNext(18);
               }
               pr_default.close(18);
            }
            if ( (pr_default.getStatus(8) != 101) && ( P003110_A1EmpresaId[0] == A1EmpresaId ) )
            {
               BRK3110 = false;
               A169EmpresaRUC = P003110_A169EmpresaRUC[0] ;
               A170EmpresaRazonSocial = P003110_A170EmpresaRazonSocial[0] ;
               /* Using cursor P003121 */
               pr_default.execute(19, new Object[] {A1EmpresaId, Gx_date});
               while ( (pr_default.getStatus(19) != 101) )
               {
                  A103FECabEstadoFactura = P003121_A103FECabEstadoFactura[0] ;
                  n103FECabEstadoFactura = P003121_n103FECabEstadoFactura[0] ;
                  A310FEFacturaEsExterna = P003121_A310FEFacturaEsExterna[0] ;
                  n310FEFacturaEsExterna = P003121_n310FEFacturaEsExterna[0] ;
                  A102FECabTmstFirma = P003121_A102FECabTmstFirma[0] ;
                  n102FECabTmstFirma = P003121_n102FECabTmstFirma[0] ;
                  A3FECabId = P003121_A3FECabId[0] ;
                  A2FEFechaAlta = P003121_A2FEFechaAlta[0] ;
                  AV11mensaje.Add("FACTURA CON FECABID =  : "+StringUtil.Trim( StringUtil.Str( (decimal)(A3FECabId), 15, 0))+" SE GENERO ERROR AL FIRMAR ", 0);
                  AV12asunto.Add("Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". ERROR FACTURA CON FECABID =  : "+StringUtil.Str( (decimal)(A3FECabId), 15, 0)+" SE GENERO ERROR AL FIRMAR ", 0);
                  pr_default.readNext(19);
               }
               pr_default.close(19);
            }
            // Both counters restart for each company before the outbox scan.
            AV33contarmails = 0;
            AV34contarmailserror = 0;
            if ( (pr_default.getStatus(8) != 101) && ( P003110_A1EmpresaId[0] == A1EmpresaId ) )
            {
               BRK3110 = false;
               A169EmpresaRUC = P003110_A169EmpresaRUC[0] ;
               /* Using cursor P003122 */
               pr_default.execute(20, new Object[] {A1EmpresaId});
               while ( (pr_default.getStatus(20) != 101) )
               {
                  A288MailMensajeProcesado = P003122_A288MailMensajeProcesado[0] ;
                  A287MailMensajeEntradaSalida = P003122_A287MailMensajeEntradaSalida[0] ;
                  A326MailMensajeErrorBool = P003122_A326MailMensajeErrorBool[0] ;
                  A282MailMensajeId = P003122_A282MailMensajeId[0] ;
                  if ( A326MailMensajeErrorBool == 1 )
                  {
                     AV34contarmailserror = (int)(AV34contarmailserror+1);
                  }
                  AV33contarmails = (int)(AV33contarmails+1);
                  pr_default.readNext(20);
               }
               pr_default.close(20);
            }
            AV35EnviarMailDirecto = "N";
            new GeneXus.Programs.prcgetparm(context ).execute(  "MAILS SIN PROCESAR. INFORMA DESDE", out  AV32cantmailsinprocesar) ;
            // The count is compared as a decimal against the parsed threshold. With 75 pending and
            // a threshold of 60, 75 > 60, so the warning goes out and its body reports 75 mails,
            // with, for example, 3 marked ERROR. The count is taken before this run's own notices
            // are saved below.
            if ( Convert.ToDecimal( AV33contarmails) > NumberUtil.Val( AV32cantmailsinprocesar, ".") )
            {
               AV35EnviarMailDirecto = "S";
               // These warnings are sent at once through enviarcorreodatosenparam, not saved by
               // the loop below, to each of the three company addresses that is not blank after
               // trimming.
               new GeneXus.Programs.prcgetempresaparm(context ).execute(  A1EmpresaId,  "EMAIL_DESTINATARIO_AVISOS", out  AV18destinatario) ;
               new GeneXus.Programs.prcgetempresaparm(context ).execute(  A1EmpresaId,  "EMAIL_DESTINATARIO_AVISOS_2", out  AV20destinatario2) ;
               new GeneXus.Programs.prcgetempresaparm(context ).execute(  A1EmpresaId,  "EMAIL_DESTINATARIO_AVISOS_3", out  AV23destinatario3) ;
               // The subject shows the threshold as the raw trimmed parameter text, not the parsed
               // number.
               AV30asuntoX = "Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". Bandeja de Salida con mas de "+StringUtil.Trim( AV32cantmailsinprocesar)+" sin enviar";
               AV31body = "En la bandeja de salida hay "+StringUtil.Trim( StringUtil.Str( (decimal)(AV33contarmails), 10, 0))+" mails sin enviar. Por favor revisar los motivos."+StringUtil.NewLine( )+"de esos mails hay "+StringUtil.Trim( StringUtil.Str( (decimal)(AV34contarmailserror), 10, 0))+" mails con ERROR."+StringUtil.NewLine( );
               if ( StringUtil.StrCmp(StringUtil.Trim( AV18destinatario), "") != 0 )
               {
                  // GXt_int1 goes by ref, so it is set back to 1 before each call. Subject and
                  // body also go by ref and are shared by all three calls.
                  GXt_int1 = 1;
                  new GeneXus.Programs.enviarcorreodatosenparam(context ).execute(  A1EmpresaId,  AV18destinatario,  "",  "", ref  AV30asuntoX, ref  AV31body, ref  GXt_int1, out  AV39error1, out  AV38errorMsg) ;
               }
               if ( StringUtil.StrCmp(StringUtil.Trim( AV20destinatario2), "") != 0 )
               {
                  GXt_int1 = 1;
                  new GeneXus.Programs.enviarcorreodatosenparam(context ).execute(  A1EmpresaId,  AV20destinatario2,  "",  "", ref  AV30asuntoX, ref  AV31body, ref  GXt_int1, out  AV39error1, out  AV38errorMsg) ;
               }
               if ( StringUtil.StrCmp(StringUtil.Trim( AV23destinatario3), "") != 0 )
               {
                  GXt_int1 = 1;
                  new GeneXus.Programs.enviarcorreodatosenparam(context ).execute(  A1EmpresaId,  AV23destinatario3,  "",  "", ref  AV30asuntoX, ref  AV31body, ref  GXt_int1, out  AV39error1, out  AV38errorMsg) ;
               }
            }
            new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, "DESPUES DE CHEQUEAR CORREOS ") ;
            // Runs unless SOLO CONTROLA CAES is exactly "1". A1EmpresaId goes by ref, so whatever
            // the call leaves in it is the id used by the later steps for this company.
            if ( StringUtil.StrCmp(AV48SoloCAES, "1") != 0 )
            {
               new GeneXus.Programs.chequeoreportes365dias(context ).execute( ref  A1EmpresaId, out  AV29varcharControl) ;
            }
            new GeneXus.Programs.prcgetparm(context ).execute(  "ENVIA_CONTROLES_DIARIOS_SIEMPRE", out  AV36EnviaSiempre) ;
            // The report notice is added when the check returned non-blank text. It is always
            // added when ENVIA_CONTROLES_DIARIOS_SIEMPRE parses to 1, and in that case the body
            // can be blank.
            if ( ( StringUtil.StrCmp(StringUtil.Trim( AV29varcharControl), "") != 0 ) || ( NumberUtil.Val( AV36EnviaSiempre, ".") == Convert.ToDecimal( 1 )) )
            {
               AV11mensaje.Add(AV29varcharControl, 0);
               AV12asunto.Add("Empresa: "+StringUtil.Trim( A170EmpresaRazonSocial)+". CHEQUEO DE REPORTES DIARIOS DE LOS ULTIMOS 365 DIAS. SOLO INFORMA IRREGULARIDADES", 0);
            }
            // The sender of the saved mails is the company's EmpresaCorreo from cursor 8.
            AV19EmpresaCorreo = A174EmpresaCorreo;
            new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, "Recorriendo") ;
            // The three recipients are looked up again here, because the outbox block loads them
            // only when its threshold is passed.
            new GeneXus.Programs.prcgetempresaparm(context ).execute(  A1EmpresaId,  "EMAIL_DESTINATARIO_AVISOS", out  AV18destinatario) ;
            new GeneXus.Programs.prcgetempresaparm(context ).execute(  A1EmpresaId,  "EMAIL_DESTINATARIO_AVISOS_2", out  AV20destinatario2) ;
            new GeneXus.Programs.prcgetempresaparm(context ).execute(  A1EmpresaId,  "EMAIL_DESTINATARIO_AVISOS_3", out  AV23destinatario3) ;
            new GeneXus.Programs.prcgetparm(context ).execute(  "UNICOMAIL", out  AV8ParametroValor) ;
            AV27unicoMail = (short)(NumberUtil.Val( AV8ParametroValor, "."));
            // With UNICOMAIL equal to 1, all bodies are joined into one item, each followed by a
            // newline. Three bodies and three subjects become one body and one generic subject. A
            // single body keeps its own subject, because the count is already 1. Empty lists are
            // left as they are.
            if ( AV27unicoMail == 1 )
            {
               AV24mensajeConcatenado = "";
               if ( ! (AV11mensaje.Count<1) )
               {
                  // Collection items are numbered from 1, so the loop runs from 1 to Count.
                  AV16i = 1;
                  while ( AV16i <= AV11mensaje.Count )
                  {
                     AV24mensajeConcatenado = AV24mensajeConcatenado + (((string)AV11mensaje.Item((int)(AV16i))) + StringUtil.NewLine( ));
                     AV16i = (short)(AV16i+1);
                  }
                  // The joined text replaces the whole list, leaving exactly one body.
                  AV11mensaje = new GxSimpleCollection();
                  AV11mensaje.Clear();
                  AV11mensaje.Add(AV24mensajeConcatenado, 0);
                  if ( AV12asunto.Count != 1 )
                  {
                     AV12asunto = new GxSimpleCollection();
                     AV12asunto.Clear();
                     AV12asunto.Add("Advertencias o Errores Varios - Facturación Electrónica", 0);
                  }
               }
            }
            new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, "Sali agregando mensajes ") ;
            // One pass per body. Each pass saves an outbound MailMensaje for the first recipient,
            // plus copies for the second and third when those are not blank. With no bodies,
            // nothing is saved.
            AV16i = 1;
            while ( AV16i <= AV11mensaje.Count )
            {
               if ( ! (AV11mensaje.Count<1) )
               {
                  AV17MailMensaje = new SdtMailMensaje(context);
                  new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, StringUtil.Str( (decimal)(AV16i), 4, 0)) ;
                  new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, (string)AV11mensaje.Item((int)(AV16i))) ;
                  AV17MailMensaje.gxTpr_Empresaid = A1EmpresaId;
                  GXt_int2 = 0;
                  // Each record gets the next id for this company from prcgetnextmailmensajeid,
                  // asked once per record, so the copies get different ids.
                  new GeneXus.Programs.prcgetnextmailmensajeid(context ).execute(  A1EmpresaId, out  GXt_int2) ;
                  AV17MailMensaje.gxTpr_Mailmensajeid = GXt_int2;
                  AV17MailMensaje.gxTpr_Mailmensajefrom = AV19EmpresaCorreo;
                  AV17MailMensaje.gxTpr_Mailmensajeto = AV18destinatario;
                  // DateTime.MinValue is stored as the empty send and receive time.
                  AV17MailMensaje.gxTpr_Mailmensajefechahoraenvio = DateTime.MinValue;
                  AV17MailMensaje.gxTpr_Mailmensajefechahorarecepcion = DateTime.MinValue;
                  // S and processed 0 are the same values cursor 20 counts as pending, so these
                  // rows add to the outbox count of a later run.
                  AV17MailMensaje.gxTpr_Mailmensajeentradasalida = "S";
                  AV17MailMensaje.gxTpr_Mailmensajeprocesado = 0;
                  // Subject and body come from the same position, which the paired adds keep
                  // valid.
                  if ( ( AV12asunto.Count >= AV16i ) && ( AV11mensaje.Count >= AV16i ) )
                  {
                     AV17MailMensaje.gxTpr_Mailmensajesubject = (string)AV12asunto.Item((int)(AV16i));
                     AV17MailMensaje.gxTpr_Mailmensajebodyhtml = (string)AV11mensaje.Item((int)(AV16i));
                  }
                  AV17MailMensaje.gxTpr_Mailmensajeuniqueid = "";
                  AV17MailMensaje.gxTpr_Mailmensajeerror = "";
                  // Each record is saved and then committed on its own, so records saved earlier
                  // stay committed if a later call throws.
                  AV17MailMensaje.Save();
                  context.CommitDataStores("ControlesDiarios");
                  // The second copy differs only in its new id and its recipient.
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV20destinatario2), "") != 0 )
                  {
                     AV17MailMensaje = new SdtMailMensaje(context);
                     AV17MailMensaje.gxTpr_Empresaid = A1EmpresaId;
                     GXt_int2 = 0;
                     new GeneXus.Programs.prcgetnextmailmensajeid(context ).execute(  A1EmpresaId, out  GXt_int2) ;
                     AV17MailMensaje.gxTpr_Mailmensajeid = GXt_int2;
                     AV17MailMensaje.gxTpr_Mailmensajefrom = AV19EmpresaCorreo;
                     AV17MailMensaje.gxTpr_Mailmensajeto = AV20destinatario2;
                     AV17MailMensaje.gxTpr_Mailmensajefechahoraenvio = DateTime.MinValue;
                     AV17MailMensaje.gxTpr_Mailmensajefechahorarecepcion = DateTime.MinValue;
                     AV17MailMensaje.gxTpr_Mailmensajeentradasalida = "S";
                     AV17MailMensaje.gxTpr_Mailmensajeprocesado = 0;
                     if ( ( AV12asunto.Count >= AV16i ) && ( AV11mensaje.Count >= AV16i ) )
                     {
                        AV17MailMensaje.gxTpr_Mailmensajesubject = (string)AV12asunto.Item((int)(AV16i));
                        AV17MailMensaje.gxTpr_Mailmensajebodyhtml = (string)AV11mensaje.Item((int)(AV16i));
                     }
                     AV17MailMensaje.gxTpr_Mailmensajeuniqueid = "";
                     AV17MailMensaje.gxTpr_Mailmensajeerror = "";
                     AV17MailMensaje.Save();
                     context.CommitDataStores("ControlesDiarios");
                  }
                  // The third copy works the same way, for the third address.
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV23destinatario3), "") != 0 )
                  {
                     AV17MailMensaje = new SdtMailMensaje(context);
                     AV17MailMensaje.gxTpr_Empresaid = A1EmpresaId;
                     GXt_int2 = 0;
                     new GeneXus.Programs.prcgetnextmailmensajeid(context ).execute(  A1EmpresaId, out  GXt_int2) ;
                     AV17MailMensaje.gxTpr_Mailmensajeid = GXt_int2;
                     AV17MailMensaje.gxTpr_Mailmensajefrom = AV19EmpresaCorreo;
                     AV17MailMensaje.gxTpr_Mailmensajeto = AV23destinatario3;
                     AV17MailMensaje.gxTpr_Mailmensajefechahoraenvio = DateTime.MinValue;
                     AV17MailMensaje.gxTpr_Mailmensajefechahorarecepcion = DateTime.MinValue;
                     AV17MailMensaje.gxTpr_Mailmensajeentradasalida = "S";
                     AV17MailMensaje.gxTpr_Mailmensajeprocesado = 0;
                     if ( ( AV12asunto.Count >= AV16i ) && ( AV11mensaje.Count >= AV16i ) )
                     {
                        AV17MailMensaje.gxTpr_Mailmensajesubject = (string)AV12asunto.Item((int)(AV16i));
                        AV17MailMensaje.gxTpr_Mailmensajebodyhtml = (string)AV11mensaje.Item((int)(AV16i));
                     }
                     AV17MailMensaje.gxTpr_Mailmensajeuniqueid = "";
                     AV17MailMensaje.gxTpr_Mailmensajeerror = "";
                     AV17MailMensaje.Save();
                     context.CommitDataStores("ControlesDiarios");
                  }
               }
               AV16i = (short)(AV16i+1);
            }
            // Runs last for each company, after all of this run's mails for that company have been
            // saved and committed.
            new GeneXus.Programs.reprocesamailsyaprocesados(context ).execute( ref  A1EmpresaId) ;
            // The next company is read here, once every check above has run for this one.
            if ( ! BRK3110 )
            {
               BRK3110 = true;
               pr_default.readNext(8);
            }
         }
         // Cursor 8 is closed once the loop has read past the last company.
         pr_default.close(8);
         new GeneXus.Programs.prcdebugfile(context ).execute(  AV55Pgmname, "fin empresa") ;
         // cleanup also ends the program through exitApplication, so it must stay the last step.
         cleanup();
      }

      /// <summary>
      /// Commits any pending changes, closes the connections only when this instance built its own
      /// context, then calls exitApplication.
      /// </summary>
      public void cleanup( )
      {
         context.CommitDataStores("ControlesDiarios");
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Must run before executePrivate. It creates the one-element buffers that the cursors fill
      /// for each row and builds pr_default over acontrolesdiarios__default.
      /// </summary>
      public override void initialize( )
      {
         A162ParametroCode = "";
         A163ParametroValor = "";
         Gx_emsg = "";
         scmdbuf = "";
         P00317_A1EmpresaId = new long[1] ;
         AV48SoloCAES = "";
         AV8ParametroValor = "";
         P00318_A169EmpresaRUC = new long[1] ;
         P00318_A1EmpresaId = new long[1] ;
         P00319_A169EmpresaRUC = new long[1] ;
         P00319_A1EmpresaId = new long[1] ;
         P003110_A169EmpresaRUC = new long[1] ;
         P003110_A1EmpresaId = new long[1] ;
         P003110_A170EmpresaRazonSocial = new string[] {""} ;
         P003110_A174EmpresaCorreo = new string[] {""} ;
         A170EmpresaRazonSocial = "";
         A174EmpresaCorreo = "";
         AV11mensaje = new GxSimpleCollection();
         AV12asunto = new GxSimpleCollection();
         AV14CertificadoThumbPrint = "";
         AV17MailMensaje = new SdtMailMensaje(context);
         AV18destinatario = "";
         AV20destinatario2 = "";
         AV23destinatario3 = "";
         AV19EmpresaCorreo = "";
         AV24mensajeConcatenado = "";
         AV22ResumenPendienteFecha = DateTime.MinValue;
         AV28STR = "";
         AV29varcharControl = "";
         AV55Pgmname = "";
         Gx_date = DateTime.MinValue;
         P003111_A1EmpresaId = new long[1] ;
         P003111_A145CAEHNro = new int[1] ;
         P003111_A149CAEUAS = new int[1] ;
         P003111_A335CAEProximoVencimiento = new short[1] ;
         P003111_A148CAEFVD = new DateTime[] {DateTime.MinValue} ;
         P003111_A142CAETCFE = new short[1] ;
         P003111_A141CAERucE = new long[1] ;
         P003111_A143CAESerie = new string[] {""} ;
         P003111_A144CAEDNro = new int[1] ;
         A148CAEFVD = DateTime.MinValue;
         A143CAESerie = "";
         P003113_A1EmpresaId = new long[1] ;
         P003113_A148CAEFVD = new DateTime[] {DateTime.MinValue} ;
         P003113_A335CAEProximoVencimiento = new short[1] ;
         P003113_A141CAERucE = new long[1] ;
         P003113_A142CAETCFE = new short[1] ;
         P003113_A143CAESerie = new string[] {""} ;
         P003113_A144CAEDNro = new int[1] ;
         P003114_A1EmpresaId = new long[1] ;
         P003114_A148CAEFVD = new DateTime[] {DateTime.MinValue} ;
         P003114_A336CAEFinalizandoNumerador = new short[1] ;
         P003114_A150CAEEstado = new string[] {""} ;
         P003114_A142CAETCFE = new short[1] ;
         P003114_A149CAEUAS = new int[1] ;
         P003114_A145CAEHNro = new int[1] ;
         P003114_A141CAERucE = new long[1] ;
         P003114_A143CAESerie = new string[] {""} ;
         P003114_A144CAEDNro = new int[1] ;
         A150CAEEstado = "";
         P003116_A1EmpresaId = new long[1] ;
         P003116_A488CertificadoEmpresa = new short[1] ;
         P003116_n488CertificadoEmpresa = new bool[] {false} ;
         P003116_A347CertificadoFechaFin = new DateTime[] {DateTime.MinValue} ;
         P003116_A348CertificadoActivo = new short[1] ;
         P003116_A354CertificadoThumbPrint = new string[] {""} ;
         P003116_A345CertificadoSubject = new string[] {""} ;
         A347CertificadoFechaFin = (DateTime)(DateTime.MinValue);
         A354CertificadoThumbPrint = "";
         A345CertificadoSubject = "";
         P003117_A1EmpresaId = new long[1] ;
         P003117_A324FEFacturaSincronizada = new short[1] ;
         P003117_n324FEFacturaSincronizada = new bool[] {false} ;
         P003117_A310FEFacturaEsExterna = new short[1] ;
         P003117_n310FEFacturaEsExterna = new bool[] {false} ;
         P003117_A102FECabTmstFirma = new DateTime[] {DateTime.MinValue} ;
         P003117_n102FECabTmstFirma = new bool[] {false} ;
         P003117_A3FECabId = new long[1] ;
         P003117_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         A102FECabTmstFirma = (DateTime)(DateTime.MinValue);
         A2FEFechaAlta = DateTime.MinValue;
         P003118_A1EmpresaId = new long[1] ;
         P003118_A344FEFinInterfase = new string[] {""} ;
         P003118_n344FEFinInterfase = new bool[] {false} ;
         P003118_A103FECabEstadoFactura = new string[] {""} ;
         P003118_n103FECabEstadoFactura = new bool[] {false} ;
         P003118_A310FEFacturaEsExterna = new short[1] ;
         P003118_n310FEFacturaEsExterna = new bool[] {false} ;
         P003118_A102FECabTmstFirma = new DateTime[] {DateTime.MinValue} ;
         P003118_n102FECabTmstFirma = new bool[] {false} ;
         P003118_A3FECabId = new long[1] ;
         P003118_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         A344FEFinInterfase = "";
         A103FECabEstadoFactura = "";
         P003120_A1EmpresaId = new long[1] ;
         P003120_A103FECabEstadoFactura = new string[] {""} ;
         P003120_n103FECabEstadoFactura = new bool[] {false} ;
         P003120_A310FEFacturaEsExterna = new short[1] ;
         P003120_n310FEFacturaEsExterna = new bool[] {false} ;
         P003120_A102FECabTmstFirma = new DateTime[] {DateTime.MinValue} ;
         P003120_n102FECabTmstFirma = new bool[] {false} ;
         P003120_A3FECabId = new long[1] ;
         P003120_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P003121_A1EmpresaId = new long[1] ;
         P003121_A103FECabEstadoFactura = new string[] {""} ;
         P003121_n103FECabEstadoFactura = new bool[] {false} ;
         P003121_A310FEFacturaEsExterna = new short[1] ;
         P003121_n310FEFacturaEsExterna = new bool[] {false} ;
         P003121_A102FECabTmstFirma = new DateTime[] {DateTime.MinValue} ;
         P003121_n102FECabTmstFirma = new bool[] {false} ;
         P003121_A3FECabId = new long[1] ;
         P003121_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P003122_A1EmpresaId = new long[1] ;
         P003122_A288MailMensajeProcesado = new short[1] ;
         P003122_A287MailMensajeEntradaSalida = new string[] {""} ;
         P003122_A326MailMensajeErrorBool = new short[1] ;
         P003122_A282MailMensajeId = new long[1] ;
         A287MailMensajeEntradaSalida = "";
         AV35EnviarMailDirecto = "";
         AV32cantmailsinprocesar = "";
         AV30asuntoX = "";
         AV31body = "";
         AV38errorMsg = "";
         AV36EnviaSiempre = "";
         // The buffer lists follow cursor order, with empty lists for the inserts and updates. The
         // order inside each list must match the slots getResults writes.
         pr_default = new DataStoreProvider(context, new acontrolesdiarios__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00317_A1EmpresaId
               }
               , new Object[] {
               P00318_A169EmpresaRUC, P00318_A1EmpresaId
               }
               , new Object[] {
               P00319_A169EmpresaRUC, P00319_A1EmpresaId
               }
               , new Object[] {
               P003110_A169EmpresaRUC, P003110_A1EmpresaId, P003110_A170EmpresaRazonSocial, P003110_A174EmpresaCorreo
               }
               , new Object[] {
               P003111_A1EmpresaId, P003111_A145CAEHNro, P003111_A149CAEUAS, P003111_A335CAEProximoVencimiento, P003111_A148CAEFVD, P003111_A142CAETCFE, P003111_A141CAERucE, P003111_A143CAESerie, P003111_A144CAEDNro
               }
               , new Object[] {
               }
               , new Object[] {
               P003113_A1EmpresaId, P003113_A148CAEFVD, P003113_A335CAEProximoVencimiento, P003113_A141CAERucE, P003113_A142CAETCFE, P003113_A143CAESerie, P003113_A144CAEDNro
               }
               , new Object[] {
               P003114_A1EmpresaId, P003114_A148CAEFVD, P003114_A336CAEFinalizandoNumerador, P003114_A150CAEEstado, P003114_A142CAETCFE, P003114_A149CAEUAS, P003114_A145CAEHNro, P003114_A141CAERucE, P003114_A143CAESerie, P003114_A144CAEDNro
               }
               , new Object[] {
               }
               , new Object[] {
               P003116_A1EmpresaId, P003116_A488CertificadoEmpresa, P003116_n488CertificadoEmpresa, P003116_A347CertificadoFechaFin, P003116_A348CertificadoActivo, P003116_A354CertificadoThumbPrint, P003116_A345CertificadoSubject
               }
               , new Object[] {
               P003117_A1EmpresaId, P003117_A324FEFacturaSincronizada, P003117_n324FEFacturaSincronizada, P003117_A310FEFacturaEsExterna, P003117_n310FEFacturaEsExterna, P003117_A102FECabTmstFirma, P003117_n102FECabTmstFirma, P003117_A3FECabId, P003117_A2FEFechaAlta
               }
               , new Object[] {
               P003118_A1EmpresaId, P003118_A344FEFinInterfase, P003118_n344FEFinInterfase, P003118_A103FECabEstadoFactura, P003118_n103FECabEstadoFactura, P003118_A310FEFacturaEsExterna, P003118_n310FEFacturaEsExterna, P003118_A102FECabTmstFirma, P003118_n102FECabTmstFirma, P003118_A3FECabId,
               P003118_A2FEFechaAlta
               }
               , new Object[] {
               }
               , new Object[] {
               P003120_A1EmpresaId, P003120_A103FECabEstadoFactura, P003120_n103FECabEstadoFactura, P003120_A310FEFacturaEsExterna, P003120_n310FEFacturaEsExterna, P003120_A102FECabTmstFirma, P003120_n102FECabTmstFirma, P003120_A3FECabId, P003120_A2FEFechaAlta
               }
               , new Object[] {
               P003121_A1EmpresaId, P003121_A103FECabEstadoFactura, P003121_n103FECabEstadoFactura, P003121_A310FEFacturaEsExterna, P003121_n310FEFacturaEsExterna, P003121_A102FECabTmstFirma, P003121_n102FECabTmstFirma, P003121_A3FECabId, P003121_A2FEFechaAlta
               }
               , new Object[] {
               P003122_A1EmpresaId, P003122_A288MailMensajeProcesado, P003122_A287MailMensajeEntradaSalida, P003122_A326MailMensajeErrorBool, P003122_A282MailMensajeId
               }
            }
         );
         // Today's date from the context, used as @Gx_date in every date filter.
         Gx_date = DateTimeUtil.Today( context);
         AV55Pgmname = "AControlesDiarios";
         Gx_date = DateTimeUtil.Today( context);
         AV55Pgmname = "AControlesDiarios";
         context.Gx_err = 0 ;
      }

      private short AV9caeDiasVenc ;
      private short AV46certificadoDiasVenc ;
      private short AV10caeNumeradoresPendientes ;
      private short AV16i ;
      private short AV25MensajeDesde ;
      private short AV21ResumenPendienteSecuencia ;
      private short AV26SincronizarFacturas ;
      private short AV27unicoMail ;
      /// <summary>
      /// Set to 1 when cursor 9 finds any CAE for the current company. While it is 0, the debug
      /// listing of all CAEs runs.
      /// </summary>
      private short AV56GXLvl78 ;
      private short A335CAEProximoVencimiento ;
      private short A142CAETCFE ;
      private short A336CAEFinalizandoNumerador ;
      private short A488CertificadoEmpresa ;
      private short A348CertificadoActivo ;
      private short A324FEFacturaSincronizada ;
      private short A310FEFacturaEsExterna ;
      private short A288MailMensajeProcesado ;
      private short A326MailMensajeErrorBool ;
      private short GXt_int1 ;
      private int GX_INS21 ;
      private int A145CAEHNro ;
      private int A149CAEUAS ;
      private int A144CAEDNro ;
      private int AV33contarmails ;
      private int AV34contarmailserror ;
      private long A1EmpresaId ;
      private long A169EmpresaRUC ;
      private long A141CAERucE ;
      private long A3FECabId ;
      private long A282MailMensajeId ;
      private long GXt_int2 ;
      /// <summary>
      /// Message from the last parameter insert: the GXM_noupdate text when the insert did not take
      /// effect, blank otherwise.
      /// </summary>
      private string Gx_emsg ;
      private string scmdbuf ;
      private string AV48SoloCAES ;
      private string AV28STR ;
      private string AV55Pgmname ;
      private string A344FEFinInterfase ;
      private string A103FECabEstadoFactura ;
      private string A287MailMensajeEntradaSalida ;
      private string AV35EnviarMailDirecto ;
      private string AV32cantmailsinprocesar ;
      private DateTime A347CertificadoFechaFin ;
      private DateTime A102FECabTmstFirma ;
      private DateTime AV22ResumenPendienteFecha ;
      private DateTime Gx_date ;
      private DateTime A148CAEFVD ;
      private DateTime A2FEFechaAlta ;
      /// <summary>
      /// Makes sure cursor 8 gets exactly one readNext at the end of each company.
      /// </summary>
      private bool BRK3110 ;
      private bool n488CertificadoEmpresa ;
      private bool n324FEFacturaSincronizada ;
      private bool n310FEFacturaEsExterna ;
      private bool n102FECabTmstFirma ;
      private bool n344FEFinInterfase ;
      private bool n103FECabEstadoFactura ;
      private bool AV39error1 ;
      private string A162ParametroCode ;
      private string A163ParametroValor ;
      private string AV8ParametroValor ;
      private string A170EmpresaRazonSocial ;
      private string A174EmpresaCorreo ;
      private string AV14CertificadoThumbPrint ;
      private string AV18destinatario ;
      private string AV20destinatario2 ;
      private string AV23destinatario3 ;
      private string AV19EmpresaCorreo ;
      private string AV24mensajeConcatenado ;
      private string AV29varcharControl ;
      private string A143CAESerie ;
      private string A150CAEEstado ;
      private string A354CertificadoThumbPrint ;
      private string A345CertificadoSubject ;
      private string AV30asuntoX ;
      private string AV31body ;
      private string AV38errorMsg ;
      private string AV36EnviaSiempre ;
      /// <summary>
      /// The "Default" data store. Its smart cache is told which tables this procedure changed.
      /// </summary>
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs the numbered cursors of acontrolesdiarios__default and fills the P buffers registered
      /// in initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Row buffers. Each array has one element, overwritten for every row read from the matching
      /// cursor.
      /// </summary>
      private long[] P00317_A1EmpresaId ;
      private long[] P00318_A169EmpresaRUC ;
      private long[] P00318_A1EmpresaId ;
      private long[] P00319_A169EmpresaRUC ;
      private long[] P00319_A1EmpresaId ;
      private long[] P003110_A169EmpresaRUC ;
      private long[] P003110_A1EmpresaId ;
      private string[] P003110_A170EmpresaRazonSocial ;
      private string[] P003110_A174EmpresaCorreo ;
      private long[] P003111_A1EmpresaId ;
      private int[] P003111_A145CAEHNro ;
      private int[] P003111_A149CAEUAS ;
      private short[] P003111_A335CAEProximoVencimiento ;
      private DateTime[] P003111_A148CAEFVD ;
      private short[] P003111_A142CAETCFE ;
      private long[] P003111_A141CAERucE ;
      private string[] P003111_A143CAESerie ;
      private int[] P003111_A144CAEDNro ;
      private long[] P003113_A1EmpresaId ;
      private DateTime[] P003113_A148CAEFVD ;
      private short[] P003113_A335CAEProximoVencimiento ;
      private long[] P003113_A141CAERucE ;
      private short[] P003113_A142CAETCFE ;
      private string[] P003113_A143CAESerie ;
      private int[] P003113_A144CAEDNro ;
      private long[] P003114_A1EmpresaId ;
      private DateTime[] P003114_A148CAEFVD ;
      private short[] P003114_A336CAEFinalizandoNumerador ;
      private string[] P003114_A150CAEEstado ;
      private short[] P003114_A142CAETCFE ;
      private int[] P003114_A149CAEUAS ;
      private int[] P003114_A145CAEHNro ;
      private long[] P003114_A141CAERucE ;
      private string[] P003114_A143CAESerie ;
      private int[] P003114_A144CAEDNro ;
      private long[] P003116_A1EmpresaId ;
      private short[] P003116_A488CertificadoEmpresa ;
      private bool[] P003116_n488CertificadoEmpresa ;
      private DateTime[] P003116_A347CertificadoFechaFin ;
      private short[] P003116_A348CertificadoActivo ;
      private string[] P003116_A354CertificadoThumbPrint ;
      private string[] P003116_A345CertificadoSubject ;
      private long[] P003117_A1EmpresaId ;
      private short[] P003117_A324FEFacturaSincronizada ;
      private bool[] P003117_n324FEFacturaSincronizada ;
      private short[] P003117_A310FEFacturaEsExterna ;
      private bool[] P003117_n310FEFacturaEsExterna ;
      private DateTime[] P003117_A102FECabTmstFirma ;
      private bool[] P003117_n102FECabTmstFirma ;
      private long[] P003117_A3FECabId ;
      private DateTime[] P003117_A2FEFechaAlta ;
      private long[] P003118_A1EmpresaId ;
      private string[] P003118_A344FEFinInterfase ;
      private bool[] P003118_n344FEFinInterfase ;
      private string[] P003118_A103FECabEstadoFactura ;
      private bool[] P003118_n103FECabEstadoFactura ;
      private short[] P003118_A310FEFacturaEsExterna ;
      private bool[] P003118_n310FEFacturaEsExterna ;
      private DateTime[] P003118_A102FECabTmstFirma ;
      private bool[] P003118_n102FECabTmstFirma ;
      private long[] P003118_A3FECabId ;
      private DateTime[] P003118_A2FEFechaAlta ;
      private long[] P003120_A1EmpresaId ;
      private string[] P003120_A103FECabEstadoFactura ;
      private bool[] P003120_n103FECabEstadoFactura ;
      private short[] P003120_A310FEFacturaEsExterna ;
      private bool[] P003120_n310FEFacturaEsExterna ;
      private DateTime[] P003120_A102FECabTmstFirma ;
      private bool[] P003120_n102FECabTmstFirma ;
      private long[] P003120_A3FECabId ;
      private DateTime[] P003120_A2FEFechaAlta ;
      private long[] P003121_A1EmpresaId ;
      private string[] P003121_A103FECabEstadoFactura ;
      private bool[] P003121_n103FECabEstadoFactura ;
      private short[] P003121_A310FEFacturaEsExterna ;
      private bool[] P003121_n310FEFacturaEsExterna ;
      private DateTime[] P003121_A102FECabTmstFirma ;
      private bool[] P003121_n102FECabTmstFirma ;
      private long[] P003121_A3FECabId ;
      private DateTime[] P003121_A2FEFechaAlta ;
      private long[] P003122_A1EmpresaId ;
      private short[] P003122_A288MailMensajeProcesado ;
      private string[] P003122_A287MailMensajeEntradaSalida ;
      private short[] P003122_A326MailMensajeErrorBool ;
      private long[] P003122_A282MailMensajeId ;
      /// <summary>
      /// Notice bodies. Each one is paired with the subject at the same position in AV12asunto.
      /// </summary>
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV11mensaje ;
      /// <summary>
      /// Notice subjects, added one for one with AV11mensaje.
      /// </summary>
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV12asunto ;
      /// <summary>
      /// Holds the outbound mail record being built. A new instance is made before each Save.
      /// </summary>
      private SdtMailMensaje AV17MailMensaje ;
   }

   /// <summary>
   /// Holds the SQL and parameters for the cursors of acontrolesdiarios and copies each fetched row
   /// into its buffers.
   /// </summary>
   public class acontrolesdiarios__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns cursors in the same order as the numbers executePrivate passes to pr_default. The
      /// INSERT and UPDATE statements (0 to 4, 10, 13 and 17) get UpdateCursor, and the SELECTs get
      /// ForEachCursor.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new ICursor[] {
            new UpdateCursor(def[0])
            ,new UpdateCursor(def[1])
            ,new UpdateCursor(def[2])
            ,new UpdateCursor(def[3])
            ,new UpdateCursor(def[4])
            ,new ForEachCursor(def[5])
            ,new ForEachCursor(def[6])
            ,new ForEachCursor(def[7])
            ,new ForEachCursor(def[8])
            ,new ForEachCursor(def[9])
            ,new UpdateCursor(def[10])
            ,new ForEachCursor(def[11])
            ,new ForEachCursor(def[12])
            ,new UpdateCursor(def[13])
            ,new ForEachCursor(def[14])
            ,new ForEachCursor(def[15])
            ,new ForEachCursor(def[16])
            ,new UpdateCursor(def[17])
            ,new ForEachCursor(def[18])
            ,new ForEachCursor(def[19])
            ,new ForEachCursor(def[20])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00312;
            // Used by all five parameter inserts, with code first and value second.
            prmP00312 = new Object[] {
               new ParDef("@ParametroCode",GXType.VarChar) ,
               new ParDef("@ParametroValor",GXType.VarChar)
            };
            Object[] prmP00317;
            // No parameters: cursors 5 to 8 read every company.
            prmP00317 = new Object[] {
            };
            Object[] prmP003111;
            // The SQL refers to these parameters by name. The values given with cursor 9 come in
            // this order: company, day window, today.
            prmP003111 = new Object[] {
               new ParDef("@EmpresaId",GXType.Int64) ,
               new ParDef("@AV9caeDiasVenc",GXType.Int16) ,
               new ParDef("@Gx_date",GXType.Date)
            };
            Object[] prmP003112;
            prmP003112 = new Object[] {
               new ParDef("@CAEProximoVencimiento",GXType.Int16) ,
               new ParDef("@EmpresaId",GXType.Int64) ,
               new ParDef("@CAERucE",GXType.Int64) ,
               new ParDef("@CAETCFE",GXType.Int16) ,
               new ParDef("@CAESerie",GXType.VarChar) ,
               new ParDef("@CAEDNro",GXType.Int32)
            };
            Object[] prmP003113;
            prmP003113 = new Object[] {
               new ParDef("@EmpresaId",GXType.Int64)
            };
            Object[] prmP003114;
            // Also used by cursors 15, 16, 18 and 19, which take the same company and today
            // values.
            prmP003114 = new Object[] {
               new ParDef("@EmpresaId",GXType.Int64) ,
               new ParDef("@Gx_date",GXType.Date)
            };
            Object[] prmP003115;
            prmP003115 = new Object[] {
               new ParDef("@CAEFinalizandoNumerador",GXType.Int16) ,
               new ParDef("@EmpresaId",GXType.Int64) ,
               new ParDef("@CAERucE",GXType.Int64) ,
               new ParDef("@CAETCFE",GXType.Int16) ,
               new ParDef("@CAESerie",GXType.VarChar) ,
               new ParDef("@CAEDNro",GXType.Int32)
            };
            Object[] prmP003116;
            prmP003116 = new Object[] {
               new ParDef("@EmpresaId",GXType.Int64) ,
               new ParDef("@AV46certificadoDiasVenc",GXType.Int16) ,
               new ParDef("@Gx_date",GXType.Date)
            };
            Object[] prmP003119;
            // Nullable=true on @FEFinInterfase lets cursor 17 take a null flag together with that
            // value.
            prmP003119 = new Object[] {
               new ParDef("@FEFinInterfase",GXType.VarChar){Nullable=true} ,
               new ParDef("@EmpresaId",GXType.Int64) ,
               new ParDef("@FEFechaAlta",GXType.Date) ,
               new ParDef("@FECabId",GXType.Int64)
            };
            // Each entry's place in the array is its cursor number. In SQLite, date(@Gx_date, N ||
            // ' days') gives today plus N days, the upper end of the CAE and certificate windows.
            def= new CursorDef[] {
               new CursorDef("INSERT INTO Parametros(ParametroCode, ParametroValor) VALUES(@ParametroCode, @ParametroValor)", prmP00312)
               ,new CursorDef("INSERT INTO Parametros(ParametroCode, ParametroValor) VALUES(@ParametroCode, @ParametroValor)", prmP00312)
               ,new CursorDef("INSERT INTO Parametros(ParametroCode, ParametroValor) VALUES(@ParametroCode, @ParametroValor)", prmP00312)
               ,new CursorDef("INSERT INTO Parametros(ParametroCode, ParametroValor) VALUES(@ParametroCode, @ParametroValor)", prmP00312)
               ,new CursorDef("INSERT INTO Parametros(ParametroCode, ParametroValor) VALUES(@ParametroCode, @ParametroValor)", prmP00312)
               ,new CursorDef("SELECT EmpresaId FROM Empresa ORDER BY EmpresaId", prmP00317)
               ,new CursorDef("SELECT EmpresaRUC, EmpresaId FROM Empresa ORDER BY EmpresaId", prmP00317)
               ,new CursorDef("SELECT EmpresaRUC, EmpresaId FROM Empresa ORDER BY EmpresaId", prmP00317)
               ,new CursorDef("SELECT EmpresaRUC, EmpresaId, EmpresaRazonSocial, EmpresaCorreo FROM Empresa ORDER BY EmpresaId", prmP00317)
               ,new CursorDef("SELECT EmpresaId, CAEHNro, CAEUAS, CAEProximoVencimiento, CAEFVD, CAETCFE, CAERucE, CAESerie, CAEDNro FROM CAES WHERE EmpresaId = @EmpresaId AND CAEEstado = 'A' AND CAEFVD >= @Gx_date AND CAEFVD <= date(@Gx_date, @AV9caeDiasVenc || ' days') ORDER BY EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro", prmP003111)
               ,new CursorDef("UPDATE CAES SET CAEProximoVencimiento=@CAEProximoVencimiento WHERE EmpresaId = @EmpresaId AND CAERucE = @CAERucE AND CAETCFE = @CAETCFE AND CAESerie = @CAESerie AND CAEDNro = @CAEDNro", prmP003112)
               ,new CursorDef("SELECT EmpresaId, CAEFVD, CAEProximoVencimiento, CAERucE, CAETCFE, CAESerie, CAEDNro FROM CAES WHERE EmpresaId = @EmpresaId ORDER BY EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro", prmP003113)
               ,new CursorDef("SELECT EmpresaId, CAEFVD, CAEFinalizandoNumerador, CAEEstado, CAETCFE, CAEUAS, CAEHNro, CAERucE, CAESerie, CAEDNro FROM CAES WHERE EmpresaId = @EmpresaId AND CAEEstado = 'A' AND CAEFVD >= @Gx_date ORDER BY EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro", prmP003114)
               ,new CursorDef("UPDATE CAES SET CAEFinalizandoNumerador=@CAEFinalizandoNumerador WHERE EmpresaId = @EmpresaId AND CAERucE = @CAERucE AND CAETCFE = @CAETCFE AND CAESerie = @CAESerie AND CAEDNro = @CAEDNro", prmP003115)
               ,new CursorDef("SELECT EmpresaId, CertificadoEmpresa, CertificadoFechaFin, CertificadoActivo, CertificadoThumbPrint, CertificadoSubject FROM Certificado WHERE EmpresaId = @EmpresaId AND CertificadoActivo = 1 AND date(CertificadoFechaFin) <= date(@Gx_date, @AV46certificadoDiasVenc || ' days') ORDER BY EmpresaId, CertificadoId", prmP003116)
               ,new CursorDef("SELECT EmpresaId, FEFacturaSincronizada, FEFacturaEsExterna, FECabTmstFirma, FECabId, FEFechaAlta FROM FEFactura WHERE EmpresaId = @EmpresaId AND FEFechaAlta < @Gx_date AND (FEFacturaSincronizada IS NULL OR FEFacturaSincronizada = 0) AND (FEFacturaEsExterna IS NULL OR FEFacturaEsExterna = 0) ORDER BY EmpresaId, FEFechaAlta, FECabId", prmP003114)
               ,new CursorDef("SELECT EmpresaId, FEFinInterfase, FECabEstadoFactura, FEFacturaEsExterna, FECabTmstFirma, FECabId, FEFechaAlta FROM FEFactura WHERE EmpresaId = @EmpresaId AND FEFechaAlta <= @Gx_date AND FECabEstadoFactura = 'BE' AND (FEFinInterfase IS NULL OR FEFinInterfase <> 'E') ORDER BY EmpresaId, FEFechaAlta, FECabId", prmP003114)
               ,new CursorDef("UPDATE FEFactura SET FEFinInterfase=@FEFinInterfase WHERE EmpresaId = @EmpresaId AND FEFechaAlta = @FEFechaAlta AND FECabId = @FECabId", prmP003119)
               ,new CursorDef("SELECT EmpresaId, FECabEstadoFactura, FEFacturaEsExterna, FECabTmstFirma, FECabId, FEFechaAlta FROM FEFactura WHERE EmpresaId = @EmpresaId AND FEFechaAlta <= @Gx_date AND FECabEstadoFactura = 'BS' ORDER BY EmpresaId, FEFechaAlta, FECabId", prmP003114)
               ,new CursorDef("SELECT EmpresaId, FECabEstadoFactura, FEFacturaEsExterna, FECabTmstFirma, FECabId, FEFechaAlta FROM FEFactura WHERE EmpresaId = @EmpresaId AND FEFechaAlta < @Gx_date AND (FEFacturaEsExterna IS NULL OR FEFacturaEsExterna = 0) AND FECabTmstFirma IS NULL ORDER BY EmpresaId, FEFechaAlta, FECabId", prmP003114)
               ,new CursorDef("SELECT EmpresaId, MailMensajeProcesado, MailMensajeEntradaSalida, MailMensajeErrorBool, MailMensajeId FROM MailMensaje WHERE EmpresaId = @EmpresaId AND MailMensajeEntradaSalida = 'S' AND MailMensajeProcesado = 0 ORDER BY EmpresaId, MailMensajeId", prmP003113)
            };
         }
      }

      /// <summary>
      /// Copies the current row into the buffers in the order initialize listed them, with columns
      /// numbered from 1. For a nullable column, the next bool slot gets wasNull for that column.
      /// Insert and update cursors return no rows and have no case.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            case 5 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               return;
            // Cursors 6 and 7 read the same two columns, so they share one layout.
            case 6 :
            case 7 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((long[]) buf[1])[0] = rslt.getLong(2);
               return;
            case 8 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((long[]) buf[1])[0] = rslt.getLong(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               return;
            case 9 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((int[]) buf[2])[0] = rslt.getInt(3);
               ((short[]) buf[3])[0] = rslt.getShort(4);
               ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
               ((short[]) buf[5])[0] = rslt.getShort(6);
               ((long[]) buf[6])[0] = rslt.getLong(7);
               ((string[]) buf[7])[0] = rslt.getVarchar(8);
               ((int[]) buf[8])[0] = rslt.getInt(9);
               return;
            case 11 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
               ((short[]) buf[2])[0] = rslt.getShort(3);
               ((long[]) buf[3])[0] = rslt.getLong(4);
               ((short[]) buf[4])[0] = rslt.getShort(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               ((int[]) buf[6])[0] = rslt.getInt(7);
               return;
            case 12 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
               ((short[]) buf[2])[0] = rslt.getShort(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((short[]) buf[4])[0] = rslt.getShort(5);
               ((int[]) buf[5])[0] = rslt.getInt(6);
               ((int[]) buf[6])[0] = rslt.getInt(7);
               ((long[]) buf[7])[0] = rslt.getLong(8);
               ((string[]) buf[8])[0] = rslt.getVarchar(9);
               ((int[]) buf[9])[0] = rslt.getInt(10);
               return;
            // CertificadoFechaFin is read as a date-time, while the CAE dates are read as plain
            // dates.
            case 14 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((short[]) buf[1])[0] = rslt.getShort(2);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
               ((short[]) buf[4])[0] = rslt.getShort(4);
               ((string[]) buf[5])[0] = rslt.getVarchar(5);
               ((string[]) buf[6])[0] = rslt.getVarchar(6);
               return;
            case 15 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((short[]) buf[1])[0] = rslt.getShort(2);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((short[]) buf[3])[0] = rslt.getShort(3);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(4);
               ((bool[]) buf[6])[0] = rslt.wasNull(4);
               ((long[]) buf[7])[0] = rslt.getLong(5);
               ((DateTime[]) buf[8])[0] = rslt.getGXDate(6);
               return;
            // FEFinInterfase comes with its null flag. executePrivate overwrites both before
            // cursor 17 writes them.
            case 16 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((string[]) buf[3])[0] = rslt.getVarchar(3);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               ((short[]) buf[5])[0] = rslt.getShort(4);
               ((bool[]) buf[6])[0] = rslt.wasNull(4);
               ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(5);
               ((bool[]) buf[8])[0] = rslt.wasNull(5);
               ((long[]) buf[9])[0] = rslt.getLong(6);
               ((DateTime[]) buf[10])[0] = rslt.getGXDate(7);
               return;
            // Cursors 18 and 19 select the same columns in the same order, so they share one
            // layout.
            case 18 :
            case 19 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((short[]) buf[3])[0] = rslt.getShort(3);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(4);
               ((bool[]) buf[6])[0] = rslt.wasNull(4);
               ((long[]) buf[7])[0] = rslt.getLong(5);
               ((DateTime[]) buf[8])[0] = rslt.getGXDate(6);
               return;
            // Only the error flag and the row count matter to executePrivate. The other columns
            // are copied but not used for the count.
            case 20 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((short[]) buf[1])[0] = rslt.getShort(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((short[]) buf[3])[0] = rslt.getShort(4);
               ((long[]) buf[4])[0] = rslt.getLong(5);
               return;
         }
      }

   }

}
