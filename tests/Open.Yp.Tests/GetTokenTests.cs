/*
 * Shows a GetToken window built from sample arguments and checks that it becomes visible with an
 * icon set.
 */
using System.Windows.Forms;
using Open.Yp.Business;
using Xunit;

namespace Open.Yp.Tests
{
    public class GetTokenTests
    {
        [Fact]
        public void SignInWindowOpensWithItsIcon()
        {
            using (var window = new GetToken("key", "frob", "write", "secret"))
            {
                window.Show();
                // Pumps pending window messages so that Show has taken effect before Visible is
                // read.
                Application.DoEvents();
                Assert.True(window.Visible);
                Assert.NotNull(window.Icon);
                window.Close();
            }
        }
    }
}
