/*
 * Runs album, people and photo jobs end to end through YpAlbums, YpPeople and YpPhoto, all signed
 * with one token, against the service that the StandIn class fixture starts once for the whole
 * class. xUnit builds a new JobTests for every test, so the constructor's reload hands each test
 * fresh seed data. Tests can therefore create and delete freely and still rely on seeded ids:
 * photos 101 to 104 belong to user 1, and 201 belongs to user 2.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Open.Yp.Business;
using Open.Yp.Parser;
using Open.Yp.Request;
using Open.Yp.Response;
using Open.Yp.Util;
using Xunit;

namespace Open.Yp.Tests
{
    /// <summary>
    /// One test a job, called through the business classes against the stand-in, whose data is
    /// reloaded from its seed before each test.
    /// </summary>
    public class JobTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// The service reports the user behind this token as id 1, which the owner and
        /// upload-status checks rely on.
        /// </summary>
        private static readonly YpToken Alice = new YpToken { Value = "alice-token" };
        private readonly YpAlbums albums = new YpAlbums();
        private readonly YpPeople people = new YpPeople();
        private readonly YpPhoto photo = new YpPhoto();

        public JobTests(StandIn standIn)
        {
            standIn.Service.Load(StandIn.Seed);
        }

        /// <summary>
        /// Adds the photos in argument order and fails the test at once if any add is refused;
        /// later checks read the album's photos back in this order.
        /// </summary>
        private string NewAlbum(string title, params string[] photoIds)
        {
            var id = albums.YpAlbumsCreate(new YpAlbumsCreateRequest { Title = title }, Alice).Album.Id;
            foreach (var photoId in photoIds)
            {
                Assert.False(albums.YpAlbumsAddPhoto(new YpAlbumsAddPhotoRequest { Album_Id = id, Photo_Id = photoId }, Alice).IsError);
            }
            return id;
        }

        private YpAlbumsGetPhotosResponse GetPhotos(string albumId)
        {
            return albums.YpAlbumsGetPhotos(new YpAlbumsGetPhotosRequest { Album_Id = albumId }, Alice);
        }

        /// <summary>
        /// Flattens a photo list to ids so that xUnit compares both order and content.
        /// </summary>
        private static string[] Ids(IEnumerable<PhotoEle> photos)
        {
            return photos.Select(p => p.Id).ToArray();
        }

        [Fact]
        public void AlbumsAreCreatedEditedAndDeleted()
        {
            var created = albums.YpAlbumsCreate(new YpAlbumsCreateRequest { Title = "Trip", Description = "Summer", IsPublic = "0" }, Alice);
            Assert.False(created.IsError);
            Assert.Equal("Trip", created.Album.Title);
            Assert.Equal("1", created.Album.Owner);

            var id = created.Album.Id;
            // Only the title is sent, so the description set at creation must survive the edit;
            // the non-ASCII title checks that text round-trips through the request and the XML
            // reply.
            Assert.False(albums.YpAlbumsEditMeta(new YpAlbumsEditMetaRequest { Album_Id = id, Title = "旅行 2023" }, Alice).IsError);
            var edited = GetPhotos(id).Album;
            Assert.Equal("旅行 2023", edited.Title);
            Assert.Equal("Summer", edited.Description);

            Assert.False(albums.YpAlbumsDelete(new YpAlbumsDeleteRequest { Album_Id = id }, Alice).IsError);
            // Reading a deleted album gives error code "1", the same code that an unknown photo id
            // gets below.
            Assert.Equal("1", GetPhotos(id).Err.Code);
        }

        [Fact]
        public void AlbumPhotosAreAddedRemovedAndSet()
        {
            var id = NewAlbum("Walks", "101", "102");
            Assert.False(albums.YpAlbumsRemovePhoto(new YpAlbumsRemovePhotoRequest { Album_Id = id, Photo_Id = "101" }, Alice).IsError);
            Assert.Equal(new[] { "102" }, Ids(GetPhotos(id).Album.PhotoList));

            var photoIds = new List<string> { "104", "101" };
            // EditPhotos replaces the whole list in the order given: the album ends up holding 104
            // then 101, so its count is 2 and 102 is gone.
            Assert.False(albums.YpAlbumsEditPhotos(new YpAlbumsEditPhotosRequest { Album_Id = id, Photo_Ids = photoIds }, Alice).IsError);
            var photos = GetPhotos(id);
            Assert.Equal(2, photos.Album.Photos);
            Assert.Equal(new[] { "104", "101" }, Ids(photos.Album.PhotoList));
            Assert.Equal("Bridge", photos.Album.PhotoList[0].Title);
        }

        [Fact]
        public void AlbumsAreListedInTheirSetOrder()
        {
            var first = NewAlbum("First", "103");
            var second = NewAlbum("Second");
            var third = NewAlbum("Third");
            // The order sent puts the third album first, so the list must come back as Third,
            // First, Second rather than in creation order.
            var order = new YpAlbumsOrderRequest { User_Id = "1", Album_Ids = new List<string> { third, first, second } };
            Assert.False(albums.YpAlbumsOrder(order, Alice).IsError);

            var list = albums.YpAlbumsGetList(new YpAlbumsGetListRequest { User_Id = "1" }, Alice);
            Assert.Equal(new[] { "Third", "First", "Second" }, list.AlbumList.Select(a => a.Title));
            // Index 1 is First, the only album with a photo, so its count is 1 and its single
            // photo 103 is its cover.
            Assert.Equal(1, list.AlbumList[1].Photos);
            Assert.Equal("103", list.AlbumList[1].Cover.Id);

            // Three albums at two per page make two pages; page 2 holds only Second.
            var page = albums.YpAlbumsGetList(new YpAlbumsGetListRequest { User_Id = "1", Page = "2", Per_Page = "2" }, Alice);
            Assert.Equal(new[] { "Second" }, page.AlbumList.Select(a => a.Title));
            Assert.Equal("2", page.Pages);
            Assert.Equal("3", page.Total);
        }

        [Fact]
        public void AlbumContextGivesNeighboursWithinTheAlbum()
        {
            // The album order 104, 101, 102 differs from date order, so the neighbours of 101 show
            // that album context follows the album's own sequence.
            var id = NewAlbum("Town", "104", "101", "102");
            var context = albums.YpAlbumsGetContext(new YpAlbumsGetContextRequest { Album_Id = id, Photo_Id = "101" }, Alice).Context;
            Assert.Equal("104", context.Prev.Id);
            Assert.Equal("102", context.Next.Id);
            Assert.Equal("Market", context.Next.Title);

            // The Next and Prev variants fill only their own side and leave the other one null.
            var next = albums.YpAlbumsGetContextNext(new YpAlbumsGetContextNextRequest { Album_Id = id, Photo_Id = "101" }, Alice).Context;
            Assert.Null(next.Prev);
            Assert.Equal("102", next.Next.Id);

            var prev = albums.YpAlbumsGetContextPrev(new YpAlbumsGetContextPrevRequest { Album_Id = id, Photo_Id = "101" }, Alice).Context;
            Assert.Equal("104", prev.Prev.Id);
            Assert.Null(prev.Next);
        }

        [Fact]
        public void PeopleAreFoundByEmailAndUserName()
        {
            var byEmail = people.YpPeopleFindByEmail(new YpPeopleFindByEmailRequest { Email = "bob@example.test" }, Alice);
            Assert.Equal("2", byEmail.User.Id);
            Assert.Equal("bob", byEmail.User.UserName);

            var byName = people.YpPeopleFindByUserName(new YpPeopleFindByUserNameRequest { UserName = "alice" }, Alice);
            Assert.Equal("1", byName.User.Id);
        }

        [Fact]
        public void UploadStatusGivesTheSignedInUsersBandwidth()
        {
            var user = people.YpPeopleGetUploadStatus(new YpPeopleGetUploadStatusRequest(), Alice).User;
            Assert.Equal("alice", user.UserName);
            Assert.Equal("10000000", user.BandwidthMax);
            Assert.Equal("2600000", user.BandwidthUsed);
        }

        [Fact]
        public void PhotosAreSearchedAndFoundOutsideAlbums()
        {
            // With no User_Id set, the search covers the signed-in user's four photos, listed from
            // 104 down to 101.
            var own = photo.YpPhotosSearch(new YpPhotosSearchRequest(), Alice);
            Assert.Equal(new[] { "104", "103", "102", "101" }, Ids(own.Result.PhotoList));
            Assert.Equal("4", own.Total);

            var others = photo.YpPhotosSearch(new YpPhotosSearchRequest { User_Id = "2" }, Alice);
            Assert.Equal(new[] { "201" }, Ids(others.Result.PhotoList));

            // Putting 104 into an album leaves 103, 102 and 101 outside albums. The taken-date
            // bound keeps two of them, since 103 is taken at 1701000000, above the bound. Total is
            // therefore "2", and page 2 at one per page holds 102.
            NewAlbum("Bridges", "104");
            var request = new YpPhotosGetNotInAlbumRequest { MinTakenDate = "1700400000", Per_Page = "1", Page = "2" };
            var loose = photo.YpPhotosGetNotInAlbum(request, Alice);
            Assert.Equal(new[] { "102" }, Ids(loose.Result.PhotoList));
            Assert.Equal("2", loose.Total);
        }

        [Fact]
        public void PhotoInfoAndSizesDescribeThePhoto()
        {
            var info = photo.YpPhotosGetInfo(new YpPhotosGetInfoRequest { Photo_Id = "103" }, Alice).Photo;
            Assert.Equal("Garden", info.Title);
            Assert.Equal("garden.png", info.FileName);
            Assert.Equal("alice", info.Owner.UserName);
            Assert.Equal("0", info.Visibility.IsPublic);
            Assert.Equal("1701000000", info.Dates.Taken);

            // Every size keeps the original's 4:3 shape; for example, Small 240x180 is 800x600
            // scaled by 0.3.
            var sizes = photo.YpPhotosGetSizes(new YpPhotosGetSizesRequest { Photo_Id = "103" }, Alice).SizeList;
            Assert.Equal(new[] { "Thumbnail 100x75", "Small 240x180", "Medium 500x375", "Original 800x600" },
                sizes.Select(s => s.Label + " " + s.Width + "x" + s.Height));
            Assert.All(sizes, s => Assert.StartsWith("http://img.example.test/", s.Source));
        }

        [Fact]
        public void PhotoContextGivesNeighboursByDateTaken()
        {
            // By taken date, 104 comes before 103 and 102 after it, matching the search order
            // above.
            var context = photo.YpPhotosGetContext(new YpPhotosGetContextRequest { Photo_Id = "103" }, Alice).Context;
            Assert.Equal("104", context.Prev.Id);
            Assert.Equal("102", context.Next.Id);

            var next = photo.YpPhotosGetContextNext(new YpPhotosGetContextNextRequest { Photo_Id = "103" }, Alice).Context;
            Assert.Null(next.Prev);
            Assert.Equal("102", next.Next.Id);

            var prev = photo.YpPhotosGetContextPrev(new YpPhotosGetContextPrevRequest { Photo_Id = "103" }, Alice).Context;
            Assert.Equal("104", prev.Prev.Id);
            Assert.Null(prev.Next);
        }

        [Fact]
        public void PhotosAreChangedAndDeleted()
        {
            // Description is left out of the request, so the seeded description must remain after
            // the title and visibility change.
            var meta = new YpPhotosSetMetaRequest { Photo_Id = "102", Title = "Market day", IsPublic = "0" };
            Assert.False(photo.YpPhotosSetMeta(meta, Alice).IsError);
            var info = photo.YpPhotosGetInfo(new YpPhotosGetInfoRequest { Photo_Id = "102" }, Alice).Photo;
            Assert.Equal("Market day", info.Title);
            Assert.Equal("Fruit stalls", info.Description);
            Assert.Equal("0", info.Visibility.IsPublic);

            // Putting 102 in an album first shows that deleting the photo also takes it out of the
            // album.
            var album = NewAlbum("Food", "102", "101");
            Assert.False(photo.YpPhotosDelete(new YpPhotosDeleteRequest { Photo_Id = "102" }, Alice).IsError);
            Assert.Equal("1", photo.YpPhotosGetInfo(new YpPhotosGetInfoRequest { Photo_Id = "102" }, Alice).Err.Code);
            Assert.Equal(new[] { "101" }, Ids(GetPhotos(album).Album.PhotoList));
        }

        [Fact]
        public void CallSignedWithTheWrongSecretIsRefused()
        {
            // ApiClient is driven directly so that it signs with a secret other than the
            // configured one. InvokeApi still returns true, so the refusal appears only in the
            // parsed body, as code "96" with no user.
            var apiClient = new ApiClient();
            apiClient.SetAppKey(ConfigurationManager.AppSettings["api_key"]);
            apiClient.SetAppSecret("wrong-secret");
            apiClient.AddParamInStringField("email", "bob@example.test");
            Assert.True(apiClient.InvokeApi(new YpPeople().GetUrl("people.findByEmail")));

            var response = new YpXmlParser<YpPeopleFindByEmailResponse>().Parse(apiClient.GetResponseString());
            Assert.True(response.IsError);
            Assert.Equal("96", response.Err.Code);
            Assert.Equal("Invalid signature", response.Err.Msg);
            Assert.Null(response.User);
        }

        [Fact]
        public void UnknownOrForeignIdIsRefused()
        {
            // An id missing from the seed gives code "1" with the id in the message, while
            // deleting user 2's photo gives code "2".
            var unknown = photo.YpPhotosGetInfo(new YpPhotosGetInfoRequest { Photo_Id = "999" }, Alice);
            Assert.True(unknown.IsError);
            Assert.Equal("1", unknown.Err.Code);
            Assert.Equal("Photo not found: 999", unknown.Err.Msg);

            var foreign = photo.YpPhotosDelete(new YpPhotosDeleteRequest { Photo_Id = "201" }, Alice);
            Assert.True(foreign.IsError);
            Assert.Equal("2", foreign.Err.Code);
        }
    }
}
