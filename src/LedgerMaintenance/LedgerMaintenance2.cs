/*
 * Runs maintenance SQL against the Access connection shared through AccessDatabase, choosing which
 * statements to execute from Session.SelectedSoftware. Every SQL text and parameter name is looked
 * up in StringTable by numeric id. The date-based methods bind the date as an OleDb parameter, and
 * OleDb matches parameters by position, not by name. RecalculateBalances collects account ids,
 * computes each balance with CalculateBalance and writes it back. HasDataForDate opens the
 * connection itself and closes it before returning, while the other methods run commands on the
 * connection as they find it, so it must already be open.
 */
using ValdaLor.Code;
using Common;
using Session = SwaeoA7x5FVaEiLqbf.AppSession;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

namespace LedgerMaintenance {
    using StringTable;

    internal class LedgerMaintenance2 : AccessDatabase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckEditionPermissions() {
            AccessDatabase.ExecuteNonQuery2(StringTable.GetText(71198));
            if (!(Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Check && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus) || Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) {
                AccessDatabase.ExecuteNonQuery2(StringTable.GetText(71250));
                AccessDatabase.ExecuteNonQuery2(StringTable.GetText(71302));
            }
            if (!(Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Finance && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus) || Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) {
                AccessDatabase.ExecuteNonQuery2(StringTable.GetText(71356));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowSoftwareNotes() {
            if (Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse || Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin) {
                var sql = StringTable.GetText(71406);
                AccessDatabase.ExecuteNonQuery2(sql);
                if (Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse) {
                    sql = StringTable.GetText(71484);
                    AccessDatabase.ExecuteNonQuery2(sql);
                }
            } else {
                var sql = StringTable.GetText(71586);
                AccessDatabase.ExecuteNonQuery2(sql);
                sql = StringTable.GetText(71630);
                AccessDatabase.ExecuteNonQuery2(sql);
                if (Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Check) {
                    sql = StringTable.GetText(72008);
                    AccessDatabase.ExecuteNonQuery2(sql);
                    sql = StringTable.GetText(71484);
                    AccessDatabase.ExecuteNonQuery2(sql);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearDataForDate(DateTime date) {
            var sql = StringTable.GetText(72102);
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            command.Parameters.AddWithValue(StringTable.GetText(72210), date);
            command.ExecuteNonQuery();
            if (!(Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Check && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus) || Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) {
                sql = StringTable.GetText(72224);
                command = new OleDbCommand(sql, AccessDatabase.connection);
                command.Parameters.AddWithValue(StringTable.GetText(72210), date);
                command.ExecuteNonQuery();
                sql = StringTable.GetText(72326);
                command = new OleDbCommand(sql, AccessDatabase.connection);
                command.Parameters.AddWithValue(StringTable.GetText(72210), date);
                command.ExecuteNonQuery();
            }
            if (!(Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Finance && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus) || Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) {
                sql = StringTable.GetText(72430);
                command = new OleDbCommand(sql, AccessDatabase.connection);
                command.Parameters.AddWithValue(StringTable.GetText(72210), date);
                command.ExecuteNonQuery();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RecalculateBalances(DateTime date) {
            var ids = new List<int>();
            var sql = StringTable.GetText(72534);
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            var reader = command.ExecuteReader();
            while (reader.Read()) {
                // int.Parse throws if the column is null, because DBNull.ToString() gives an empty
                // string.
                ids.Add(int.Parse(reader[StringTable.GetText(72614)].ToString()));
            }
            // Ids are read in full and the reader is closed before the loop, so none of the later
            // balance queries or updates runs while this reader is open on the shared connection.
            reader.Close();
            foreach (var id in ids) {
                double balance = CalculateBalance(id, date);
                sql = StringTable.GetText(72630);
                command = new OleDbCommand(sql, AccessDatabase.connection);
                // OleDb binds by position, so the balance must be added before the id to match the
                // order of the placeholders in the statement.
                command.Parameters.AddWithValue(StringTable.GetText(72788), balance);
                command.Parameters.AddWithValue(StringTable.GetText(72824), id);
                command.ExecuteNonQuery();
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double CalculateBalance(int accountId, DateTime? date) {
            var prefix = StringTable.GetText(66412);
            if (accountId == -1) {
                prefix = StringTable.GetText(72842);
                accountId = 0;
            }
            var filter1 = "";
            var filter2 = "";
            string filter3 = "", baseFilter = "";
            try {
                // Each filter is a fixed head, then the prefix and the id, then a shared tail. For
                // example, with accountId 7 the result is fragment + prefix + "7" + tail.
                filter1 = StringTable.GetText(72878) + prefix + accountId.ToString() +
                         StringTable.GetText(72864);
                filter2 = StringTable.GetText(72900) + prefix + accountId.ToString() + StringTable.GetText(72864);
                filter3 = StringTable.GetText(72922) + prefix + accountId.ToString() + StringTable.GetText(72864);
                baseFilter = StringTable.GetText(72942) + prefix + accountId.ToString();
            } catch { }
            var balance = 0d;
            var sql = StringTable.GetText(72974) + baseFilter;
            if (date != null) {
                sql += StringTable.GetText(73210) + filter1 + StringTable.GetText(73446) + filter2 +
                     StringTable.GetText(73716);
                // Holds for Accounting, AccountingPlus, Check or AS. The next test widens the set
                // to Accounting, AccountingPlus, Finance, Loan or AS, and AS alone gets a further
                // fragment, so AS collects every optional fragment.
                if (!(Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Check) || Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) {
                    sql += StringTable.GetText(73802) + filter3 + StringTable.GetText(74050) + filter3 +
                        StringTable.GetText(74458);
                }
                if (!(Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Finance && Session.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Loan) || Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) {
                    sql += StringTable.GetText(74678) + filter3 + StringTable.GetText(74942) + filter3 +
                         StringTable.GetText(75246) + filter3 + StringTable.GetText(75562) + filter3 +
                         StringTable.GetText(75864);
                }
                if (Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) {
                    sql += StringTable.GetText(75956) + filter3 + StringTable.GetText(76224);
                }
            }
            sql += StringTable.GetText(76312);
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            if (date != null) {
                // The parameter is only added when the date fragments, which hold its placeholder,
                // were appended.
                command.Parameters.AddWithValue(StringTable.GetText(76338), date.Value);
            }
            var reader = command.ExecuteReader();
            if (reader.HasRows) {
                reader.Read();
                // A null aggregate reads as an empty string through DBNull.ToString(), so the
                // balance stays 0 and double.Parse is not called.
                if (reader[StringTable.GetText(76354)].ToString() != "") {
                    balance = double.Parse(reader[StringTable.GetText(76354)].ToString());
                }
            }
            reader.Close();
            // The comparison with the default prefix means this extra amount is only added when
            // accountId was not -1, and only for Loan or AS.
            if ((Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan ||
                 Session.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) &&
                prefix == StringTable.GetText(66412)) {
                var idList = "";
                sql = StringTable.GetText(76378);
                command = new OleDbCommand(sql, AccessDatabase.connection);
                command.Parameters.AddWithValue(StringTable.GetText(72210), date);
                reader = command.ExecuteReader();
                while (reader.Read()) {
                    // Each row adds a head fragment, the row's value and a tail fragment to a
                    // growing list that is later spliced into SQL text.
                    idList = idList + StringTable.GetText(77022) + reader[StringTable.GetText(77058)].ToString() +
                         StringTable.GetText(77086);
                }
                reader.Close();
                // Skipping the empty case matters: Substring with a negative length would throw,
                // and with no rows there is nothing to add.
                if (idList != "") {
                    // Removes the last three characters of the list before it is used twice in the
                    // follow-up query.
                    idList = idList.Substring(0, idList.Length - 3);
                    sql = StringTable.GetText(77098) + idList + StringTable.GetText(77368) + idList +
                        StringTable.GetText(77730);
                    command = new OleDbCommand(sql, AccessDatabase.connection);
                    reader = command.ExecuteReader();
                    if (reader.Read()) {
                        if (reader[StringTable.GetText(76354)].ToString() != "") {
                            // This result is added to the balance from the main query, not used in
                            // place of it.
                            balance += double.Parse(reader[StringTable.GetText(76354)].ToString());
                        }
                    }
                    reader.Close();
                }
            }
            return balance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasDataForDate(DateTime date) {
            // Opens the connection here; it is closed again at the end, so a caller that runs
            // other methods of this class afterwards has to reopen it.
            Utils.OpenConnection();
            var found = false;
            var sql = StringTable.GetText(77840);
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            command.Parameters.AddWithValue(StringTable.GetText(72210), date);
            var reader = command.ExecuteReader();
            if (reader.HasRows) {
                found = true;
            }
            reader.Close();
            sql = StringTable.GetText(78004);
            command = new OleDbCommand(sql, AccessDatabase.connection);
            command.Parameters.AddWithValue(StringTable.GetText(72210), date);
            reader = command.ExecuteReader();
            if (reader.HasRows) {
                found = true;
            }
            reader.Close();
            AccessDatabase.connection.Close();
            return found;
        }
    }
}
