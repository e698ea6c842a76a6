using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Lannedor.UMCLib
{
   /// <summary>
   /// 消息数据类
   /// </summary>
   [Serializable]
   public class AppMessageData : BaseMessageData
   {
      /// <summary>
      /// 消息标题
      /// </summary>
      public string Title { get; set; }

      /// <summary>
      /// 消息类型
      /// </summary>
      public string MessageType { get; private set; }

      /// <summary>
      /// 消息时间
      /// </summary>
      public DateTime Time { get; set; }

      /// <summary>
      /// 消息图片
      /// </summary>
      public string[] Images { get; set; }

      /// <summary>
      /// 消息超链接
      /// </summary>
      public string Link { get; set; }


      /// <summary>
      /// 扩展属性段，所有接收到消息的客户端都可以读取到此处的数据
      /// </summary>
      public Dictionary<string, string> ExtData { get; set; }


      /// <summary>
      /// The actor shown as the origin of the message. It is set by the constructor and can be
      /// replaced later through the public setter.
      /// </summary>
      public MessageActor Sender { get; set; }

      /// <summary>
      /// 发送消息的AppKey
      /// </summary>
      public string AppKey { get; set; }

      /// <summary>
      /// 发送消息的应用的AppSecret
      /// </summary>
      public string AppSecret { get; set; }


      /// <summary>
      /// Time, Images, Link and ExtData are left at their defaults here: DateTime.MinValue, and
      /// null for the rest. Unless a caller or subclass sets them, they serialize that way.
      /// </summary>
      public AppMessageData(string title, string content, string messageType, MessageActor sender) : base(content)
      {
         MessageType = messageType;
         Title = title;
         Sender = sender;
      }

      /// <summary>
      /// 返回json序列化后的字符串
      /// </summary>
      /// <returns>返回当前对象json序列化之后的字符串</returns>
      public override string ToString()
      {
         // Serializes every public property of this instance, including AppKey, AppSecret and the
         // inherited receiver list.
         return JsonConvert.SerializeObject(this);
      }
   }
}
