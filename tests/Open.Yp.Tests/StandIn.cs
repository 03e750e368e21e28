using System;
using System.Configuration;
using System.IO;
using PhotoServiceStub;

namespace Open.Yp.Tests
{
    /// <summary>
    /// Starts the photo service stand-in from stubs/ on the rest_url of the test settings.
    /// </summary>
    public class StandIn : IDisposable
    {
        public static readonly string Seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
        public readonly PhotoService Service = new PhotoService(Seed);

        public StandIn()
        {
            Service.Start(ConfigurationManager.AppSettings["rest_url"]);
        }

        public void Dispose()
        {
            Service.Stop();
        }
    }
}
