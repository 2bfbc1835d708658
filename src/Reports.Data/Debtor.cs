/*
 * Looks up debtors in ew$debitor, either a single debtor by number or every member of a debtor
 * price group. Each call runs on its own connection, which is disposed afterwards.
 */
using Dapper;
using Misadex.DataConn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Data
{
    public class Debtor
    {
        const string sqlGroup = @"select Nummer DebtorNo, Navn DebtorName, DebitorPrisGruppe DebtorPriceGroup, [VoresKontonr] AccountNo from ew$debitor where debitorprisgruppe = @DebtorPriceGroup";
        const string sqlSingle = @"select Nummer DebtorNo, Navn DebtorName, DebitorPrisGruppe DebtorPriceGroup, [VoresKontonr] AccountNo from ew$debitor where nummer = @debtorNo";

        public string DebtorNo { get; set; }
        public string DebtorName { get; set; }
        public string DebtorPriceGroup { get; set; }
        public string AccountNo { get; set; }

        public static Debtor GetSingle(string debtorNo)
        {
            using (var cnn = Connection.DB)
            {
                // Single throws if the number matches no row or more than one, so callers never
                // receive null.
                return cnn.Query<Debtor>(sqlSingle, new { debtorNo }).Single();
            }
        }

        public static List<Debtor> GetRowsForPriceGroup(string debtorPriceGroup)
        {
            using (var cnn = Connection.DB)
            {
                cnn.Open();
                // The anonymous member is named DebtorPriceGroup to match the @DebtorPriceGroup
                // parameter. A group with no members gives an empty list.
                return cnn.Query<Debtor>(sqlGroup, new { DebtorPriceGroup = debtorPriceGroup }).ToList();
            }

        }
    }
}
