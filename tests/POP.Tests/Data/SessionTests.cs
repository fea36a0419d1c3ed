/*
 * Tests the start's connection check and session load against the seeded store. A reachable server
 * loads store 1 with its name, type and city. An unreachable server or an empty connection setting
 * makes TestConnection return false instead of throwing.
 */
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.Data
{
    /// <summary>The start's connection test and session load (Global.LoadApp) against the seeded store.</summary>
    public class SessionTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public SessionTests(StoreServer server)
        {
            _server = server;
        }

        private DbConnectionParam Param(string server)
        {
            return new DbConnectionParam { Server = server, Database = _server.Database, User = "sa", Password = "sa" };
        }

        [Fact]
        public void ConnectsAndLoadsTheSeededStore()
        {
            DbConnectionParam param = Param("127.0.0.1," + _server.Port);
            Assert.True(DataAccess.TestConnection(param));

            SessionRMS session = new SessionRMS(param);
            DataAccess.InitSession(session);

            Assert.Equal(1, session.Store.ID);
            Assert.Equal("Main Store", session.Store.Name);
            Assert.Equal(EStoreType.Store, session.Store.Type);
            Assert.Equal("Springfield", session.Store.Address.City);
        }

        [Fact]
        public void AServerThatDoesNotAnswerFailsTheTest()
        {
            DbConnectionParam param = Param("127.0.0.1,1");
            // Nothing answers on port 1, and a short timeout keeps the failing test quick.
            param.Timeout = 2;
            Assert.False(DataAccess.TestConnection(param));
            Assert.False(DataAccess.TestConnection(new DbConnectionParam()));
        }
    }
}
