/*
 * xUnit tests that query the data classes against the SQLite data that OpenStandIn loads from
 * ew.sql, covering single lookups, price-group filters, date-range filters and item lines. The
 * static constructor loads that data once before any test in the class runs, so every test reads
 * the same rows, and the expected values depend on the script.
 */
using Reports.Data;
using System;
using System.Linq;
using Xunit;

namespace Reports.Tests
{
    public class JobTests
    {
        /// <summary>
        /// To is F2's transaction date, and F2 is among the expected invoices, so the range
        /// includes its end day.
        /// </summary>
        static readonly DateTime From = new DateTime(2026, 1, 1), To = new DateTime(2026, 1, 31);

        static JobTests()
        {
            Report.Program.OpenStandIn();
        }

        [Fact]
        public void InvoiceHeadGetSingle()
        {
            var h = InvoiceHead.GetSingle("F2");
            Assert.Equal(("20000", "Jensen ApS", To), (h.CustomerNo, h.CustomerName, h.TransactionDate));
            // An unknown number throws InvalidOperationException instead of returning null.
            Assert.Throws<InvalidOperationException>(() => InvoiceHead.GetSingle("X"));
        }

        [Fact]
        public void CreditmemoHeadGetSingle()
        {
            var h = CreditmemoHead.GetSingle("K3");
            Assert.Equal(("20000", "Jensen ApS", new DateTime(2025, 12, 31)), (h.CustomerNo, h.CustomerName, h.TransactionDate));
            Assert.Throws<InvalidOperationException>(() => CreditmemoHead.GetSingle("X"));
        }

        [Fact]
        public void InvoicesOfGroupInDaterange()
        {
            var rows = InvoiceHead.GetRowsWithForGroupInDaterange("DETAIL", From, To);
            Assert.Equal(new[] { "F1", "F2" }, rows.Select(h => h.InvoiceNo).OrderBy(n => n));
        }

        [Fact]
        public void CreditmemosOfGroupInDaterange()
        {
            // K3 belongs to debtor 20000, which is in DETAIL, but its date of 2025-12-31 falls
            // before From, so it is left out.
            var rows = CreditmemoHead.GetRowsWithForGroupInDaterange("DETAIL", From, To);
            Assert.Equal(new[] { "K1", "K2" }, rows.Select(h => h.CreditmemoNo).OrderBy(n => n));
        }

        [Fact]
        public void InvoiceItemLines()
        {
            // The lines are sorted here because the order the query returns is not asserted. F1's
            // second line is item 9999, which has no Item row.
            var rows = InvoiceLine.GetItemRowsForInvoice("F1").OrderBy(l => l.ItemNo).ToList();
            Assert.Equal(new[] { "1000", "9999" }, rows.Select(l => l.ItemNo));
            Assert.Equal(("F1", 2m, 150.5m), (rows[0].InvoiceNo, rows[0].Qty, rows[0].LineAmount));
        }

        [Fact]
        public void CreditmemoItemLines()
        {
            var l = CreditmemoLine.GetItemRowsForInvoice("K1").Single();
            Assert.Equal(("K1", "1000", 1m, 75.25m), (l.CreditmemoNo, l.ItemNo, l.Qty, l.LineAmount));
        }

        [Fact]
        public void Debtors()
        {
            var d = Debtor.GetSingle("30000");
            Assert.Equal(("Grossisten", "ENGROS", "K-3"), (d.DebtorName, d.DebtorPriceGroup, d.AccountNo));
            // 30000 is in ENGROS, so it is missing from the DETAIL result.
            Assert.Equal(new[] { "10000", "20000" }, Debtor.GetRowsForPriceGroup("DETAIL").Select(r => r.DebtorNo).OrderBy(n => n));
        }

        [Fact]
        public void ItemsFromCache()
        {
            var i = Item.GetSingle("2000");
            Assert.Equal((20, "Service"), (i.StatisticsGroup, i.ItemType));
            // Unlike the head lookups, an unknown item gives null, which PrintLine handles with
            // ?..
            Assert.Null(Item.GetSingle("9999"));
        }
    }
}
