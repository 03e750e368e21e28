/*
 * Album calls, one method per remote method. Each passes the caller's request and token to the
 * shared client's generic Execute, along with the address GetUrl resolves for a name such as
 * "yupoo.albums.addPhoto", and returns the typed response. The request's GetParameters decides
 * which fields are sent. These methods add, check and catch nothing themselves, so null arguments
 * and any exceptions pass through to Execute and the caller unchanged.
 */
using Open.Yp.Request;
using Open.Yp.Response;

namespace Open.Yp.Business
{
    /// <summary>
    /// 相册 API
    /// </summary>
    public class YpAlbums : YpBusiness
    {
        /// <summary>
        /// The first type argument is the response type Execute returns and the second is the
        /// request type; every method here keeps that order.
        /// </summary>
        public YpAlbumsAddPhotoResponse YpAlbumsAddPhoto(YpAlbumsAddPhotoRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsAddPhotoResponse, YpAlbumsAddPhotoRequest>(request, GetUrl("yupoo.albums.addPhoto"), token);
        }

        /// <summary>
        /// Each call looks up its address again through GetUrl, which subclasses may override
        /// because it is virtual.
        /// </summary>
        public YpAlbumsCreateResponse YpAlbumsCreate(YpAlbumsCreateRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsCreateResponse, YpAlbumsCreateRequest>(request, GetUrl("yupoo.albums.create"), token);
        }

        public YpAlbumsDeleteResponse YpAlbumsDelete(YpAlbumsDeleteRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsDeleteResponse, YpAlbumsDeleteRequest>(request, GetUrl("yupoo.albums.delete"), token);
        }

        /// <summary>
        /// YpAlbumsEditMetaRequest always sends title and album_id, and sends description only when
        /// it is non-empty.
        /// </summary>
        public YpAlbumsEditMetaResponse YpAlbumsEditMeta(YpAlbumsEditMetaRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsEditMetaResponse, YpAlbumsEditMetaRequest>(request, GetUrl("yupoo.albums.editMeta"), token);
        }

        public YpAlbumsEditPhotosResponse YpAlbumsEditPhotos(YpAlbumsEditPhotosRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsEditPhotosResponse, YpAlbumsEditPhotosRequest>(request, GetUrl("yupoo.albums.editPhotos"), token);
        }

        /// <summary>
        /// The three context calls differ only in their method name and types: getContextNext,
        /// getContextPrev and getContext.
        /// </summary>
        public YpAlbumsGetContextNextResponse YpAlbumsGetContextNext(YpAlbumsGetContextNextRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsGetContextNextResponse, YpAlbumsGetContextNextRequest>(request, GetUrl("yupoo.albums.getContextNext"), token);
        }

        public YpAlbumsGetContextPrevResponse YpAlbumsGetContextPrev(YpAlbumsGetContextPrevRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsGetContextPrevResponse, YpAlbumsGetContextPrevRequest>(request, GetUrl("yupoo.albums.getContextPrev"), token);
        }

        public YpAlbumsGetContextResponse YpAlbumsGetContext(YpAlbumsGetContextRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsGetContextResponse, YpAlbumsGetContextRequest>(request, GetUrl("yupoo.albums.getContext"), token);
        }

        /// <summary>
        /// The paging fields are sent only when set; see YpAlbumsGetListRequest.
        /// </summary>
        public YpAlbumsGetListResponse YpAlbumsGetList(YpAlbumsGetListRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsGetListResponse, YpAlbumsGetListRequest>(request, GetUrl("yupoo.albums.getList"), token);
        }

        public YpAlbumsGetPhotosResponse YpAlbumsGetPhotos(YpAlbumsGetPhotosRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsGetPhotosResponse, YpAlbumsGetPhotosRequest>(request, GetUrl("yupoo.albums.getPhotos"), token);
        }

        /// <summary>
        /// See YpAlbumsOrderRequest for how the id list is joined, including the exception thrown
        /// for a null list.
        /// </summary>
        public YpAlbumsOrderResponse YpAlbumsOrder(YpAlbumsOrderRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsOrderResponse, YpAlbumsOrderRequest>(request, GetUrl("yupoo.albums.order"), token);
        }

        /// <summary>
        /// Sends the album_id and photo_id fields of YpAlbumsRemovePhotoRequest.
        /// </summary>
        public YpAlbumsRemovePhotoResponse YpAlbumsRemovePhoto(YpAlbumsRemovePhotoRequest request, YpToken token)
        {
            return client.Execute<YpAlbumsRemovePhotoResponse, YpAlbumsRemovePhotoRequest>(request, GetUrl("yupoo.albums.removePhoto"), token);
        }
    }
}
