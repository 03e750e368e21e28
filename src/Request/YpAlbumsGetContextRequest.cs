namespace Open.Yp.Request
{
    /// <summary>
    ///     获得相册上下文请求类，参数同上一张
    /// </summary>
    public class YpAlbumsGetContextRequest : YpAlbumsGetContextPrevRequest
    {
    }

    /// <summary>
    ///     获得相册上下文下一张请求类，参数同上一张
    /// </summary>
    public class YpAlbumsGetContextNextRequest : YpAlbumsGetContextPrevRequest
    {
    }
}
