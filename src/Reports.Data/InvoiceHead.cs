/*
 * Reads sales invoice headers from ew$salgsfakturahoved, either one by invoice number or all
 * posted between two dates for customers in a given debtor price group. Each method uses its own
 * connection and disposes it on return.
 */
using Dapper;
using Misadex.DataConn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Data
{
    public class InvoiceHead
    {
        /// <summary>
        /// Both date bounds are inclusive, and the inner join drops headers whose customer number
        /// has no ew$debitor row.
        /// </summary>
        const string sqlGroupInDaterange = @"select h.Nummer InvoiceNo, Kundenr CustomerNo, Kundenavn CustomerName, BogføringsDato TransactionDate
from ew$salgsfakturahoved h
inner join ew$debitor d on d.nummer = h.kundenr
where d.Debitorprisgruppe = @debtorPriceGroup
and h.bogføringsdato >= @from
and h.bogføringsdato <= @to";
        const string sqlSingle = @"select h.Nummer InvoiceNo, Kundenr CustomerNo, Kundenavn CustomerName, BogføringsDato TransactionDate
from ew$salgsfakturahoved h
where h.Nummer = @invoiceNo";


        /// <summary>
        /// The SQL aliases must match these property names, or Dapper leaves the property unset.
        /// </summary>
        public string InvoiceNo { get; set; }
        public string CustomerNo { get; set; }
        public string CustomerName { get; set; }
        public DateTime TransactionDate { get; set; }

        public static InvoiceHead GetSingle(string no)
        {
            using (var cnn = Connection.DB)
            {
                // Single throws when the number matches zero headers or several.
                return cnn.Query<InvoiceHead>(sqlSingle, new { invoiceNo = no}).Single();
            }
        }

        public static List<InvoiceHead> GetRowsWithForGroupInDaterange(string debtorPriceGroup, DateTime from, DateTime to)
        {
            using (var cnn = Connection.DB)
            {
                cnn.Open();
                return cnn.Query<InvoiceHead>(sqlGroupInDaterange, new {debtorPriceGroup, from, to }).ToList();
            }
        }
    }
}
