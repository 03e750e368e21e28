/*
 * Wraps the photo methods of the service's API. Each method pairs a request class with its
 * response class and a "yupoo.photos.*" method name. Every method passes the request, the URL that
 * the inherited GetUrl builds from that name, and the caller's token to the inherited client's
 * Execute, which returns the typed response. The class keeps no state of its own, so the calls are
 * independent and can be made in any order.
 */
using Open.Yp.Response;
using Open.Yp.Request;

namespace Open.Yp.Business
{
    /// <summary>
    /// Every method here uses the Execute overload that takes a token, never the one without a
    /// token, so each call needs a YpToken.
    /// </summary>
    public class YpPhoto : YpBusiness
    {
        /// <summary>
        /// 删除照片方法
        /// </summary>
        /// <remarks>删除请求只能删除本用户的照片</remarks>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosDeleteResponse YpPhotosDelete(YpPhotosDeleteRequest request, YpToken token)
        {
            // The response type comes first in Execute's type arguments. Swapping the two types
            // would break the T : YpResponse and R : YpRequest constraints and would not compile.
            return client.Execute<YpPhotosDeleteResponse, YpPhotosDeleteRequest>(request, GetUrl("yupoo.photos.delete"), token);
        }

        /// <summary>
        /// 获得图片下一张的方法
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosGetContextNextResponse YpPhotosGetContextNext(YpPhotosGetContextNextRequest request, YpToken token)
        {
            // The request carries only photo_id, and that value is added even when it is null.
            return client.Execute<YpPhotosGetContextNextResponse, YpPhotosGetContextNextRequest>(request, GetUrl("yupoo.photos.getContextNext"), token);
        }
        
        /// <summary>
        /// 获得上下文上一张图片的方法
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosGetContextPrevResponse YpPhotosGetContextPrev(YpPhotosGetContextPrevRequest request, YpToken token)
        {
            return client.Execute<YpPhotosGetContextPrevResponse, YpPhotosGetContextPrevRequest>(request, GetUrl("yupoo.photos.getContextPrev"), token);
        }

        /// <summary>
        /// 获得图片的上下文方法
        /// </summary>
        /// <remarks>相册上下文 或图片上下文默认顺序为倒序
        ///          即上一张图片 为拍摄时间更近的一张图片
        ///          </remarks>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosGetContextResponse YpPhotosGetContext(YpPhotosGetContextRequest request, YpToken token)
        {
            // A reply to this call is read into the context-aware response class, and per the
            // remark "previous" means the more recent photo.
            return client.Execute<YpPhotosGetContextResponse, YpPhotosGetContextRequest>(request, GetUrl("yupoo.photos.getContext"), token);
        }

        /// <summary>
        /// 获得图片详细信息的方法
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosGetInfoResponse YpPhotosGetInfo(YpPhotosGetInfoRequest request, YpToken token)
        {
            return client.Execute<YpPhotosGetInfoResponse, YpPhotosGetInfoRequest>(request, GetUrl("yupoo.photos.getInfo"), token);
        }

        /// <summary>
        /// 获得用户没有放在相册的照片方法
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosGetNotInAlbumResponse YpPhotosGetNotInAlbum(YpPhotosGetNotInAlbumRequest request, YpToken token)
        {
            // The request adds only the filters that are set, so an empty request sends just the
            // base parameters.
            return client.Execute<YpPhotosGetNotInAlbumResponse, YpPhotosGetNotInAlbumRequest>(request, GetUrl("yupoo.photos.getNotInAlbum"), token);
        }

        /// <summary>
        /// 照片获得大小接口方法，用于获得图片附近的原始大小
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosGetSizesResponse YpPhotosGetSizes(YpPhotosGetSizesRequest request, YpToken token)
        {
            // photo_id is sent exactly as given, even when null or empty.
            return client.Execute<YpPhotosGetSizesResponse, YpPhotosGetSizesRequest>(request, GetUrl("yupoo.photos.getSizes"), token);
        }

        /// <summary>
        /// 搜索图片的方法
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosSearchResponse YpPhotosSearch(YpPhotosSearchRequest request, YpToken token)
        {
            // YpPhotosSearchResponse extends YpPage and holds a result element, so the paging
            // fields come along with the results.
            return client.Execute<YpPhotosSearchResponse, YpPhotosSearchRequest>(request, GetUrl("yupoo.photos.search"), token);
        }

        /// <summary>
        /// 修改图片元数据的方法
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public YpPhotosSetMetaResponse YpPhotosSetMeta(YpPhotosSetMetaRequest request, YpToken token)
        {
            // The response type declares no members, so callers can only check the inherited
            // YpResponse fields.
            return client.Execute<YpPhotosSetMetaResponse, YpPhotosSetMetaRequest>(request, GetUrl("yupoo.photos.setMeta"), token);
        }
    }
}
