/*
 * Implements the service contract. CreateUrl stores the submitted address under a freshly
 * generated internal key and returns that key's public form. GetUrl turns a public short form back
 * into the internal key before the database lookup.
 */
using System;
using QuickURLShortner.Common.Models;
using QuickURLShortner.Common.Utils;

namespace EvlaLia.Service
{
    public class QuickURLShortnerAPI : IQuickURLShortnerAPI
    {
        public string CreateUrl(string real_url)
        {
            var container = new Container();
            container.RealUrl = real_url;
            container.ShortenedUrl = Utils.UniqueShortUrl();
            container.CreateDate = DateTime.Now;
            container.CreatedBy = "apiuser";

            Utils.AddUrlToDatabase(container);
            ShortenedUrl shortUrl = Utils.PublicShortUrl(container.ShortenedUrl);
            // The returned public address is the two parts of the public short form joined
            // together.
            return shortUrl.FirstPart + shortUrl.SecondPart;
        }

        public string GetUrl(string short_url)
        {
            short_url = Utils.InternalShortUrl(short_url);
            return Utils.RetrieveUrlFromDatabase(short_url).RealUrl;
        }
    }
}
