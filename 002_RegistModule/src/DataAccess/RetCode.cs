namespace RegistModule.DataAccess
{
    /// <summary>
    /// Error codes the device layer reports (the errCode of BeldeRex's calls).
    /// </summary>
    public enum RetCode
    {
        ERR_NOPARENT = 4097,
        ERR_SEARCH = 4099,
        ERR_COMPORT = 4100,
        ERR_REMOTE_REGIST = 4101,
        RET_REMOTE_COM_ERR = 57354,
        RET_SAME_ERROR = 57355,
        ERR_FAILURE = 65535,
    }
}
