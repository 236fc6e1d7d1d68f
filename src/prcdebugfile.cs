using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	/// <summary>
	/// Procedure prcDebugFile: when the GENERAR_LOG parameter is 1, appends the time, the program
	/// name and the text as one line to the program's file in the LOGS folder.
	/// </summary>
	public class prcdebugfile : GXProcedure
	{
		public prcdebugfile( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( string aP0_Pgmname ,
		                     string aP1_Texto )
		{
			this.AV8Pgmname = aP0_Pgmname;
			this.AV9Texto = aP1_Texto;
			initialize();
			executePrivate();
		}

		private void executePrivate( )
		{
			new prcgetparm(context ).execute(  "GENERAR_LOG", out  AV10GenerarLog) ;
			if ( NumberUtil.Val( AV10GenerarLog, ".") == Convert.ToDecimal( 1 ) )
			{
				new prcgetparm(context ).execute(  "LOGS", out  AV11Logs) ;
				AV12Archivo = AV11Logs + AV8Pgmname + ".log";
				AV13Linea = context.localUtil.TToC( DateTime.Now, 8, 5, 0, 3, "/", ":", " ") + " " + AV8Pgmname + " " + AV9Texto + StringUtil.NewLine( );
				System.IO.File.AppendAllText(AV12Archivo, AV13Linea);
			}
			cleanup();
		}

		public void cleanup( )
		{
			exitApplication();
		}

		public override void initialize( )
		{
			AV10GenerarLog = "";
			AV11Logs = "";
			AV12Archivo = "";
			AV13Linea = "";
		}

		private string AV8Pgmname ;
		private string AV9Texto ;
		private string AV10GenerarLog ;
		private string AV11Logs ;
		private string AV12Archivo ;
		private string AV13Linea ;
	}

}
