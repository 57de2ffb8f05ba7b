/*
 * Each test builds a Site and sends one request through its HTTP client: the root path must answer
 * 302 Found pointing at login.html, and the Help page must mention the logon API route.
 */
using System.Net;
using Xunit;

namespace TaldaFen.Tests
{
    public class StartTests
    {
        [Fact]
        public void HomeRedirectsToLoginPage()
        {
            using (var site = new Site())
            {
                var response = site.Http.GetAsync("/").Result;
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                // Only the suffix is compared, so the Location may be relative or absolute.
                Assert.EndsWith("login.html", response.Headers.Location.ToString());
            }
        }

        [Fact]
        public void HelpListsTheApi()
        {
            using (var site = new Site())
            {
                var html = site.Http.GetStringAsync("Help").Result;
                Assert.Contains("api/v1/Portal/logon", html);
            }
        }
    }
}
