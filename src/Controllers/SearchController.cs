/*
 * Serves the autocomplete and result pages of a search box. GetBrandsAndCategories matches a typed
 * term against the sub-categories, brands and products in DataRepository. For the "secondlevel"
 * term it instead lists the brands of a chosen category, or the categories of a chosen brand.
 * ProductList takes the submitted text and the rows picked from those suggestions, splits the text
 * on the separator, hands both to SearchModel.Parse and renders the products for the result. Rows
 * travel between client and server as JSON lists of AutocompleteRow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MyJQuery.Models;
using System.Web.Script.Serialization;
using System.Dynamic;
using System.Text.RegularExpressions;

using MyJQuery.SearchModels;

namespace MyJQuery.Controllers
{
    [HandleError]
    public class SearchController : Controller
    {
        /// <summary>
        /// Returns suggestion rows as JSON. acRows is a JSON array of rows already chosen and is
        /// read only in the "secondlevel" case, where its first row decides which list comes back.
        /// </summary>
        public JsonResult GetBrandsAndCategories(string acRows, string term)
        {
            //Get and Parse the Autocomplete Rows
            List<AutocompleteRow> SelectedAutocompleteRows = new JavaScriptSerializer().Deserialize<List<AutocompleteRow>>(acRows);

            // Each name below is lowercased too, so the Contains matches are case-insensitive; a
            // null term throws here.
            term = term.Trim().ToLower();
            if (term.Trim().ToLower() == "secondlevel")
            {
                //Get SubCategories or Brands for the selected row
                List<AutocompleteRow> list = new List<AutocompleteRow>();
                // Only the first selected row is used; an empty acRows array throws here.
                AutocompleteRow selectedAutocompleteRow = SelectedAutocompleteRows[0];
                if (selectedAutocompleteRow.category == "Brands")
                {
                    // The row value must hold an integer id, or Int32.Parse throws
                    // FormatException.
                    List<SubCategory> deepList = Brand.GetById(Int32.Parse(selectedAutocompleteRow.value)).Categories;
                    list = deepList.Select(c => new AutocompleteRow
                    {
                        category = "Categories",
                        label = c.Name,
                        value = c.Id.ToString()
                    }).ToList();
                }
                else if (selectedAutocompleteRow.category == "Categories")
                {
                    List<Brand> deepList = SubCategory.GetById(Int32.Parse(selectedAutocompleteRow.value)).Brands;
                    list = deepList.Select(c => new AutocompleteRow
                    {
                        category = "Brands",
                        label = c.Name,
                        value = c.Id.ToString()
                    }).ToList();
                }

                // A row whose category is neither "Brands" nor "Categories" leaves list empty, so
                // an empty JSON array is returned.
                AutocompleteRow.SetLabelShortToRows(list);

                return Json(list, JsonRequestBehavior.AllowGet);
            }
            else
            {
                var subCategories = (from c in DataRepository.subCategories
                                     where c.Name.ToLower().Contains(term)
                                     select new AutocompleteRow
                                     {
                                         category = "Categories",
                                         label = c.Name,
                                         value = c.Id.ToString()
                                     }
                            ).ToList();

                var brands = (from b in DataRepository.brands
                              where b.Name.ToLower().Contains(term)
                              select new AutocompleteRow
                              {
                                  category = "Brands",
                                  label = b.Name,
                                  value = b.Id.ToString()
                              }
                              ).ToList();

                // Only products are capped at ten matches; categories and brands return every
                // match.
                var products = (from p in DataRepository.products
                                where p.Name.ToLower().Contains(term)
                                select new AutocompleteRow
                                {
                                    category = "Products",
                                    label = p.Name,
                                    value = p.Id.ToString()
                                }
                              ).Take(10).ToList();

                // Union keeps sub-categories first, then brands, then products.
                var list = (subCategories.Union(brands)).Union(products).ToList();


                AutocompleteRow.SetLabelShortToRows(list);

                return Json(list, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// Handles the posted search form. The separator is trimmed and escaped, and whitespace
        /// after it is consumed, so with separator "|" the text "shoes| red|" splits into "shoes"
        /// and "red", and the trailing empty piece is dropped. Whitespace before a separator stays
        /// in the word. A null search or separator throws.
        /// </summary>
        [HttpPost]
        public ActionResult ProductList(string search, string selectedAutocompleteRows, string separator)
        {
            //Remove the "Search" prefix appended to the search.
            search = Regex.Replace(search, "^Search", "");

            // The model is an ExpandoObject, so the view reads productList as a dynamic member.
            dynamic model = new ExpandoObject();

            //The Search container now contains the text from the searchbox 
            //plus selected autocompleted items html's that we parse.

            //Split the Search into all the words entered ans the search terms
            var searchList = Regex.Split(search, Regex.Escape(separator.Trim()) + @"\s*",
                RegexOptions.IgnorePatternWhitespace)
            .Where(t => t != "").ToList();



            //Parse the Selected Auto Complete Rows
            var autocompleteRows = new JavaScriptSerializer().Deserialize<List<AutocompleteRow>>(selectedAutocompleteRows);




            // Process the SearchList and AutocompleteRows
            // to narrow them down to SearchModel.
            var autocompleteList = SearchModel.Parse(searchList, autocompleteRows);
            
            //Save Autocomplete Rows in the View so that they can be added to the Search Container
            //So that the search is preserved.
            ViewData["autocompleteRows"] = new JavaScriptSerializer().Serialize(autocompleteList);

            //Get Products
            model.productList = Product.GetProducts(autocompleteList);


            return View(model);
        }

    }
}
