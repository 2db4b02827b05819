/*
 * Looks up a brand's products and subcategories by joining DataRepository's product-brand links on
 * ids. Products is requeried on each read; Categories is built once and cached.
 */
using System.Collections.Generic;
using System.Linq;

namespace MyJQuery.Models
{
    public class Brand
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public List<Product> Products 
        { 
            get
            {
                // A product linked to this brand more than once appears once per link.
                return (from pb in DataRepository.productBrands
                        where pb.BrandId == this.Id
                        join p in DataRepository.products on pb.ProductId equals p.Id
                        select p).ToList();
            }

        }

        private List<SubCategory> _Categories = null;
        public List<SubCategory> Categories
        {
            get
            {
                if (_Categories == null)
                {
                    // Distinct drops repeats when several of the brand's products share a
                    // subcategory.
                    _Categories =
                        (from pb in DataRepository.productBrands
                        where pb.BrandId == this.Id
                        join p in DataRepository.products on pb.ProductId equals p.Id
                        join s in DataRepository.subCategories on p.SubCategoryId equals s.Id
                        select s).Distinct().ToList();
                }

                return _Categories;
            }
        }
        public bool ContainsSubCategory(int Id)
        {
            // The first call runs and caches the Categories query.
            return Categories.Select(c => c.Id).Contains(Id);
        }

        public static Brand GetById(int Id)
        {
            // Single throws InvalidOperationException when no brand, or more than one brand, has
            // this id.
            return DataRepository.brands.Single(b => b.Id == Id);
        }
    }
}
