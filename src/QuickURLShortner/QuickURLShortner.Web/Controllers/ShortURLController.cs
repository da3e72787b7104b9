/*
 * Serves a separate shortening page. Index shows the form, and UrlShortner stores the submitted
 * address unchanged under a new key. It then renders Index2 with the public short form split into
 * two parts.
 */
using System;
using System.Web.Mvc;
using QuickURLShortner.Common.Models;
using QuickURLShortner.Common.Utils;

namespace QuickURLShortner.Controllers
{
    public class ShortURLController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult UrlShortner(UrlModel model)
        {
            try
            {
                var container = new Container();
                container.RealUrl = model.OrignalUrl;
                container.ShortenedUrl = Utils.UniqueShortUrl();
                container.CreateDate = DateTime.Now;
                container.CreatedBy = "webuser";

                // Unlike HomeController, there is no duplicate check and no scheme stripping, so
                // each submission adds a new row.
                Utils.AddUrlToDatabase(container);
                container.ShortenedUrlCombo = Utils.PublicShortUrl(container.ShortenedUrl);
                ViewData["UrlPart1"] = container.ShortenedUrlCombo.FirstPart;
                ViewData["UrlPart2"] = container.ShortenedUrlCombo.SecondPart;
                return View("Index2");
            }
            catch (Exception)
            {
                // On failure Index2 renders without the two URL parts.
                return View("Index2");
            }
        }
    }
}
