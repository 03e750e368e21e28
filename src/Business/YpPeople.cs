/*
 * User lookup calls built like the album ones. Each hands its request, the token and the address
 * for a "yupoo.people" method name to the shared client's Execute. The find-by-name call resolves
 * "yupoo.people.findByUsername" with a lowercase n, whatever the C# method is called.
 */
using Open.Yp.Request;
using Open.Yp.Response;

namespace Open.Yp.Business
{
    public class YpPeople : YpBusiness
    {
        //people
        public YpPeopleFindByEmailResponse YpPeopleFindByEmail(YpPeopleFindByEmailRequest request,YpToken token)
        {
            return client.Execute<YpPeopleFindByEmailResponse, YpPeopleFindByEmailRequest>(request, GetUrl("yupoo.people.findByEmail"), token);
        }

        public YpPeopleFindByUserNameResponse YpPeopleFindByUserName(YpPeopleFindByUserNameRequest request, YpToken token)
        {
            return client.Execute<YpPeopleFindByUserNameResponse, YpPeopleFindByUserNameRequest>(request, GetUrl("yupoo.people.findByUsername"), token);
        }

        /// <summary>
        /// The upload status request adds no fields of its own.
        /// </summary>
        public YpPeopleGetUploadStatusResponse YpPeopleGetUploadStatus(YpPeopleGetUploadStatusRequest request, YpToken token)
        {
            return client.Execute<YpPeopleGetUploadStatusResponse, YpPeopleGetUploadStatusRequest>(request, GetUrl("yupoo.people.getUploadStatus"), token);
        }
    }
}
