/*
 * Renders the example's home view and serves the library's script bundle as content from
 * Home/Scripts.
 */
using System.Web.Mvc;
using System.Web.Optimization;
using Rensatix.Framework;

namespace Example.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Devuelve el bundle de scripts de la librería (~/Scripts/Rensatix-Framework).
        /// </summary>
        public ActionResult Scripts()
        {
            // Runs the bundle's transforms over a fresh context and returns their output with its
            // content type.
            BundleResponse response = new ResourceTrasform().GetBundleScriptsResources().GenerateBundleResponse(new BundleContext());
            return Content(response.Content, response.ContentType);
        }
    }
}
