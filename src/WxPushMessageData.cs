/*
 * Carries one push message, with its title, author, content, link, image bytes and image file
 * name. It also holds the WxToken to send it with and the openIDs it targets, all given through
 * the constructor.
 */
using System;
using System.Collections.Generic;

namespace Lannedor.UMCLib
{
   /// <summary>
   /// 微信推送消息数据类
   /// </summary>
   [Serializable]
   public class WxPushMessageData
   {
      public string WxToken { get; private set; }
      public string Title { get; private set; }
      public string Author { get; private set; }
      public byte[] ImageData { get; private set; }
      public string Content { get; private set; }
      public string LinkUrl { get; private set; }
      public List<string> OpenIDList { get; protected set; }
      public string ImageFileName { get; private set; }

      public WxPushMessageData(string wxAccessToken, string title, string author, string imageFileName, byte[] imageData, string content, string linkUrl, params string[] openIDs)
      {
         ImageFileName = imageFileName;
         WxToken = wxAccessToken;
         Author = author;
         Title = title;
         ImageData = imageData;
         Content = content;
         LinkUrl = linkUrl;
         // A fresh list is created here before the openIDs are appended. Calling with no openIDs
         // leaves it empty, and passing null explicitly makes AddRange throw.
         if (OpenIDList == null)
         {
            OpenIDList = new List<string>();
         }
         OpenIDList.AddRange(openIDs);
      }
   }
}
