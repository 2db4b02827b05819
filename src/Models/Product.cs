/*
 * Filters the catalogue against the rows chosen in the search box; each row is tested, according
 * to its category, against brand, subcategory, id or name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyJQuery.SearchModels;

namespace MyJQuery.Models
{
    public class Product
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int SubCategoryId { get; set; }

        /// <summary>
        /// Rows of one category widen the list; rows of different categories narrow it.
        /// </summary>
        public static List<Product> GetProducts(List<AutocompleteRow> autocompleteRows)
        {
            var groups = autocompleteRows.GroupBy(r => r.category).ToList();
            // Example: rows Brands 3, Brands 5 and Categories 2 form two groups, so a product
            // passes if it has brand 3 or 5 and is in subcategory 2. No rows gives no groups, so
            // every product passes.
            return DataRepository.products.Where(p => groups.All(g => g.Any(r => p.Matches(r)))).ToList();
        }

        private bool Matches(AutocompleteRow row)
        {
            switch (row.category)
            {
                case "Brands": return Brand.GetById(Int32.Parse(row.value)).Products.Contains(this);
                // Categories rows hold a subcategory id, compared as text.
                case "Categories": return SubCategoryId.ToString() == row.value;
                case "Products": return Id.ToString() == row.value;
                // Any other category, such as Text, is a case-insensitive substring match on the
                // name.
                default: return Name.ToLower().Contains(row.label.ToLower());
            }
        }
    }
}
