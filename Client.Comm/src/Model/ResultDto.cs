/*
 * ResultDto is a paged list reply with start, length, totals, page count and items. Result is a
 * simple success, data and message wrapper. QueryBase carries paging and search input.
 */
using System.Collections.Generic;

namespace Client.Comm.Model
{
    /// <summary>
    /// T is limited to reference types, so data holds objects, not numbers.
    /// </summary>
    public class ResultDto<T> where T: class
    {
        /// <summary>
        /// EnterCode starts as an empty string, not null.
        /// </summary>
        public string EnterCode = "";

        public int start { get; set; }

        public int length { get; set; }

        public long recordsTotal { get; set; }

        /// <summary>
        /// Has no setter and always returns recordsTotal, so both totals match: recordsTotal 120
        /// gives recordsFiltered 120.
        /// </summary>
        public long recordsFiltered
        {
            get { return recordsTotal; }
        }

        public int PageCount { get; set; }

        public List<T> data { get; set; }

        public int page { get; set; }

        public object ExObj { get; set; }

        public int id { get; set; }
        public int edit { get; set; }
    }

    public class Result<T> {
        /// <summary>
        /// A new Result starts as a failure: flag false, msg empty, and data is default(T), which
        /// is null for a class or 0 for an int.
        /// </summary>
        public Result() {
            flag = false;
            data = default(T);
            msg = string.Empty;
        }

        public bool flag { get; set; }

        public T data { get; set; }

        public string msg { get; set; }
    }


    public class QueryBase
    {
        public int Length { get; set; }

        public int Start { get; set; }

        public string SearchKey { get; set; }

        public int EnterId { get; set; }
    }
}
