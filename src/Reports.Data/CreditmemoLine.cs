/*
 * Loads the item lines of one credit memo from ew$salgskreditnotalinje and maps each row onto this
 * class through the SQL column aliases. Each call uses its own connection and disposes it after
 * the query.
 */
using Dapper;
using Misadex.DataConn;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Data
{
    public class CreditmemoLine
    {
        /// <summary>
        /// Only lines whose type column equals 2 are selected, so lines with any other type are
        /// left out.
        /// </summary>
        const string sqlGetItemRowsForCreditmemo = @"select Bilagsnr CreditmemoNo, Nummer ItemNo, Antal Qty, Nettobeløb LineAmount, TransaktionsArt TransactionType from ew$salgskreditnotalinje l where l.bilagsnr = @creditmemoNo and l.[type] = 2";

        public string CreditmemoNo { get; set; }
        public string ItemNo { get; set; }
        public decimal Qty { get; set; }
        public decimal LineAmount { get; set; }
        public string TransactionType { get; set; }

        public static List<CreditmemoLine> GetItemRowsForInvoice(string creditmemoNo)
        {
            using (var cnn = Connection.DB)
            {
                // An unknown number yields an empty list, not null.
                return cnn.Query<CreditmemoLine>(sqlGetItemRowsForCreditmemo, new { creditmemoNo }).ToList();
            }
        }
    }
}
