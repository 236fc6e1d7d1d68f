/*
 * Runs the batch program end to end on a fresh SQLite database per test. Afterwards the tests
 * check the rows it leaves, the mail it queues in MailMensaje and, in one test, the mail it sends
 * to a local SMTP server. Each test builds a Batch from its own data, calls Run, which goes
 * through Main and returns the exit code, and then queries the tables. Day and Ddmmyy tie the data
 * and the expected text to today's date, so expected dates move with the day the tests run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Threading;
using GeneXus.Configuration;
using GeneXus.Programs;
using netDumbster.smtp;
using Xunit;

namespace Tests
{
	public class BatchTests
	{
		const string Company = "INSERT INTO Empresa VALUES(1, 2150, 'ACME SA', 'avisos@acme.test', '127.0.0.1', 1, '', '');"
			+ "INSERT INTO EmpresaParametros VALUES(1, 'EMAIL_DESTINATARIO_AVISOS', 'ops@acme.test');";

		/// <summary>
		/// This is an SQLite expression, not a value: Day(-3) becomes date('now', 'localtime', '-3
		/// days'), and Day(5) yields '5 days', which SQLite reads as five days ahead.
		/// </summary>
		static string Day(int days)
		{
			return "date('now', 'localtime', '" + days + " days')";
		}

		/// <summary>
		/// Gives the same day as Day as text, for matching the dates the program writes into mail.
		/// The '/' here is the current culture's date separator.
		/// </summary>
		static string Ddmmyy(int days)
		{
			return DateTime.Today.AddDays(days).ToString("dd/MM/yy");
		}

		/// <summary>
		/// Keeps only outgoing mail ('S'), ordered by company and then by id, so that expected
		/// lists can be compared position by position.
		/// </summary>
		static List<string> Outbox(Batch batch, string columns)
		{
			return batch.Rows("SELECT " + columns + " FROM MailMensaje WHERE MailMensajeEntradaSalida = 'S' ORDER BY EmpresaId, MailMensajeId");
		}

		[Fact]
		public void StartWritesTheSettingsAndKeepsAStoredOne()
		{
			using Batch batch = new Batch("INSERT INTO Parametros VALUES('SOLO CONTROLA CAES', '1')");
			// Besides the stored SOLO CONTROLA CAES, which keeps its value 1, a run is expected to
			// leave exactly four more settings with their default values.
			Assert.Equal(0, batch.Run());
			Assert.Equal(new[] { "CTRLES DIARIOS.ACTUALIZA COMP.RECHAZADO|1", "CTRLES DIARIOS.ACTUALIZA SOBRE RECHAZADO|1", "ENVIA_CONTROLES_DIARIOS_SIEMPRE|1", "MAILS SIN PROCESAR. INFORMA DESDE|60", "SOLO CONTROLA CAES|1" },
				batch.Rows("SELECT * FROM Parametros ORDER BY 1"));
		}

		[Fact]
		public void StartOnADatabaseWithoutTablesReturnsOne()
		{
			using Batch batch = new Batch("SELECT 1", false);
			// Without tables, the program's queries fail, and Main is expected to report that as
			// exit code 1 rather than throwing.
			Assert.Equal(1, batch.Run());
		}

		[Fact]
		public void ParametersAreSeededOnceKeepingStoredValues()
		{
			using Batch batch = new Batch(Company + "INSERT INTO Empresa(EmpresaId) VALUES(2);"
				+ "INSERT INTO Parametros VALUES('CAE_NUM_FIN', '300'); INSERT INTO EmpresaParametros VALUES(1, 'CAE_NUM_FIN_101', '7')");
			Assert.Equal(0, batch.Run());
			// The second run must add nothing: the counts are still 64 global rows and 30 per
			// company. Stored values (CAE_NUM_FIN 300, CAE_NUM_FIN_101 7) survive, while missing
			// codes get their defaults.
			Assert.Equal(0, batch.Run());
			Assert.Equal("64|60", batch.Value("SELECT COUNT(*), (SELECT ParametroValor FROM Parametros WHERE ParametroCode = 'MAILS SIN PROCESAR. INFORMA DESDE') FROM Parametros"));
			Assert.Equal(new[] { "1|30", "2|30" }, batch.Rows("SELECT EmpresaId, COUNT(*) FROM EmpresaParametros GROUP BY EmpresaId"));
			Assert.Equal(new[] { "CAE_NUM_FIN|300", "CFEVer|1.0", "REDONDEOTOTMNTTOTAL|0.75", "SOBRE_EE_MAILSUBJECT|NUEVO CFE" },
				batch.Rows("SELECT * FROM Parametros WHERE ParametroCode IN ('CAE_NUM_FIN', 'CFEVer', 'REDONDEOTOTMNTTOTAL', 'SOBRE_EE_MAILSUBJECT') ORDER BY 1"));
			Assert.Equal(new[] { "CAE_NUM_FIN_101|7", "CAE_NUM_FIN_111|250", "EMAIL_DESTINATARIO_AVISOS|ops@acme.test", "SOBRE_EE_MAILSUBJECT|Factura Tipo : #TIPO# , Serie : #SERIE# , NRO : #NRO#" },
				batch.Rows("SELECT EmpresaParametroCode, EmpresaParametroValor FROM EmpresaParametros WHERE EmpresaId = 1 AND EmpresaParametroCode IN ('CAE_NUM_FIN_101', 'CAE_NUM_FIN_111', 'EMAIL_DESTINATARIO_AVISOS', 'SOBRE_EE_MAILSUBJECT') ORDER BY 1"));
		}

		/// <summary>
		/// With UNICOMAIL 1, one mail per recipient carries every warning in its body. With 0, each
		/// warning goes out as its own mail to each recipient.
		/// </summary>
		[Theory]
		[InlineData("1")]
		[InlineData("0")]
		public void CaeAndCertificateWarningsAreQueuedAsMail(string unicoMail)
		{
			using Batch batch = new Batch(Company
				+ "INSERT INTO Parametros VALUES('UNICOMAIL', '" + unicoMail + "'); INSERT INTO Parametros VALUES('ENVIA_CONTROLES_DIARIOS_SIEMPRE', '0');"
				+ "INSERT INTO EmpresaParametros VALUES(1, 'EMAIL_DESTINATARIO_AVISOS_3', 'jefe@acme.test');"
				+ "INSERT INTO MailMensaje(EmpresaId, MailMensajeId, MailMensajeEntradaSalida, MailMensajeProcesado, MailMensajeErrorBool) VALUES(1, 7, 'E', 1, 0);"
				+ "INSERT INTO CAES VALUES(1, 2150, 101, 'A', 1, 1000, 10, " + Day(5) + ", 'A', 0, 0);"
				+ "INSERT INTO CAES VALUES(1, 2150, 111, 'A', 1, 100, 90, " + Day(6) + ", 'A', 0, 0);"
				+ "INSERT INTO Certificado VALUES(1, 1, 'CN=ACME', 'AB12', " + Day(30) + " || ' 18:30:00', 1, NULL);"
				+ "INSERT INTO Certificado VALUES(1, 2, 'CN=OLD', 'CD34', " + Day(10) + " || ' 18:30:00', 0, NULL);"
				+ "INSERT INTO Certificado VALUES(1, 3, 'CN=LATER', 'EF56', " + Day(31) + " || ' 00:00:00', 1, NULL)");
			// CN=OLD, at 10 days with 0 where CN=ACME has 1, and CN=LATER, at 31 days, must both
			// be left out of the warnings. CN=ACME, at 30 days, must be reported.
			Assert.Equal(0, batch.Run());
			Assert.Equal(new[] { "101|1|0", "111|0|1" }, batch.Rows("SELECT CAETCFE, CAEProximoVencimiento, CAEFinalizandoNumerador FROM CAES ORDER BY 1"));
			string caeVence = "SE APROXIMA VENCIMIENTO DE CAE,  TIPO DE CFE : 101";
			string caeNumeros = "SE AGOTAN NUMERADORES DE CAE,  TIPO DE CFE : 111";
			string certificado = "SE APROXIMA VENCIMIENTO DE CERTIFICADO , FECHA DE VENCIMIENTO: " + Ddmmyy(30) + " 18:30";
			List<string> mails = Outbox(batch, "MailMensajeId, MailMensajeFrom, MailMensajeTo, MailMensajeProcesado, MailMensajeErrorBool, MailMensajeSubject");
			if ( unicoMail == "1" )
			{
				string subject = "Advertencias o Errores Varios - Facturación Electrónica";
				// Ids 8 and 9 follow the incoming mail 7, so outgoing ids are expected to continue
				// the numbering shared with incoming mail.
				Assert.Equal(new[] { "8|avisos@acme.test|ops@acme.test|0|0|" + subject, "9|avisos@acme.test|jefe@acme.test|0|0|" + subject }, mails);
				string body = batch.Value("SELECT MailMensajeBodyHtml FROM MailMensaje WHERE MailMensajeId = 8");
				Assert.Contains("SOLICITE NUEVO CAE,  TIPO DE CFE : 101", body);
				Assert.Contains("NUMERADORES DE CAES Y DE SER NECESARIO SOLICITE NUEVO CAE,  TIPO DE CFE : 111", body);
				Assert.Contains("CERTIFICADO : CN=ACME", body);
				Assert.DoesNotContain("CN=OLD", body);
				Assert.DoesNotContain("CN=LATER", body);
			}
			else
			{
				// Expects ids 8 to 13, with each warning twice in a row: first to ops, then to
				// jefe. For example, i = 3 gives id 11, jefe and the numerator warning, each
				// subject prefixed with the company name.
				Assert.Equal(new[] { caeVence, caeVence, caeNumeros, caeNumeros, certificado, certificado }.Select((s, i) => (8 + i) + "|avisos@acme.test|" + (i % 2 == 0 ? "ops" : "jefe") + "@acme.test|0|0|Empresa: ACME SA. " + s),
					mails);
			}
		}

		/// <summary>
		/// 101 and 102 carry identical rows and differ only in their margin. 101's 0 must fall back
		/// to the global 100 to be flagged, while 102's own 30 leaves it unflagged. 103's empty
		/// margin also takes 100, yet its row is not flagged.
		/// </summary>
		[Fact]
		public void NumeratorMarginFallsBackToTheGlobalOne()
		{
			using Batch batch = new Batch(Company
				+ "INSERT INTO Parametros VALUES('CAE_NUM_FIN', '100');"
				+ "INSERT INTO EmpresaParametros VALUES(1, 'CAE_NUM_FIN_101', '0'); INSERT INTO EmpresaParametros VALUES(1, 'CAE_NUM_FIN_102', '30');"
				+ "INSERT INTO EmpresaParametros VALUES(1, 'CAE_NUM_FIN_103', '');"
				+ "INSERT INTO CAES VALUES(1, 2150, 101, 'A', 1, 1000, 950, " + Day(60) + ", 'A', 0, 0);"
				+ "INSERT INTO CAES VALUES(1, 2150, 102, 'A', 1, 1000, 950, " + Day(60) + ", 'A', 0, 0);"
				+ "INSERT INTO CAES VALUES(1, 2150, 103, 'A', 1, 1000, 899, " + Day(60) + ", 'A', 0, 0);"
				+ "INSERT INTO CAES VALUES(1, 2150, 111, 'A', 1, 10, 10, " + Day(60) + ", 'X', 0, 0);"
				+ "INSERT INTO CAES VALUES(1, 2150, 112, 'A', 1, 10, 10, " + Day(-1) + ", 'A', 0, 0)");
			Assert.Equal(0, batch.Run());
			// 111 (with 'X' where the others have 'A') and 112 (dated yesterday) must not be
			// flagged either.
			Assert.Equal(new[] { "101|1", "102|0", "103|0", "111|0", "112|0" }, batch.Rows("SELECT CAETCFE, CAEFinalizandoNumerador FROM CAES ORDER BY 1"));
		}

		[Fact]
		public void TraceFileIsWrittenOnlyWithGenerarLog()
		{
			using Batch batch = new Batch(Company + "INSERT INTO Parametros VALUES('GENERAR_LOG', '1')");
			// LOGS is inserted after construction because it needs batch.Dir. The trailing '/' is
			// needed for the log to land at Dir + "/AControlesDiarios.log".
			batch.Exec("INSERT INTO Parametros VALUES('LOGS', '" + batch.Dir + "/')");
			string log = batch.Dir + "/AControlesDiarios.log";
			Assert.Equal(0, batch.Run());
			string[] lines = System.IO.File.ReadAllLines(log);
			Assert.Contains("En empresa", lines.First());
			Assert.Contains("fin empresa", lines.Last());
			// The file is deleted first, so its absence after the next run proves that GENERAR_LOG
			// 0 writes nothing.
			System.IO.File.Delete(log);
			batch.Exec("UPDATE Parametros SET ParametroValor = '0' WHERE ParametroCode = 'GENERAR_LOG'");
			Assert.Equal(0, batch.Run());
			Assert.False(System.IO.File.Exists(log));
		}

		/// <summary>
		/// Invoice 14 must not be reported, and each company's findings must reach only its own
		/// recipient.
		/// </summary>
		[Fact]
		public void EveryInvoiceCheckRunsForEachCompany()
		{
			using Batch batch = new Batch(Company
				+ "INSERT INTO Empresa VALUES(2, 2160, 'BETA SRL', 'avisos@beta.test', '127.0.0.1', 1, '', '');"
				+ "INSERT INTO EmpresaParametros VALUES(2, 'EMAIL_DESTINATARIO_AVISOS', 'ops@beta.test');"
				+ "INSERT INTO Parametros VALUES('SINCRONIZARFACTURAS', '1');"
				+ "INSERT INTO FEFactura VALUES(1, " + Day(-1) + ", 10, '2026-01-01 10:00:00', 0, 0, NULL, NULL, NULL);"
				+ "INSERT INTO FEFactura VALUES(1, " + Day(-1) + ", 11, '2026-01-01 10:00:00', 0, 1, 'BE', NULL, NULL);"
				+ "INSERT INTO FEFactura VALUES(1, " + Day(-1) + ", 12, '2026-01-01 10:00:00', 0, 1, 'BS', NULL, NULL);"
				+ "INSERT INTO FEFactura VALUES(1, " + Day(-1) + ", 13, NULL, 0, 1, NULL, NULL, NULL);"
				+ "INSERT INTO FEFactura VALUES(1, " + Day(-1) + ", 14, NULL, 1, 0, NULL, NULL, NULL);"
				+ "INSERT INTO FEFactura VALUES(2, " + Day(-1) + ", 20, NULL, 0, 1, NULL, NULL, NULL)");
			Assert.Equal(0, batch.Run());
			Assert.Equal("E", batch.Value("SELECT FEFinInterfase FROM FEFactura WHERE FECabId = 11"));
			List<string> bodies = Outbox(batch, "EmpresaId, MailMensajeTo, MailMensajeBodyHtml");
			Assert.Equal(2, bodies.Count);
			Assert.StartsWith("1|ops@acme.test|", bodies[0]);
			// The doubled space in "FECABID =  :" is part of the exact text the program is
			// expected to write.
			Assert.Contains("FECABID =  : 10 NO FUE SINCRONIZADA", bodies[0]);
			Assert.Contains("FECABID =  : 11 DGI RECHAZO COMPROBANTE", bodies[0]);
			Assert.Contains("FECABID =  : 12 SE RECHAZO SOBRE POR PARTE DE DGI", bodies[0]);
			Assert.Contains("FECABID =  : 13 SE GENERO ERROR AL FIRMAR", bodies[0]);
			Assert.DoesNotContain(": 14 ", bodies[0]);
			Assert.StartsWith("2|ops@beta.test|", bodies[1]);
			Assert.Contains("FECABID =  : 20 SE GENERO ERROR AL FIRMAR", bodies[1]);
		}

		[Fact]
		public void DocumentsRejectedByDgiTakeTheRejectedState()
		{
			string data = Company + "INSERT INTO Parametros VALUES('UNICOMAIL', '0');"
				+ "INSERT INTO FEFactura VALUES(1, " + Day(-1) + ", 11, '2026-01-01 10:00:00', 0, 1, NULL, 'BE', NULL);"
				+ "INSERT INTO FEFactura VALUES(1, " + Day(-1) + ", 12, '2026-01-01 10:00:00', 0, 1, 'AE', 'BS', NULL);"
				+ "INSERT INTO FEFactura VALUES(1, " + Day(-1) + ", 13, '2026-01-01 10:00:00', 0, 1, 'AE', 'AE', NULL)";
			using Batch batch = new Batch(data);
			Assert.Equal(0, batch.Run());
			Assert.Equal(new[] { "11|BE|E", "12|BS|", "13|AE|" }, batch.Rows("SELECT FECabId, FECabEstadoFactura, FEFinInterfase FROM FEFactura ORDER BY 1"));
			string subjects = string.Join("\n", Outbox(batch, "MailMensajeSubject"));
			Assert.Contains("11 DGI RECHAZO COMPROBANTE.", subjects);
			Assert.Contains("12 SE RECHAZO SOBRE POR PARTE DE DGI", subjects);
			using Batch off = new Batch(data + ";INSERT INTO Parametros VALUES('CTRLES DIARIOS.ACTUALIZA COMP.RECHAZADO', '0')");
			Assert.Equal(0, off.Run());
			Assert.Equal(new[] { "11||", "12|BS|" }, off.Rows("SELECT FECabId, FECabEstadoFactura, FEFinInterfase FROM FEFactura WHERE FECabId < 13 ORDER BY 1"));
		}

		/// <summary>
		/// The body is expected to name only the days -365 and -3, oldest first. Day -5 has an 'AR'
		/// report, -400 lies beyond 365 days, and today's invoice 6 has no signature time.
		/// </summary>
		[Fact]
		public void DaysWithoutAnAcceptedDailyReportAreNamed()
		{
			using Batch batch = new Batch(Company + "INSERT INTO Parametros VALUES('ENVIA_CONTROLES_DIARIOS_SIEMPRE', '0');"
				+ "INSERT INTO FEFactura(EmpresaId, FEFechaAlta, FECabId, FECabTmstFirma) VALUES(1, " + Day(-3) + ", 1, '2026-01-01 10:00:00'), (1, " + Day(-3) + ", 2, '2026-01-01 10:00:00'),"
				+ " (1, " + Day(-5) + ", 3, '2026-01-01 10:00:00'), (1, " + Day(-365) + ", 4, '2026-01-01 10:00:00'), (1, " + Day(-400) + ", 5, '2026-01-01 10:00:00'), (1, " + Day(0) + ", 6, NULL);"
				+ "INSERT INTO ReporteDiario VALUES(1, " + Day(-5) + ", 'AR'), (1, " + Day(-3) + ", 'RE')");
			string subject = "Empresa: ACME SA. CHEQUEO DE REPORTES DIARIOS DE LOS ULTIMOS 365 DIAS. SOLO INFORMA IRREGULARIDADES";
			Assert.Equal(0, batch.Run());
			Assert.Equal(subject, batch.Value("SELECT MailMensajeSubject FROM MailMensaje"));
			string[] lines = batch.Value("SELECT MailMensajeBodyHtml FROM MailMensaje").Split('\n', StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(2, lines.Length);
			Assert.Contains(Ddmmyy(-365), lines[0]);
			Assert.Contains(Ddmmyy(-3), lines[1]);
			// With SOLO CONTROLA CAES at 1, the report check must queue nothing.
			batch.Exec("DELETE FROM MailMensaje; UPDATE Parametros SET ParametroValor = '1' WHERE ParametroCode = 'SOLO CONTROLA CAES'");
			Assert.Equal(0, batch.Run());
			Assert.Empty(Outbox(batch, "MailMensajeSubject"));
		}

		/// <summary>
		/// A netDumbster server on a random loopback port replaces the company's SMTP port, so the
		/// warnings really arrive and can be inspected.
		/// </summary>
		[Fact]
		public void AFullOutboxIsReportedByMailAtOnce()
		{
			using SimpleSmtpServer server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithRandomPort().Build();
			using Batch batch = new Batch(Company + "INSERT INTO Parametros VALUES('ENVIA_CONTROLES_DIARIOS_SIEMPRE', '0'); INSERT INTO Parametros VALUES('MAILS SIN PROCESAR. INFORMA DESDE', '2');"
				+ "INSERT INTO EmpresaParametros VALUES(1, 'EMAIL_DESTINATARIO_AVISOS_3', 'jefe@acme.test');"
				+ "UPDATE Empresa SET EmpresaSMTPPuerto = " + server.Configuration.Port + ";"
				+ "INSERT INTO MailMensaje(EmpresaId, MailMensajeId, MailMensajeEntradaSalida, MailMensajeProcesado, MailMensajeErrorBool) VALUES(1, 1, 'S', 0, 0), (1, 2, 'S', 0, 1), (1, 3, 'S', 0, 0), (1, 4, 'S', 1, 1), (1, 5, 'E', 0, 1)");
			// Outgoing mails 1, 2 and 3 are unsent, and 2 of them carries an error. Mail 4
			// (already processed) and mail 5 (incoming) do not count, giving 3 unsent, which is
			// more than the threshold 2.
			Assert.Equal(0, batch.Run());
			Assert.Equal(new[] { "jefe@acme.test", "ops@acme.test" }, server.ReceivedEmail.Select(m => m.ToAddresses.Single().Address).Order());
			foreach (SmtpMessage mail in server.ReceivedEmail)
			{
				Assert.Equal("avisos@acme.test", mail.FromAddress.Address);
				Assert.Equal("Empresa: ACME SA. Bandeja de Salida con mas de 2 sin enviar", mail.Headers["Subject"]);
				Assert.Contains("hay 3 mails sin enviar", mail.MessageParts[0].BodyData);
				Assert.Contains("hay 1 mails con ERROR", mail.MessageParts[0].BodyData);
			}
			server.ClearReceivedEmail();
			batch.Exec("UPDATE Parametros SET ParametroValor = '3' WHERE ParametroCode = 'MAILS SIN PROCESAR. INFORMA DESDE'");
			// At threshold 3, three unsent mails must not trigger a message.
			Assert.Equal(0, batch.Run());
			Assert.Equal(0, server.ReceivedEmailCount);
			batch.Exec("UPDATE Parametros SET ParametroValor = '2' WHERE ParametroCode = 'MAILS SIN PROCESAR. INFORMA DESDE'");
			server.Stop();
			// With the server stopped, sending fails, yet the run must still return 0.
			Assert.Equal(0, batch.Run());
		}

		/// <summary>
		/// With CANTDIASMAILREPROCESAR 3, only incoming mail 1 (2 days old, with an error) is
		/// expected to be reset. Its SobreEE row for company 1, matching the attachment parts
		/// 'Factura ' and ' xml', must go, while the same name under company 2 stays.
		/// </summary>
		[Fact]
		public void IncomingMailWithErrorIsReprocessed()
		{
			string mail = "INSERT INTO MailMensaje(EmpresaId, MailMensajeId, MailMensajeEntradaSalida, MailMensajeProcesado, MailMensajeErrorBool, MailMensajeFechaHoraEnvio) VALUES";
			using Batch batch = new Batch(Company + "INSERT INTO Parametros VALUES('CANTDIASMAILREPROCESAR', '3');"
				+ mail + "(1, 1, 'E', 1, 1, datetime('now', 'localtime', '-2 days')), (1, 2, 'E', 1, 1, datetime('now', 'localtime', '-5 days')),"
				+ " (1, 3, 'S', 1, 1, datetime('now', 'localtime', '-1 days')), (1, 4, 'E', 1, 0, datetime('now', 'localtime', '-1 days'));"
				+ "INSERT INTO MailMensajeBodyAttachment VALUES(1, 1, 1, 'Factura ', ' xml'), (1, 2, 1, 'otra', 'xml');"
				+ "INSERT INTO SobreEE VALUES(1, 1, 'FACTURA.XML'), (1, 3, 'OTRA.XML'), (2, 1, 'FACTURA.XML')");
			Assert.Equal(0, batch.Run());
			Assert.Equal(new[] { "1|E|0|0", "2|E|1|1", "3|S|1|1", "4|E|1|0" }, batch.Rows("SELECT MailMensajeId, MailMensajeEntradaSalida, MailMensajeProcesado, MailMensajeErrorBool FROM MailMensaje WHERE MailMensajeId < 5 ORDER BY 1"));
			Assert.Equal(new[] { "1|3|OTRA.XML", "2|1|FACTURA.XML" }, batch.Rows("SELECT * FROM SobreEE ORDER BY 1, 2"));
			using Batch today = new Batch(Company + mail + "(1, 1, 'E', 1, 1, datetime('now', 'localtime', 'start of day')), (1, 2, 'E', 1, 1, datetime('now', 'localtime', 'start of day', '-1 seconds'))");
			Assert.Equal(0, today.Run());
			Assert.Equal(new[] { "1|0", "2|1" }, today.Rows("SELECT MailMensajeId, MailMensajeProcesado FROM MailMensaje WHERE MailMensajeId < 3 ORDER BY 1"));
		}

		[Fact]
		public void BackgroundStartSeedsTheCompanyBesideTheCallersContext()
		{
			using Batch batch = new Batch(Company + "INSERT INTO Empresa(EmpresaId) VALUES(2)");
			// Config is static and is normally set from \config: in Main. This test calls a
			// procedure directly, so it sets the file itself.
			Config.ConfigFileName = Path.Combine(batch.Dir, "test.config");
			long empresaId = 2;
			new crea_todos_parametros().executeSubmit(ref empresaId);
			string count = "SELECT COUNT(*) FROM EmpresaParametros WHERE EmpresaId = 2";
			// executeSubmit runs in the background, so the test polls every 100 ms for up to 300
			// tries (30 s) until company 2 has its 30 rows.
			for (int tries = 0; tries < 300 && batch.Value(count) != "30"; tries++)
				Thread.Sleep(100);
			Assert.Equal("30", batch.Value(count));
			// Company 1 must still have only its one stored row, so just the given company is
			// seeded.
			Assert.Equal("1", batch.Value("SELECT COUNT(*) FROM EmpresaParametros WHERE EmpresaId = 1"));
		}
	}
}
