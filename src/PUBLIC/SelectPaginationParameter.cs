/*
 * Holds the inputs of a paged query as public fields with defaults: source table, target DataSet
 * table, select list, filter, sort field and direction, page number and size, a no-paging switch
 * and a Hashtable for extra values.
 */
using System.Collections;

namespace Services.PUBLIC
{
    /// <summary>
    /// 分页查询参数
    /// </summary>
    public class SelectPaginationParameter
    {
        public string StrSqlSelectCondition = "";
        public string StrTableName = "";
        public string StrDsTablename = "";
        public string StrSelectField = "*";
        public string StrOrderField = "";
        /// <summary>
        /// 排序方式：1 降序，其它升序
        /// </summary>
        public int IntOrderType = 0;
        /// <summary>
        /// 页号，从1开始
        /// </summary>
        public int IntPageIndex = 1;
        public int IntPageSize = 20;
        /// <summary>
        /// 是否不分页
        /// </summary>
        public bool IsNotPagination = false;
        public Hashtable ExtendedProperties = new Hashtable();

        /// <summary>
        /// Every default is kept here: paging is on, page 1, 20 rows, selecting *.
        /// </summary>
        public SelectPaginationParameter()
        {
        }

        /// <summary>
        /// 不分页的查询参数
        /// </summary>
        public SelectPaginationParameter(bool isNotPagination)
        {
            // Only the switch is set; every other field keeps its default.
            IsNotPagination = isNotPagination;
        }
    }
}
