/*
 * Models the server-side paging exchange with the DataTables jQuery plugin. DTParameters binds the
 * request's draw counter, column list, ordering, paging window and search box. DTResult<T> carries
 * one page of rows back, with the totals the plugin uses for its pager. SortOrder turns the first
 * ordering entry into a sort expression built from that column's data name.
 */
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// DataTable 插件 返回数据模型
    /// </summary>
    public class DTResult<T>
    {
        /// <summary>
        /// 与发送的Draw相同
        /// </summary>
        public int draw { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int recordsTotal { get; set; }

        /// <summary>
        /// 过滤后总记录数
        /// </summary>
        public int recordsFiltered { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public List<T> data { get; set; }
    }

    /// <summary>
    /// Base for row types whose serialized properties DataTables reads to set a row's id, CSS class
    /// and data attributes. Every member returns null until a subclass overrides it.
    /// </summary>
    public abstract class DTRow
    {
        public virtual string DT_RowId { get { return null; } }
        public virtual string DT_RowClass { get { return null; } }
        public virtual dynamic DT_RowData { get { return null; } }
    }

    /// <summary>
    /// DataTable 插件 请求参数模型
    /// </summary>
    public class DTParameters
    {
        [Required(ErrorMessage ="缺少参数Draw")]
        public int Draw { get; set; }

        public DTColumn[] Columns { get; set; }

        public DTOrder[] Order { get; set; }

        /// <summary>
        /// Start is a zero-based offset and must not be negative. Length must be at least one, so a
        /// request with Length -1 fails validation.
        /// </summary>
        [Required(ErrorMessage ="缺少参数Start")]
        [Range(0, int.MaxValue, ErrorMessage = "起始显示记录数不能小于0")]
        public int Start { get; set; }

        [Required(ErrorMessage = "缺少参数Length")]
        [Range(1, int.MaxValue, ErrorMessage = "每页显示记录数不能小于1")]
        public int Length { get; set; }

        public DTSearch Search { get; set; }

        public string SortOrder
        {
            get
            {
                // Only Order[0] is used: its Column indexes Columns, and " DESC" is appended only
                // for descending order. Example: Columns[2].Data "StartTime" with Order[0] {Column
                // 2, DESC} gives "StartTime DESC", while ascending gives "StartTime". The result
                // is null when Columns or Order is null or Order is empty. A Column index past the
                // end of Columns throws IndexOutOfRangeException.
                return (Columns != null && Order != null && Order.Length > 0)
                    ? (Columns[Order[0].Column].Data
                    + (Order[0].Dir == DTOrderDir.DESC ? " " + Order[0].Dir : string.Empty))
                    : null;
            }
        }
    }

    public class DTColumn
    {
        public string Data { get; set; }
        public string Name { get; set; }

        public bool Searchable { get; set; }
        public bool Orderable { get; set; }

        public DTSearch Search { get; set; }
    }

    public class DTOrder
    {
        public int Column { get; set; }
        public DTOrderDir Dir { get; set; }
    }

    public class DTSearch
    {
        public string Value { get; set; }
        public bool Regex { get; set; }
    }
}
