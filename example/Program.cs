using System;

namespace Lannedor.UMCLib.Example
{
   /// <summary>
   /// Builds a receiver, an email message and a WeChat message, and prints each one's JSON.
   /// </summary>
   public static class Program
   {
      public static void Main()
      {
         var actor = MessageActor.CreateActor("user-1")
            .AppendCapp("logo.png", "Ann", "client-1")
            .AppendWx("openid-1")
            .AppendMobile("13812345678")
            .AppendEmail("ann@example.com", "Ann");
         Console.WriteLine(actor);

         var email = new EmailMessageData("ann@example.com", "Ann", "Welcome", "Hello Ann");
         Console.WriteLine(email);

         var config = new MerchantConfig("wx-token", "template-1");
         var wx = new WxMessageData("Order shipped", "Your order is on its way", config.WxToken, config.MessageTemplateID, "order", actor);
         Console.WriteLine(wx);
      }
   }
}
