/*
 * xUnit tests pin down packed-IP conversion, NetAddress text, the admin check and the per-user
 * named-mutex lock.
 */
using System;
using System.Threading;
using Xunit;

namespace Melvaria.Tests
{
    public class AppConfigTests
    {
        [Fact]
        public void GetIpString()
        {
            Assert.Equal("127.0.0.1", AppConfig.GetIpString(0x0100007F));
            // Zero yields null rather than 0.0.0.0.
            Assert.Null(AppConfig.GetIpString(0));
        }

        [Fact]
        public void NetAddressToString()
        {
            var address = new NetAddress { NetType = NetType.IsAuto, NetworkIp = "10.0.0.1", NetworkPort = 80, LocalIp = "127.0.0.1", LocalPort = 9000 };
            // Fields appear as type, network endpoint, then local endpoint.
            Assert.Equal("[IsAuto-10.0.0.1:80-127.0.0.1:9000]", address.ToString());
        }
    }

    /// <summary>
    /// AppUser's state is static, so its tests stay in this one class.
    /// </summary>
    public class AppUserTests
    {
        [Fact]
        public void IsAdmin()
        {
            AppUser.MelvariaType = 3;
            AppUser.Melvaria = "admin@acme";
            Assert.True(AppUser.IsAdmin);
            // Changing the name's case, or the type to 1, turns admin off.
            AppUser.Melvaria = "Admin@acme";
            Assert.False(AppUser.IsAdmin);
            AppUser.Melvaria = "admin@acme";
            AppUser.MelvariaType = 1;
            Assert.False(AppUser.IsAdmin);
        }

        [Fact]
        public void LockUser()
        {
            string name = Guid.NewGuid().ToString("N");
            // An existing mutex with the Melvaria_ prefix makes LockUser fail, though this test
            // does not own it.
            using (new Mutex(false, "Melvaria_" + name))
            {
                Assert.False(AppUser.LockUser(name));
                AppUser.UnLockUser();
            }
            string free = Guid.NewGuid().ToString("N");
            Assert.True(AppUser.LockUser(free));
            AppUser.UnLockUser();
            // After release the same name can be locked again.
            Assert.True(AppUser.LockUser(free));
            AppUser.UnLockUser();
            // An extra UnLockUser with nothing locked must not throw.
            AppUser.UnLockUser();
        }
    }
}
