namespace DBUtility
{
    /// <summary>
    /// 命令操作类型：0 Insert，1 Update，2 Delete
    /// </summary>
    public enum SqlCommandOptEnum
    {
        Insert = 0,
        Update = 1,
        Delete = 2
    }
}
