/*
 * Holds a category's id and name; subCategories filters DataRepository.subCategories by CategoryId
 * on every read and returns a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace MyJQuery.Models
{
    public class Category
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public List<SubCategory> subCategories
        {
            get
            {
                return DataRepository.subCategories.Where(sc => sc.CategoryId == Id).ToList();
            }
        }

    }
}
