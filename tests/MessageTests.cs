/*
 * Unit tests for message receivers and message payloads. They check how the MessageActor append
 * calls set each channel's flag, and how the email, app, WeChat and WeChat push message types
 * expose their data. Each message's ToString output is parsed with Json.NET's JObject or JArray,
 * so the tests also fix the JSON property names. Every test builds its own objects, so no state is
 * shared and the tests need no set order.
 */
using Newtonsoft.Json.Linq;
using System;
using Xunit;

namespace Lannedor.UMCLib.Tests
{
   public class MessageTests
   {
      [Fact]
      public void AppendChainMarksEveryChannelOnTheSameActor()
      {
         var actor = MessageActor.CreateActor("u1");
         var chained = actor.AppendCapp("logo.png", "Ann", "client1").AppendWx("openid1")
            .AppendMobile("13812345678").AppendEmail("ann@example.com", "Ann E");

         // Assert.Same shows each append returns the instance it was called on, so the chain
         // changes the actor itself.
         Assert.Same(actor, chained);
         Assert.True(actor.IsCappAvailable && actor.IsWxAvailable && actor.IsMobileAvailable && actor.IsEmailAvailable);
         Assert.Equal("u1", actor.SID);
         Assert.Equal("client1", actor.ClientID);
         Assert.Equal("openid1", actor.OpenID);
         // The chain gives "Ann" to AppendCapp and then "Ann E" to AppendEmail, and "Ann E" is the
         // value expected here.
         Assert.Equal("Ann E", actor.NickName);
      }

      [Fact]
      public void EmptyOpenIDLeavesWxUnavailable()
      {
         var actor = MessageActor.CreateActor("u1").AppendWx("");
         Assert.False(actor.IsWxAvailable);
         // The empty open ID is still stored as given; only the availability flag stays false.
         Assert.Equal("", actor.OpenID);
      }

      /// <summary>
      /// Only an 11-digit number starting with 1 passes. Ten or twelve digits, a leading 2, extra
      /// characters around the number, empty and null all fail.
      /// </summary>
      [Theory]
      [InlineData("13812345678", true)]
      [InlineData("1381234567", false)]
      [InlineData("23812345678", false)]
      [InlineData("138123456789", false)]
      [InlineData("x13812345678x", false)]
      [InlineData("", false)]
      [InlineData(null, false)]
      public void MobileRule(string mobile, bool available)
      {
         var actor = MessageActor.CreateActor("u1").AppendMobile(mobile);
         Assert.Equal(available, actor.IsMobileAvailable);
         // The raw input, even an invalid one or null, is expected back unchanged.
         Assert.Equal(mobile, actor.Mobile);
      }

      /// <summary>
      /// The passing cases have an @ and a dotted domain. A missing @ or a domain with no dot
      /// fails.
      /// </summary>
      [Theory]
      [InlineData("ann.lee@mail.example.com", true)]
      [InlineData("ann+tag@example.cn", true)]
      [InlineData("ann.example.com", false)]
      [InlineData("ann@example", false)]
      [InlineData("", false)]
      [InlineData(null, false)]
      public void EmailRule(string email, bool available)
      {
         var actor = MessageActor.CreateActor("u1").AppendEmail(email, "Ann");
         Assert.Equal(available, actor.IsEmailAvailable);
         Assert.Equal(email, actor.Email);
      }

      [Fact]
      public void EmailMessageHasItsReceiverAndSerializes()
      {
         var message = new EmailMessageData("ann@example.com", "Ann", "Hello", "Body");
         // Assert.Single checks that there is exactly one receiver and returns it. The
         // constructor's address is expected as both SID and Email.
         var receiver = Assert.Single(message.Receivers);
         Assert.Equal("ann@example.com", receiver.SID);
         Assert.Equal("ann@example.com", receiver.Email);
         Assert.Equal("Ann", receiver.NickName);

         message.AddEmailReceiver("bob@example.com", "Bob");
         Assert.Equal(2, message.Receivers.Count);

         var json = JObject.Parse(message.ToString());
         Assert.Equal("Hello", (string)json["Title"]);
         Assert.Equal("Body", (string)json["Content"]);
         // Index 1 holds the receiver added later, so receivers keep the order they were added in.
         Assert.Equal("bob@example.com", (string)json["Receivers"][1]["Email"]);

         // The receiver list's own ToString must also give a JSON array.
         var receivers = JArray.Parse(message.Receivers.ToString());
         Assert.Equal(2, receivers.Count);
         Assert.True((bool)receivers[0]["IsEmailAvailable"]);
      }

      [Fact]
      public void AppMessageSerializesSenderAndAppKey()
      {
         var sender = MessageActor.CreateActor("s1").AppendCapp("logo.png", "Shop", "client1");
         var message = new AppMessageData("Order", "Shipped", "notice", sender) { AppKey = "key1" };

         var json = JObject.Parse(message.ToString());
         Assert.Equal("Order", (string)json["Title"]);
         Assert.Equal("notice", (string)json["MessageType"]);
         Assert.Equal("Shipped", (string)json["Content"]);
         Assert.Equal("s1", (string)json["Sender"]["SID"]);
         Assert.True((bool)json["Sender"]["IsCappAvailable"]);
         // Only AppendCapp was called on the sender, so only its flag is true.
         Assert.False((bool)json["Sender"]["IsWxAvailable"]);
         Assert.Equal("key1", (string)json["AppKey"]);
      }

      [Fact]
      public void WxMessageCarriesMerchantConfig()
      {
         var config = new MerchantConfig("token1", "template1");
         // The time is taken before construction, so Time must fall between construction and the
         // check.
         var before = DateTime.Now;
         var message = new WxMessageData("Order", "Shipped", config.WxToken, config.MessageTemplateID, "notice",
            MessageActor.CreateActor("s1").AppendWx("openid1"));

         Assert.InRange(message.Time, before, DateTime.Now);
         var json = JObject.Parse(message.ToString());
         Assert.Equal("token1", (string)json["WxToken"]);
         Assert.Equal("template1", (string)json["MessageTemplateID"]);
         Assert.Equal(JTokenType.Array, json["Images"].Type);
         // Images and ExtData must be written as an empty array and an empty object, not as null.
         Assert.Empty(json["Images"]);
         Assert.Equal(JTokenType.Object, json["ExtData"].Type);
         Assert.Empty(json["ExtData"]);
      }

      [Fact]
      public void WxPushKeepsOpenIDsInOrder()
      {
         var push = new WxPushMessageData("token1", "Title", "Author", "a.png", new byte[] { 1 }, "Body", "http://localhost/", "o2", "o1", "o2");
         // The trailing open IDs keep their order and duplicates.
         Assert.Equal(new[] { "o2", "o1", "o2" }, push.OpenIDList);

         var none = new WxPushMessageData("token1", "Title", "Author", "a.png", null, "Body", "http://localhost/");
         // With no open IDs the list is expected empty, not null, and null image bytes are
         // accepted.
         Assert.Empty(none.OpenIDList);
      }
   }
}
