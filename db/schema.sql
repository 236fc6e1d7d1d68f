-- The tables that the daily-controls batch and the procedures it calls read and write (SQLite).
-- Keys are NOT NULL. Flags are integers 0/1; dates are 'yyyy-MM-dd' text, date-times 'yyyy-MM-dd HH:mm:ss'.
CREATE TABLE Parametros (
  ParametroCode TEXT NOT NULL PRIMARY KEY,
  ParametroValor TEXT
);

CREATE TABLE Empresa (
  EmpresaId INTEGER NOT NULL PRIMARY KEY,
  EmpresaRUC INTEGER,
  EmpresaRazonSocial TEXT,
  EmpresaCorreo TEXT,
  EmpresaSMTPServidor TEXT,
  EmpresaSMTPPuerto INTEGER,
  EmpresaSMTPUsuario TEXT,
  EmpresaSMTPPassword TEXT
);

CREATE TABLE EmpresaParametros (
  EmpresaId INTEGER NOT NULL,
  EmpresaParametroCode TEXT NOT NULL,
  EmpresaParametroValor TEXT,
  PRIMARY KEY (EmpresaId, EmpresaParametroCode)
);

CREATE TABLE CAES (
  EmpresaId INTEGER NOT NULL,
  CAERucE INTEGER NOT NULL,
  CAETCFE INTEGER NOT NULL,
  CAESerie TEXT NOT NULL,
  CAEDNro INTEGER NOT NULL,
  CAEHNro INTEGER,
  CAEUAS INTEGER,
  CAEFVD TEXT,
  CAEEstado TEXT,
  CAEProximoVencimiento INTEGER,
  CAEFinalizandoNumerador INTEGER,
  PRIMARY KEY (EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro)
);

CREATE TABLE Certificado (
  EmpresaId INTEGER NOT NULL,
  CertificadoId INTEGER NOT NULL,
  CertificadoSubject TEXT,
  CertificadoThumbPrint TEXT,
  CertificadoFechaFin TEXT,
  CertificadoActivo INTEGER,
  CertificadoEmpresa INTEGER,
  PRIMARY KEY (EmpresaId, CertificadoId)
);

CREATE TABLE FEFactura (
  EmpresaId INTEGER NOT NULL,
  FEFechaAlta TEXT NOT NULL,
  FECabId INTEGER NOT NULL,
  FECabTmstFirma TEXT,
  FEFacturaEsExterna INTEGER,
  FEFacturaSincronizada INTEGER,
  FECabEstadoFactura TEXT,
  FECabEstadoDGI TEXT,
  FEFinInterfase TEXT,
  PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId)
);

CREATE TABLE ReporteDiario (
  EmpresaId INTEGER NOT NULL,
  ReporteDiarioFecha TEXT NOT NULL,
  ReporteDiarioEstado TEXT,
  PRIMARY KEY (EmpresaId, ReporteDiarioFecha)
);

CREATE TABLE MailMensaje (
  EmpresaId INTEGER NOT NULL,
  MailMensajeId INTEGER NOT NULL,
  MailMensajeFrom TEXT,
  MailMensajeTo TEXT,
  MailMensajeSubject TEXT,
  MailMensajeBodyHtml TEXT,
  MailMensajeFechaHoraEnvio TEXT,
  MailMensajeFechaHoraRecepcion TEXT,
  MailMensajeEntradaSalida TEXT,
  MailMensajeProcesado INTEGER,
  MailMensajeUniqueId TEXT,
  MailMensajeError TEXT,
  MailMensajeErrorBool INTEGER,
  PRIMARY KEY (EmpresaId, MailMensajeId)
);

CREATE TABLE MailMensajeBodyAttachment (
  EmpresaId INTEGER NOT NULL,
  MailMensajeId INTEGER NOT NULL,
  MailMensajeBodyAttachmentId INTEGER NOT NULL,
  MailMensajeBodyAttachmentFileN TEXT,
  MailMensajeBodyAttachmentFileT TEXT,
  PRIMARY KEY (EmpresaId, MailMensajeId, MailMensajeBodyAttachmentId)
);

CREATE TABLE SobreEE (
  EmpresaId INTEGER NOT NULL,
  SobreEEId INTEGER NOT NULL,
  SobreEEArchivo TEXT,
  PRIMARY KEY (EmpresaId, SobreEEId)
);
