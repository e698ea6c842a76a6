using System;

namespace Lannedor.UMCLib
{
   /// <summary>
   /// Contract for sending messages through the hub. SubmitMessage, Set57Config and PushWxMessage
   /// are obsolete in favour of SendWxMsg, SendEmail and SendSms57. For SendWxMsg, wxConfig is
   /// either a bare token or a JSON object with a fixed wxtoken key plus one key per template
   /// field. For SendEmail and SendSms57, a null config means the default settings are used.
   /// </summary>
   public interface IMessageCenter
   {
      /// <summary>
      /// 提交一个消息服务，执行完成后可以进行清理操作，真实的发送消息过程可能会延时异步执行
      /// </summary>
      [Obsolete("推荐使用SendWxMsg,SendEmail,SendSms57")]
      void SubmitMessage(BaseMessageData data);

      /// <summary>
      /// 设置57短信的配置
      /// </summary>
      [Obsolete("推荐使用SendWxMsg,SendEmail,SendSms57")]
      void Set57Config(string config);

      /// <summary>
      /// 推送一条微信公众平台的推送消息，消息通过微信公众平台以组图文的形式推送到用户的微信界面
      /// </summary>
      [Obsolete("推荐使用SendWxMsg,SendEmail,SendSms57")]
      string PushWxMessage(WxPushMessageData data);


      /// <summary>
      /// 发送微信消息
      /// 如果需要使用定制消息模板，那么wxConfig要求使用json结构，其中固定属性为wxtoken,通过差异的key每个的值都是消息模板上面的定制字段
      /// 此方法可以直接用于定制模板，轻应用，普通模板，发送消息方式相同
      ///   定制消息使用方法一般为
      ///  {wxtoken:"xxx",name:"",text:""}
      /// </summary>
      /// <param name="wxConfig">单一消息需要wxToken，定制消息需要一个有固定属性wxtoken的json</param>
      /// <param name="openID">微信用户的openID</param>
      /// <param name="templateData">模板消息的数据</param>
      /// <param name="url">微信推送消息点击后的行为</param>
      void SendWxMsg(string wxConfig, string openID, object templateData, string url);


      /// <summary>
      /// 发送一条email
      /// smtpConfig的格式由一个From,User,Pass字段组成json对象构成，如果此处为null，则 会使用默认的配置进行发送
      /// </summary>
      /// <param name="smtpConfig">smtp的相关下配置参数</param>
      /// <param name="email">email</param>
      /// <param name="displayName">默认displayName</param>
      /// <param name="title">标题</param>
      /// <param name="content">内容</param>
      void SendEmail(string smtpConfig, string email, string displayName, string title, string content);


      /// <summary>
      /// 发送一条短信
      /// </summary>
      /// <param name="sms57Profile">57短信专用通道连接字符串，如果此处为null，则 会使用默认的配置进行发送</param>
      /// <param name="mobile">目标手机号</param>
      /// <param name="content">消息内容</param>
      void SendSms57(string sms57Profile, string mobile, string content);
   }
}
