/*
 * Runs the web front end. Index redirects a given short key to its stored address. UrlShortner
 * saves a submitted address, or reuses an existing record, and shows the public short form in the
 * Index view. Both actions catch every exception and fall back to a view rather than failing the
 * request.
 */
using System;
using System.Web.Mvc;
using QuickURLShortner.Common.Models;
using QuickURLShortner.Common.Utils;

namespace QuickURLShortner.Controllers
{
    [HandleError()]
    public class HomeController : Controller
    {
        public ActionResult Index(string query)
        {
            if (string.IsNullOrEmpty(query))
            {
                return View();
            }
            Container result = null;
            try
            {
                // The query is used directly as the database key, with no InternalShortUrl
                // conversion as in the service's GetUrl.
                result = Utils.RetrieveUrlFromDatabase(query);
                if (!result.RealUrl.Contains("http://") && !result.RealUrl.Contains("https://"))
                {
                    result.RealUrl = "http://" + result.RealUrl;
                }
                return Redirect(result.RealUrl);
            }
            catch (Exception)
            {
                return View("Error");
            }
        }

        public ActionResult UrlShortner(UrlModel model)
        {
            try
            {
                model.OrignalUrl = model.OrignalUrl.Replace("http://", "");
                var container = new Container();
                container.RealUrl = model.OrignalUrl;
                container.ShortenedUrl = Utils.UniqueShortUrl();
                container.CreateDate = DateTime.Now;
                container.CreatedBy = "webuser";
                // If the address is already stored, its existing key replaces the freshly
                // generated one and no new row is added.
                string shortId = Utils.IsURLExists(container.RealUrl);
                if (String.IsNullOrEmpty(shortId))
                    Utils.AddUrlToDatabase(container);
                else
                    container.ShortenedUrl = shortId.Trim();
                container.ShortenedUrlCombo = Utils.PublicShortUrl(container.ShortenedUrl);
                ViewData["UrlPart1"] = container.ShortenedUrlCombo.FirstPart;
                ViewData["UrlPart2"] = container.ShortenedUrlCombo.SecondPart;
                return View("Index");
            }
            catch (Exception)
            {
                // On failure Index renders without UrlPart1/UrlPart2, so no short address is
                // shown.
                return View("Index");
            }
        }
    }
}
