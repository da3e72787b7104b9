/*
 * Plain data holders passed to and from the database helpers; Container describes one short-id to
 * full-URL pairing.
 */
using System;

namespace QuickURLShortner.Common.Models
{
    public class Container
    {
        public string RealUrl { get; set; }
        public string ShortenedUrl { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreatedBy { get; set; }
        public ShortenedUrl ShortenedUrlCombo { get; set; }
    }

    public class ShortenedUrl
    {
        /// <summary>
        /// Filled from the DomainName app setting by PublicShortUrl.
        /// </summary>
        public string FirstPart { get; set; }
        /// <summary>
        /// The short id itself.
        /// </summary>
        public string SecondPart { get; set; }
    }

    public class UrlModel
    {
        public string OrignalUrl { get; set; }
    }
}
