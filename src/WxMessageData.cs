/*
 * Extends AppMessageData with a WxToken and a MessageTemplateID. Its constructor also fills the
 * fields the base constructor leaves unset: Time becomes the current local time, Images an empty
 * array, and ExtData an empty dictionary. As a result, JSON output shows empty collections instead
 * of nulls.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Lannedor.UMCLib
{
   /// <summary>
   /// 微信推送消息数据类
   /// </summary>
   [Serializable]
   public class WxMessageData : AppMessageData
   {
      public string MessageTemplateID { get; private set; }
      public string WxToken { get; private set; }

      public WxMessageData(string title, string content, string wxToken, string messageTemplateID, string messageType, MessageActor sender)
         : base(title, content, messageType, sender)
      {
         Title = title;
         Time = DateTime.Now;
         Images = new string[] { };
         ExtData = new Dictionary<string, string>();
         WxToken = wxToken;
         MessageTemplateID = messageTemplateID;
      }

      /// <summary>
      /// 返回json序列化后的字符串
      /// </summary>
      /// <returns>返回当前对象json序列化之后的字符串</returns>
      public override string ToString()
      {
         return JsonConvert.SerializeObject(this);
      }
   }
}
