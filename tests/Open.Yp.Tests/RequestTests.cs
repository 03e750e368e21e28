/*
 * Checks how request objects turn their properties into the parameter map sent with a call.
 */
using System.Collections.Generic;
using Open.Yp.Request;
using Xunit;

namespace Open.Yp.Tests
{
    public class RequestTests
    {
        [Fact]
        public void EmptyOptionalsAreOmittedAndNullRequiredOnesKept()
        {
            // Description is empty and so is dropped, while Title and IsPublic stay, in that
            // order.
            var create = new YpAlbumsCreateRequest { Title = "Trip", Description = "", IsPublic = "1" }.GetParameters();
            Assert.Equal(new[] { "title", "ispublic" }, create.Keys);

            // Photo_Id was never set, yet its key is kept with a null value.
            var remove = new YpAlbumsRemovePhotoRequest { Album_Id = "4" }.GetParameters();
            Assert.True(remove.ContainsKey("photo_id"));
            Assert.Null(remove["photo_id"]);
        }

        [Fact]
        public void IdListsAreJoinedWithCommas()
        {
            var order = new YpAlbumsOrderRequest { User_Id = "1", Album_Ids = new List<string> { "3", "7" } };
            Assert.Equal("3,7", order.GetParameters()["album_ids"]);
            // An empty list still yields the key, joined to an empty string.
            order.Album_Ids = new List<string>();
            Assert.Equal("", order.GetParameters()["album_ids"]);

            var edit = new YpAlbumsEditPhotosRequest { Album_Id = "4", Photo_Ids = new List<string> { "9", "2", "5" } };
            Assert.Equal("9,2,5", edit.GetParameters()["photo_ids"]);
        }
    }
}
