/*
 * Checks the start's licence handling with a session on a server nothing answers on. The check
 * fails, the copy stays unregistered with a message, activation refuses a key, and the about text
 * reports an unregistered copy.
 */
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace POP.Tests.Data
{
    /// <summary>The start's licence check: the licence service holds no licence and refuses every key.</summary>
    public class LicenceTests
    {
        [Fact]
        public void TheCopyRunsUnregisteredAndNoKeyPasses()
        {
            SessionRMS session = new SessionRMS(new DbConnectionParam { Server = "127.0.0.1,1", Database = "Store" });

            Assert.False(LicenseManagement.Check(session, null));
            Assert.False(LicenseManagement.Registered);
            Assert.NotEmpty(LicenseManagement.Message);

            Assert.False(LicenseManagement.Activate("AAAA-BBBB-CCCC-DDDD"));
            Assert.False(LicenseManagement.Registered);
            Assert.Contains("Unregistered copy", InfoManagement.GetAboutText("POP", "2.0.0.0", session));
        }
    }
}
