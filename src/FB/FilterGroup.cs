using System.Collections.Generic;

namespace FB
{
    /// <summary>
    /// Several predefined filters offered as one entry of the dialog.
    /// </summary>
    public class FilterGroup
    {
        private string description;

        private FilterBuilder.Filters[] filters;

        public FilterGroup(string description, params FilterBuilder.Filters[] filters)
        {
            this.description = description;
            this.filters = filters;
        }

        /// <summary>
        /// "Description (*.a;*.b)|*.a;*.b": the patterns of the filters, in the given order, joined
        /// with ";" in both halves.
        /// </summary>
        public string GetFilterString()
        {
            List<string> patterns = new List<string>();
            for (int i = 0; i < this.filters.Length; i++)
            {
                FilterBuilder.Filters filter = this.filters[i];
                patterns.Add(Helpers.ReturnFilterAsString(filter).Split(new char[] { '|' })[1]);
            }
            string ext = string.Join(";", patterns);
            return this.description.Trim() + " (" + ext + ")|" + ext;
        }
    }
}
