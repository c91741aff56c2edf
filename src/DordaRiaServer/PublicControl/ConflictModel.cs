namespace DordaRiaServer.PublicControl
{
    /// <summary>
    /// 并发冲突检查方式
    /// </summary>
    public enum ConflictModel
    {
        DontCheckConflict
    }
}
