/*
 * Walks one session through the library with the token from appSettings. The upload status gives
 * the user's id, and that id drives the photo search. A new album's id then drives the adds and
 * the final listing, so these steps must run in this order. Each reply passes through Check. The
 * first missing or failed reply ends Main with exit code 1, and 0 means every call succeeded.
 */
using System;
using System.Configuration;
using System.Linq;
using Open.Yp.Business;
using Open.Yp.Request;
using Open.Yp.Response;

namespace Open.Yp.Example
{
    /// <summary>
    /// Finds the signed-in user, searches their photos, puts two of them into a new album and lists it.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            // A missing auth_token setting still yields a token object, only with a null Value.
            var token = new YpToken { Value = ConfigurationManager.AppSettings["auth_token"] };
            var status = Check(new YpPeople().YpPeopleGetUploadStatus(new YpPeopleGetUploadStatusRequest(), token));
            if (status == null)
            {
                return 1;
            }
            Console.WriteLine("User " + status.User.Id + ": " + status.User.UserName);

            var search = Check(new YpPhoto().YpPhotosSearch(new YpPhotosSearchRequest { User_Id = status.User.Id }, token));
            if (search == null)
            {
                return 1;
            }
            Console.WriteLine("Photos: " + string.Join(", ", search.Result.PhotoList.Select(p => p.Id + " " + p.Title)));

            var albums = new YpAlbums();
            var album = Check(albums.YpAlbumsCreate(new YpAlbumsCreateRequest { Title = "Example album" }, token));
            if (album == null)
            {
                return 1;
            }
            Console.WriteLine("Created album " + album.Album.Id + ": " + album.Album.Title);
            // Up to two found photos are added; with none found the album stays empty.
            foreach (var photo in search.Result.PhotoList.Take(2))
            {
                // The first failed add exits with 1, and the album created above stays on the
                // service.
                if (Check(albums.YpAlbumsAddPhoto(new YpAlbumsAddPhotoRequest { Album_Id = album.Album.Id, Photo_Id = photo.Id }, token)) == null)
                {
                    return 1;
                }
            }

            var listed = Check(albums.YpAlbumsGetPhotos(new YpAlbumsGetPhotosRequest { Album_Id = album.Album.Id }, token));
            if (listed == null)
            {
                return 1;
            }
            Console.WriteLine("Album " + listed.Album.Title + " holds " + listed.Album.Photos + " photos:");
            foreach (var photo in listed.Album.PhotoList)
            {
                Console.WriteLine("  " + photo.Id + " " + photo.Title + " (" + photo.FileName + ", taken " + photo.Dates.Taken + ")");
            }
            return 0;
        }

        /// <summary>
        /// Prints a failed call's error code and message, and gives null for it.
        /// </summary>
        private static T Check<T>(T response) where T : YpResponse
        {
            // The client gives null when the call got no reply, while an error reply arrives
            // parsed with IsError true; both become null here so each caller tests a single value.
            if (response == null)
            {
                Console.WriteLine("No reply from the service");
            }
            else if (response.IsError)
            {
                Console.WriteLine("Error " + response.Err.Code + ": " + response.Err.Msg);
            }
            else
            {
                return response;
            }
            return null;
        }
    }
}
