/*
 * Pairs a product id with a brand id and a price for that pairing.
 */
namespace MyJQuery.Models
{
    public class ProductBrand
    {
        public int ProductId { get; set; }
        public int BrandId { get; set; }
        public decimal Price { get; set; }
    }
}
