/*
 * Serves the default page by rendering the Index view.
 */
using System.Web.Mvc;

namespace MyJQuery.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
