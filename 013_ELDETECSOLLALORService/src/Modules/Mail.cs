/*
 * Sends a plain-text mail to one recipient, reading the SMTP host, port and sender address from
 * application configuration on every call.
 */
using System.Net.Mail;
using ELDETEC.SOLLALOR.Utils.Configuration;

namespace ELDETEC.SOLLALOR.Service.Modules
{
  public static class Mail
  {
      public static void SendMail(string to, string title, string body)
      {
        string host = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.REPORTER_MAIL_HOST_KEY);
        string address = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.REPORTER_MAIL_ADDRESS_KEY);
        string port = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.REPORTER_MAIL_PORT_KEY);

        MailMessage mail = new MailMessage(address, to);
        mail.Subject = title;
        mail.Body = body;

        SmtpClient sc = new SmtpClient();
        sc.Host = host;
        // The configured port must be an integer string, or int.Parse throws before anything is
        // sent.
        sc.Port = int.Parse(port);
        sc.DeliveryMethod = SmtpDeliveryMethod.Network;
        sc.Send(mail);
      }
  }
}
