/*
 * Loads supplier rows through rrTableView, which builds the SELECT from its query, filter lists,
 * find text, sort and row limit, then runs it on a connection string. The constructor seeds four
 * suppliers whose codes start with LQ. Every view keeps to those rows through the query's own
 * filter, so other suppliers in the store never reach the assertions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.Data
{
    /// <summary>The SELECT a list form runs: its query, the system and user filters, the find text, the sort and the limit.</summary>
    public class ListQueryTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public ListQueryTests(StoreServer server)
        {
            _server = server;
            // xUnit builds a new instance for each test, so the count check makes the rows get
            // seeded only once per database.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar(server.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM Supplier WHERE Code LIKE 'LQ%'")) == 0)
            {
                string[,] rows = { { "LQ-B1", "Bakery", "Paris" }, { "LQ-A1", "Apples", "Rome" }, { "LQ-B2", "Butcher", "Paris" }, { "LQ-B3", "Brewery", "Oslo" } };
                for (int i = 0; i < rows.GetLength(0); i++)
                    SqlHelper.ExecuteNonQuery(server.ConnectionString, CommandType.Text,
                        "INSERT INTO Supplier (Code, SupplierName, City) VALUES (@C, @N, @City)",
                        new SqlParameter("@C", rows[i, 0]), new SqlParameter("@N", rows[i, 1]), new SqlParameter("@City", rows[i, 2]));
            }
        }

        private rrTableView SupplierView()
        {
            rrTableView view = new rrTableView(new TableSchema()["Supplier"]);
            view.Query = new rrQuery("A.ID, A.Code, A.SupplierName, A.City FROM Supplier A");
            view.Query.Filters = "A.Code LIKE 'LQ%'";
            view.SortColumn = "SupplierName DESC";
            return view;
        }

        [Fact]
        public void FilteredAndSortedRowsComeBackInOrder()
        {
            rrTableView view = SupplierView();
            view.UserFilters.Add(new rrFilterCondition(view.Table["City"], rrFilterComparisionOperator.Equal, "paris"));
            view.UserFilters.Add(new rrFilterCondition(view.Table["Code"], rrFilterComparisionOperator.Equal, "LQ-B3", null, true, false));

            DataTable rows = view.Load(_server.ConnectionString);

            // The city 'paris' matches both Paris rows despite the case. The Oslo brewery is there
            // too, so the second condition, built with its extra arguments, widens the list
            // instead of narrowing it. Apples in Rome is the only row left out, and the rest come
            // sorted by name descending.
            Assert.Equal(new[] { "Butcher", "Brewery", "Bakery" }, new[] { rows.Rows[0]["SupplierName"], rows.Rows[1]["SupplierName"], rows.Rows[2]["SupplierName"] });
            Assert.Equal(3, rows.Rows.Count);
            Assert.IsType<int>(rows.Rows[0][view.Table.Key]);
        }

        [Fact]
        public void FindTextNegationAndLimitNarrowTheList()
        {
            rrTableView view = SupplierView();
            view.FilterColumn = "SupplierName";
            view.FindText = "b";
            view.SystFilters.Add(new rrFilterCondition(view.Table["City"], rrFilterComparisionOperator.Equal, "Oslo", null, false, true));
            view.WithLimit = true;
            view.MaxRecords = 1;

            DataTable rows = view.Load(_server.ConnectionString);

            // Find text b keeps Bakery, Butcher and Brewery, and the negated Oslo condition drops
            // Brewery. Sorted descending, Butcher comes before Bakery, and the limit of 1 keeps
            // only Butcher.
            Assert.Single(rows.Rows);
            Assert.Equal("Butcher", rows.Rows[0]["SupplierName"]);
            // With NOT ( and the closing bracket stripped, the condition prints as column = value.
            Assert.Equal("City = Oslo", view.SystFilters[0].ToString().Replace("NOT (", "").TrimEnd(')'));
        }

        [Fact]
        public void AFilterOnAWildcardTextMatchesItLiterally()
        {
            rrTableView view = SupplierView();
            view.UserFilters.Add(new rrFilterCondition(view.Table["Code"], rrFilterComparisionOperator.StartsWith, "LQ_"));

            // Every code starts with LQ-, so a match could only come from _ acting as a wildcard,
            // and none comes back.
            Assert.Equal(0, view.Load(_server.ConnectionString).Rows.Count);
        }
    }
}
