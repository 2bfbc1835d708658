/*
 * Reads credit memo headers, either one by number or all those posted in a date range for
 * customers in one debtor price group. Each static method takes its own connection from
 * Connection.DB and disposes it on return.
 */
using Dapper;
using Misadex.DataConn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Data
{
    public class CreditmemoHead
    {
        /// <summary>
        /// Both date bounds are inclusive, and the inner join drops headers whose customer number
        /// has no ew$debitor row.
        /// </summary>
        const string sqlGroupInDaterange = @"select h.Nummer CreditmemoNo, Kundenr CustomerNo, Kundenavn CustomerName, BogføringsDato TransactionDate
from ew$salgskreditnotahoved h
inner join ew$debitor d on d.nummer = h.kundenr
where d.Debitorprisgruppe = @debtorPriceGroup
and h.bogføringsdato >= @from
and h.bogføringsdato <= @to";
        const string sqlSingle = @"select h.Nummer CreditmemoNo, Kundenr CustomerNo, Kundenavn CustomerName, BogføringsDato TransactionDate
from ew$salgskreditnotahoved h
where h.Nummer = @creditmemoNo";


        /// <summary>
        /// The SQL aliases must match these property names for Dapper to fill them.
        /// </summary>
        public string CreditmemoNo { get; set; }
        public string CustomerNo { get; set; }
        public string CustomerName { get; set; }
        public DateTime TransactionDate { get; set; }

        public static CreditmemoHead GetSingle(string no)
        {
            using (var cnn = Connection.DB)
            {
                // Single throws unless exactly one header has this number, so the method never
                // returns null.
                return cnn.Query<CreditmemoHead>(sqlSingle, new { creditmemoNo = no }).Single();
            }
        }

        public static List<CreditmemoHead> GetRowsWithForGroupInDaterange(string debtorPriceGroup, DateTime from, DateTime to)
        {
            using (var cnn = Connection.DB)
            {
                cnn.Open();
                return cnn.Query<CreditmemoHead>(sqlGroupInDaterange, new { debtorPriceGroup, from, to }).ToList();
            }
        }
    }
}
