/*
 * Holds a WxToken and a MessageTemplateID, both fixed by the constructor and read-only outside the
 * class.
 */
using System;

namespace Lannedor.UMCLib
{
   [Serializable]
   public class MerchantConfig
   {
      public string MessageTemplateID { get; private set;}
      public string WxToken { get; private set; }

      public MerchantConfig(string wxToken, string messageTemplateID)
      {
         MessageTemplateID = messageTemplateID;
         WxToken = wxToken;
      }

   }
}
