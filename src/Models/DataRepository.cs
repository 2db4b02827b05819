/*
 * Holds brands, categories, subcategories, products and product-brand links as static arrays
 * shared process-wide.
 */
using System.Web;

namespace MyJQuery.Models
{
    public partial class DataRepository
    {
        /// <summary>
        /// Each field is null until assigned, so readers must check before use.
        /// </summary>
        public static Brand[] brands;
        public static Category[] categories;
        public static SubCategory[] subCategories;
        public static Product[] products;
        public static ProductBrand[] productBrands;
    }
}
