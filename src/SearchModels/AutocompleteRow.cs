using System.Collections.Generic;

namespace MyJQuery.SearchModels
{
    /// <summary>
    /// A row of the autocomplete; labelShort is what the search box shows once it is chosen.
    /// </summary>
    public class AutocompleteRow
    {
        public string category { get; set; }
        public string label { get; set; }
        public string value { get; set; }
        public string labelShort { get; set; }

        public static void SetLabelShortToRows(List<AutocompleteRow> rows)
        {
            foreach (AutocompleteRow row in rows)
            {
                row.labelShort = row.label.Length > 20 ? row.label.Substring(0, 17) + "..." : row.label;
            }
        }
    }
}
