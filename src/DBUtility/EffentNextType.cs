/*
 * Defines five values for how a statement's outcome bears on the statements run after it; the
 * middle three carry no description here.
 */
using System.Data.SqlClient;
using Services.PUBLIC;
using Services.MODEL;
using System.Runtime.Remoting.Messaging;

namespace DBUtility
{
    public enum EffentNextType
    {
        /// <summary>
        /// 对其它语句无任何影响
        /// </summary>
        None,
        WhenHaveContine,
        WhenNoHaveContine,
        ExcuteEffectRows,
        /// <summary>
        /// 引发事件
        /// </summary>
        SolicitationEvent,
    }
}
