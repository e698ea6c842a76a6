/*
 * Builds message payloads. BaseMessageData keeps the content and a receiver list that its
 * constructor creates empty. EmailMessageData adds a title and registers its single destination
 * through AddEmailReceiver during construction. ToString renders either object as JSON.
 */
using Newtonsoft.Json;
using System;

namespace Lannedor.UMCLib
{
   [Serializable]
   public class BaseMessageData
   {
      public string Content { get; private set; }
      public MessageReceivers Receivers { get; private set; }

      public BaseMessageData(string content)
      {
         Content = content;
         Receivers = new MessageReceivers();
      }

      /// <summary>
      /// 添加一个email的接收者
      /// </summary>
      public void AddEmailReceiver(string email,string displayName)
      {
         // The email also serves as the actor's SID. The actor is added even when the address
         // fails the email check, because AppendEmail only clears the flag.
         Receivers.Add(MessageActor.CreateActor(email).AppendEmail(email,displayName));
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

   public class EmailMessageData : BaseMessageData
   {
      public string Title { get; private set; }
      public EmailMessageData(string destEmail, string destDisplayName, string title, string content) : base(content)
      {
         Title = title;
         AddEmailReceiver(destEmail, destDisplayName);
      }
   }
}
