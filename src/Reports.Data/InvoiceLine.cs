/*
 * Fetches the item lines of one sales invoice from ew$salgsfakturalinie and maps them onto these
 * properties by column alias. The connection is disposed after the query.
 */
using Dapper;
using Misadex.DataConn;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Data
{
    public class InvoiceLine
    {
        /// <summary>
        /// Rows are limited to the given document number and to a type column of 2.
        /// </summary>
        const string sqlGetItemRowsForInvoice = @"select Bilagsnr InvoiceNo, Nummer ItemNo, Antal Qty, Nettobeløb LineAmount, TransaktionsArt TransactionType from ew$salgsfakturalinie l where l.bilagsnr = @invoiceNo and l.[type] = 2";

        public string InvoiceNo { get; set; }
        public string ItemNo { get; set; }
        public decimal Qty { get; set; }
        public decimal LineAmount { get; set; }
        public string TransactionType { get; set; }

        public static List<InvoiceLine> GetItemRowsForInvoice(string invoiceNo)
        {
            using (var cnn = Connection.DB)
            {
                // An invoice with no matching lines gives an empty list.
                return cnn.Query<InvoiceLine>(sqlGetItemRowsForInvoice, new { invoiceNo }).ToList();
            }
        }
    }
}
