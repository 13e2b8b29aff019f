/*
 * Finds the rows of a DataView by the values of its sort columns. When every key has non-empty
 * text, DataView.FindRows does the search. When any key's text is empty, SortColumn turns the sort
 * string into column names and each row is compared by string value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace EdgeApp.Cause
{
    public static class RowExtention
    {
        public static List<DataRow> FindRowCollection(this DataView dv, string sort, params object[] key)
        {

            // FindRows searches on the sort columns, so the sort is set before either path.
            dv.Sort = sort;
            var blankFlag = false;
            for (int i = 0; i < key.Length; i++)
            {
                // DBNull and empty strings both have empty text, so either key sends the lookup to
                // the string comparison.
                if (string.IsNullOrEmpty(key[i].ToString()))
                {
                    blankFlag = true;
                    break;
                }
            }
            if (blankFlag)
            {
                var sortArray = sort.Split(',').Select(SortColumn).ToList();
                // A key count that differs from the number of sort columns gives an empty list.
                if (sortArray.Count != key.Count())
                {
                    return new List<DataRow>();
                }
                else
                {
                    var rows = dv.Count;
                    var rtn = new List<DataRow>();
                    // ToTable copies the view into a new table, so rows from this path belong to
                    // that copy, not to the view's table.
                    foreach (DataRow dr in dv.ToTable().Rows)
                    {
                        // A row is added once, only when every column matches its key.
                        var match = true;
                        for (int i = 0; i < sortArray.Count; i++)
                        {
                            if (dr[sortArray[i]].ToString() != key[i].ToString())
                            {
                                match = false;
                                break;
                            }
                        }
                        if (match)
                        {
                            rtn.Add(dr);
                        }
                    }
                    return rtn;
                }
            }
            return dv.FindRows(key).Select(x => x.Row).ToList();
        }

        private static string SortColumn(string part)
        {
            var name = part.Trim();
            var upper = name.ToUpperInvariant();
            // The suffix with its space is cut off: "Name DESC" gives "Name", "Date asc" gives
            // "Date".
            if (upper.EndsWith(" DESC"))
            {
                name = name.Substring(0, name.Length - 5).TrimEnd();
            }
            else if (upper.EndsWith(" ASC"))
            {
                name = name.Substring(0, name.Length - 4).TrimEnd();
            }
            return name;
        }
    }


}
