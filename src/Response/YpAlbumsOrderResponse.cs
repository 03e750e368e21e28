namespace Open.Yp.Response
{
    /// <summary>
    /// 相册排序
    /// </summary>
    public class YpAlbumsOrderResponse : YpResponse
    {
    }
}
