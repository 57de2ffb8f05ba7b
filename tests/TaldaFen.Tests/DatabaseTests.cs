/*
 * Drives the web API end to end through Site, with a fresh instance per test that the using block
 * disposes, and checks the numeric code field of each JSON reply. Most tests sign in first because
 * later calls rely on that session: after a refused sign-in, the same main call returns a nonzero
 * code. The announcement test runs create, read, update, filtered list and delete on one record,
 * keyed by the dataKey that creation returns.
 */
using System;
using Xunit;
using static TaldaFen.Tests.Site;

namespace TaldaFen.Tests
{
    /// <summary>
    /// Sign-in and LINQ to SQL's reads and writes, through the SQL Server stand-in over PostgreSQL.
    /// </summary>
    public class DatabaseTests
    {
        [Fact]
        public void AdministratorSignsInAndSessionIsAccepted()
        {
            using (var site = new Site())
            {
                var logon = site.Logon();
                Assert.Equal(0, (int)logon["code"]);
                Assert.False(string.IsNullOrEmpty((string)logon["data"]["accessKey"]));
                var main = site.Get("api/v1/Initialize/main");
                Assert.Equal(0, (int)main["code"]);
            }
        }

        [Fact]
        public void AccountNameIsComparedWithoutCase()
        {
            using (var site = new Site())
                Assert.Equal(0, (int)site.Logon("ADMIN")["code"]);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (var site = new Site())
            {
                // A wrong password gives code -2, not the generic nonzero failure seen on the next
                // call.
                Assert.Equal(-2, (int)site.Logon("admin", "wrong-password")["code"]);
                Assert.NotEqual(0, (int)site.Get("api/v1/Initialize/main")["code"]);
            }
        }

        [Fact]
        public void AppLogPagesAfterSignIn()
        {
            using (var site = new Site())
            {
                site.Logon();
                // The path gives page size 10 and page 1.
                var page = site.Get("api/v1/AppLog/10/1/ListByPage");
                Assert.Equal(0, (int)page["code"]);
                // An empty log has a total of zero, so only a non-negative total is required.
                Assert.True((int)page["total"] >= 0);
                Assert.Equal(10, (int)page["pageSize"]);
            }
        }

        [Fact]
        public void AnnouncementIsCreatedEditedAndDeleted()
        {
            using (var site = new Site())
            {
                site.Logon();
                // The random suffix keeps the title unique, so the title filter below should match
                // exactly one record even if other announcements exist.
                var title = "公告" + Unique(8);
                var created = site.Post("api/v1/Announcement", new { announceTitle = title, announceContent = "内容一" });
                Assert.Equal(0, (int)created["code"]);
                var id = (string)created["data"]["dataKey"];

                var info = site.Get("api/v1/Announcement/" + id);
                Assert.Equal(title, (string)info["data"]["announceTitle"]);

                Assert.Equal(0, (int)site.Put("api/v1/Announcement/" + id, new { announceTitle = title + "改", announceContent = "内容二" })["code"]);
                info = site.Get("api/v1/Announcement/" + id);
                Assert.Equal(title + "改", (string)info["data"]["announceTitle"]);
                Assert.Equal("内容二", (string)info["data"]["announceContent"]);

                // The title holds non-ASCII characters, so it is escaped before going into the
                // query string.
                var list = site.Get("api/v1/Announcement/10/1/ListByPage?announceTitle=" + Uri.EscapeDataString(title));
                Assert.Equal(1, (int)list["total"]);

                Assert.Equal(0, (int)site.Delete("api/v1/Announcement/" + id)["code"]);
                // The deleted record is checked by its raw HTTP status, 404, rather than by a code
                // field.
                var gone = site.Http.GetAsync("api/v1/Announcement/" + id).Result;
                Assert.Equal(System.Net.HttpStatusCode.NotFound, gone.StatusCode);
            }
        }
    }
}
