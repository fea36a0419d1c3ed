// Stand-in for the store's SQL Server (see README): a TDS endpoint on 127.0.0.1 over SQLite files.
namespace SqlServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            return 0;
        }
    }
}
