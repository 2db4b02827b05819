using System.Collections.Generic;
using System.Linq;

namespace MyJQuery.SearchModels
{
    public class SearchModel
    {
        /// <summary>
        /// Each term becomes the chosen row it names, or else a "Text" row. Chosen rows whose term
        /// is gone from the search are left out.
        /// </summary>
        public static List<AutocompleteRow> Parse(List<string> searchList, List<AutocompleteRow> autocompleteRows)
        {
            return searchList.Select(term => autocompleteRows.FirstOrDefault(r => r.labelShort == term)
                ?? new AutocompleteRow { category = "Text", label = term, labelShort = term, value = term }).ToList();
        }
    }
}
