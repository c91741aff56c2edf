namespace Entity
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OperationType
    { 
        /// <summary>
        /// 插入新的数据实体
        /// </summary>
        Insert, 
        /// <summary>
        /// 更新现有数据实体
        /// </summary>
        Update,
        /// <summary>
        /// 删除数据实体
        /// </summary>
        Delete,
        /// <summary>
        /// 数据实体查看
        /// </summary>
        View,
        /// <summary>
        /// 审核实体,根据具体业务，设置可激活“行动”的记录状态
        /// </summary>
        Check,
        /// <summary>
        /// 反审核实体,根据具体业务，设置回“初始化”状态
        /// </summary>
        Uncheck,
        /// <summary>
        /// Custom1 to Custom4 have no fixed meaning here. Their values follow declaration order, so
        /// Custom1 is 6 and Custom4 is 9.
        /// </summary>
        Custom1,
        Custom2,
        Custom3,
        Custom4
    };


}
