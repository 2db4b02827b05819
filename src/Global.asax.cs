/*
 * At application start, registers the default route and loads the catalogue from a JSON file in
 * App_Data into the static arrays of DataRepository, which the model classes then query.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Script.Serialization;
using MyJQuery.Models;

namespace MyJQuery
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // A path such as /Home/Index names the controller and action; an empty path falls back
            // to Home and Index, and id may be left off.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });

            var serializer = new JavaScriptSerializer();
            // The file is read once at startup; a missing file, bad JSON or a missing top-level
            // key throws here, during startup.
            var data = serializer.Deserialize<Dictionary<string, object>>(
                File.ReadAllText(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "Catalogue.json")));
            // Each top-level key holds an array that is converted into its model type and replaces
            // the previous array.
            DataRepository.brands = serializer.ConvertToType<Brand[]>(data["brands"]);
            DataRepository.categories = serializer.ConvertToType<Category[]>(data["categories"]);
            DataRepository.subCategories = serializer.ConvertToType<SubCategory[]>(data["subCategories"]);
            DataRepository.products = serializer.ConvertToType<Product[]>(data["products"]);
            DataRepository.productBrands = serializer.ConvertToType<ProductBrand[]>(data["productBrands"]);
        }
    }
}
