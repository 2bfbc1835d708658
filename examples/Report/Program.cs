/*
 * Prints a console report for one price group: the debtors in that group, then the invoices and
 * credit memos in a date range, each followed by its item lines with the item's statistics group.
 * OpenStandIn must run first, because it points Connection at a shared in-memory SQLite database
 * loaded from ew.sql.
 */
using Microsoft.Data.Sqlite;
using Misadex.DataConn;
using Reports.Data;
using System;
using System.Globalization;
using System.IO;

namespace Report
{
    public static class Program
    {
        /// <summary>
        /// This stays open for the program's lifetime, because a shared-cache in-memory SQLite
        /// database vanishes when its last connection closes.
        /// </summary>
        static SqliteConnection _standIn;

        // The host's part: a database built from stubs/ew.sql, kept open while the program runs, and Connection pointed at it.
        public static void OpenStandIn()
        {
            // Set before any query, so connections from Connection.DB use SQLite rather than the
            // default SQL Server factory.
            Connection.Factory = SqliteFactory.Instance;
            Connection.ConnectionString = "Data Source=ew;Mode=Memory;Cache=Shared";
            _standIn = new SqliteConnection(Connection.ConnectionString);
            _standIn.Open();
            using (var cmd = _standIn.CreateCommand())
            {
                // ew.sql is read from the output directory and runs as a single command.
                cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ew.sql"));
                cmd.ExecuteNonQuery();
            }
        }

        static void Main(string[] args)
        {
            // args[0] is the price group, and args[1] and args[2] are the date bounds. Fewer than
            // three arguments throws IndexOutOfRangeException.
            OpenStandIn();
            var from = DateTime.Parse(args[1], CultureInfo.InvariantCulture);
            var to = DateTime.Parse(args[2], CultureInfo.InvariantCulture);
            foreach (var d in Debtor.GetRowsForPriceGroup(args[0]))
                Console.WriteLine($"Debtor {d.DebtorNo} {d.DebtorName}");
            foreach (var h in InvoiceHead.GetRowsWithForGroupInDaterange(args[0], from, to))
            {
                Console.WriteLine($"Invoice {h.InvoiceNo} {h.TransactionDate:yyyy-MM-dd} {h.CustomerNo} {h.CustomerName}");
                foreach (var l in InvoiceLine.GetItemRowsForInvoice(h.InvoiceNo))
                    PrintLine(l.ItemNo, l.Qty, l.LineAmount);
            }
            foreach (var h in CreditmemoHead.GetRowsWithForGroupInDaterange(args[0], from, to))
            {
                Console.WriteLine($"Credit memo {h.CreditmemoNo} {h.TransactionDate:yyyy-MM-dd} {h.CustomerNo} {h.CustomerName}");
                // Credit memo lines come from the method named for invoices, called with the
                // credit memo number.
                foreach (var l in CreditmemoLine.GetItemRowsForInvoice(h.CreditmemoNo))
                    PrintLine(l.ItemNo, l.Qty, l.LineAmount);
            }
        }

        static void PrintLine(string itemNo, decimal qty, decimal amount)
        {
            // This can return null, as it does for item 9999 in the tests; the ?. then prints four
            // blank spaces.
            var item = Item.GetSingle(itemNo);
            // Prints quantity 2 as "2" and amount 150.5 as "150.50", always with a dot as the
            // decimal separator.
            Console.WriteLine(FormattableString.Invariant($"  {itemNo,-6} {item?.StatisticsGroup.ToString(),-4} {qty,8:0.##} {amount,10:0.00}"));
        }
    }
}
