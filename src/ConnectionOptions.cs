public sealed class ConnectionOptions
{
    #region 屬性
    private int timeout;
    private bool enabled;
    #endregion

    #region 方法
    /// <summary>
    /// 构造函数
    /// </summary>
    public ConnectionOptions()
    {
        SetTimeout(4000);
        SetEnabled(true);
    }

    public int GetTimeout()
    {
        return timeout;
    }

    public void SetTimeout(int value)
    {
        timeout = value;
    }

    public bool GetEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }
    #endregion
}
