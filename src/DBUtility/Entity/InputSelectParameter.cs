/*
 * Both fields start empty rather than null, so callers can append or add without checking.
 */
using System.Collections;

namespace DBUtility.Entity
{
    /// <summary>
    /// 查询参数：条件字符串和按位置取值的条件列表
    /// </summary>
    public class InputSelectParameter
    {
        public string StrSqlSelectCondition = "";
        public ArrayList ListSqlSelectCondition = new ArrayList();
    }
}
