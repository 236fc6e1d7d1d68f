// Stands in for the GeneXus runtime's mail classes; sends with System.Net.Mail.SmtpClient, no SSL.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace GeneXus.Mail
{
	public class GXMailRecipient
	{
		public string Name { get; set; } = "";
		public string Address { get; set; } = "";
	}

	public class GXMailRecipientCollection : List<GXMailRecipient>
	{
		public void New(string name, string address)
		{
			Add(new GXMailRecipient { Name = name, Address = address });
		}
	}

	public class GXMailMessage
	{
		public GXMailRecipientCollection To { get; } = new GXMailRecipientCollection();
		public GXMailRecipientCollection CC { get; } = new GXMailRecipientCollection();
		public List<string> Attachments { get; } = new List<string>();
		public string Subject { get; set; } = "";
		public string Text { get; set; } = "";
		public string HTMLText { get; set; } = "";
	}

	public class GXSMTPSession
	{
		public string Host { get; set; } = "";
		public int Port { get; set; } = 25;
		public GXMailRecipient Sender { get; } = new GXMailRecipient();
		public string UserName { get; set; } = "";
		public string Password { get; set; } = "";
		public short ErrCode { get; private set; }
		public string ErrDescription { get; private set; } = "";

		// A failure is reported in ErrCode (1) and ErrDescription; it does not throw.
		public void Send(GXMailMessage msg)
		{
			try
			{
				using MailMessage mail = new MailMessage { From = new MailAddress(Sender.Address, Sender.Name), Subject = msg.Subject };
				foreach (GXMailRecipient r in msg.To)
					mail.To.Add(new MailAddress(r.Address, r.Name));
				foreach (GXMailRecipient r in msg.CC)
					mail.CC.Add(new MailAddress(r.Address, r.Name));
				foreach (string path in msg.Attachments)
					mail.Attachments.Add(new Attachment(path));
				mail.IsBodyHtml = msg.HTMLText != "";
				mail.Body = mail.IsBodyHtml ? msg.HTMLText : msg.Text;
				using SmtpClient client = new SmtpClient(Host, Port);
				if ( UserName.Trim() != "" )
					client.Credentials = new NetworkCredential(UserName, Password);
				client.Send(mail);
				ErrCode = 0;
				ErrDescription = "";
			}
			catch ( Exception e )
			{
				ErrCode = 1;
				ErrDescription = e.Message;
			}
		}
	}
}
