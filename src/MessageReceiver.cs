/*
 * Describes who takes part in a message, and the list of receivers. An actor is created by
 * CreateActor with only an SID. Each Append method then fills in one channel, sets the matching
 * availability flag, and returns the same instance so calls can be chained. MessageReceivers is a
 * list of actors, and its ToString yields JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Lannedor.UMCLib
{
   /// <summary>
   ///	消息角色
   /// </summary>
   [Serializable]
   public class MessageActor
   {
      /// <summary>
      /// 用户标识
      /// </summary>
      public string SID { get;  private set; }

      /// <summary>
      /// 用户图标
      /// </summary>
      public string Logo { get;  private set; }

      /// <summary>
      /// 用户昵称
      /// </summary>
      public string NickName { get;  private set; }

      /// <summary>
      /// 用户AppID-->ClappID
      /// </summary>
      public string ClientID { get;  private set; }

      /// <summary>
      /// 用户OpenID
      /// </summary>
      public string OpenID { get;  private set; }

      /// <summary>
      /// 用户手机号
      /// </summary>
      public string Mobile { get;  private set; }

      /// <summary>
      /// 用户邮箱
      /// </summary>
      public string Email { get;  private set; }

      /// <summary>
      /// 用户邮箱是否可用
      /// </summary>
      public bool IsEmailAvailable { get;  private set; }

      /// <summary>
      /// 用户的Capp是否可用
      /// </summary>
      public bool IsCappAvailable { get;  private set; }

      /// <summary>
      /// 用户的微信openID是否可用
      /// </summary>
      public bool IsWxAvailable { get;  private set; }

      /// <summary>
      /// 用户的手机号是否可用
      /// </summary>
      public bool IsMobileAvailable { get;  private set; }

      /// <summary>
      /// The constructor is private, so actors come only from CreateActor, with every flag false
      /// until an Append method sets it.
      /// </summary>
      private MessageActor()
      {
         IsEmailAvailable = false;
         IsCappAvailable = false;
         IsWxAvailable = false;
         IsMobileAvailable = false;
      }

      public static MessageActor CreateActor(string sid)
      {
         return new MessageActor()
         {
            SID = sid,
         };
      }

      /// <summary>
      /// 为Actor增加一个可用的capp
      /// </summary>
      public MessageActor AppendCapp(string logo, string nickname, string clientID)
      {
         ClientID = clientID;
         Logo = logo;
         NickName = nickname;
         // Unlike the other Append methods, this sets the flag to true without checking any
         // argument.
         IsCappAvailable = true;
         return this;
      }

      /// <summary>
      ///为Actor增加一个可用的微信openid
      /// </summary>
      public MessageActor AppendWx(string openID)
      {
         OpenID = openID;
         // A null or empty openID leaves the flag false but still overwrites OpenID.
         IsWxAvailable = !String.IsNullOrEmpty(openID);
         return this;
      }

      /// <summary>
      /// 为Actor增加一个可用的手机号
      /// </summary>
      public MessageActor AppendMobile(string mobile)
      {
         Mobile = mobile;
         // Only 11 digits starting with 1 pass: 13800000000 passes, while 1380000000 (10 digits)
         // fails. The number is stored either way.
         IsMobileAvailable = !String.IsNullOrEmpty(mobile) && Regex.IsMatch(mobile, @"^1\d{10}$");
         return this;
      }

      /// <summary>
      /// 为Actor增加一个可用的email
      /// </summary>
      public MessageActor AppendEmail(string email,string displayName)
      {
         Email = email;
         // This overwrites any NickName set by AppendCapp, so call order decides which name
         // remains.
         NickName = displayName;
         IsEmailAvailable = !String.IsNullOrEmpty(email) && Regex.IsMatch(email, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
         return this;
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
   /// <summary>
   /// 消息接受者
   /// </summary>
   [Serializable]
   public class MessageReceivers : List<MessageActor>
   {
      public override string ToString()
      {
         return JsonConvert.SerializeObject(this);
      }
   }
}
