/*
 * Subcategory from the static catalogue; its brands are derived by joining its products to brands
 * through the product-brand links.
 */
using System.Collections.Generic;
using System.Linq;

namespace MyJQuery.Models
{
    public class SubCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int CategoryId { get; set; }

        public List<Brand> Brands
        {
            get
            {
                // A brand linked to several products here comes out once per product; Distinct
                // collapses the repeats.
                return (from p in DataRepository.products
                        where p.SubCategoryId == this.Id
                        join pb in DataRepository.productBrands on p.Id equals pb.ProductId
                        join b in DataRepository.brands on pb.BrandId equals b.Id
                        select b).Distinct().ToList();
            }
        }

        public static SubCategory GetById(int Id)
        {
            // Single throws when no subcategory, or more than one, has this id.
            return DataRepository.subCategories.Single(s => s.Id == Id);
        }
    }
}
