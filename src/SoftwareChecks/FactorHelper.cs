/*
 * Builds display strings for a record from its name, sub-group, group, serial and table number,
 * adding each optional part only when its DisplayData flag equals 2. It also runs database work
 * chosen by AppSession.SelectedSoftware. ValidateSoftwareRules walks a fixed list of HasDuplicate
 * checks for that selection and stops at the first hit with a message box and false.
 * IsBalanceWithinLimit reads one row of debit and credit totals into the static TotalDebit and
 * TotalCredit fields and compares their difference with an amount. ExecuteSetupScripts and
 * ExecuteBaseScripts send fixed statement texts through ExecuteNonQuery2, with the set and order
 * again chosen by the selected software.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SoftwareChecks
{
    /// <summary>
    /// Has only static members; HasDuplicate, ExecuteNonQuery2 and the connection field are used
    /// without qualification, so they come through Common.AccessDatabase.
    /// </summary>
    class FactorHelper : Common.AccessDatabase
    {
        /// <summary>
        /// Appends the sub-group and then the group to the name, each preceded by the entry-95334
        /// text, and only when FactorSelectSub or FactorSelectGroup equals 2 and the part is not
        /// empty. With both flags at 2, name "A", sub-group "S" and group "", the result is A, the
        /// entry-95334 text, then S; with neither flag at 2 it is the name unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ComposeDisplayName(string name, string subGroup, string group)
        {
            string result = name;


            // A null subGroup passes the empty-string test, and concatenating null adds nothing,
            // so with the flag set the entry-95334 text is appended on its own.
            if (ValdaLor.Code.Utils.DisplayData.FactorSelectSub == 2 && subGroup != "")
            {
                result = result + StringTable.StringTable.GetText(95334) + subGroup;
            }
            // Group is checked after sub-group, so when both are shown the group comes last.
            if (ValdaLor.Code.Utils.DisplayData.FactorSelectGroup == 2 && group != "")
            {
                result = result + StringTable.StringTable.GetText(95334) + group;
            }

            return result;
        }




        /// <summary>
        /// Unlike ComposeDisplayName, group and sub-group go before the name, each followed by the
        /// entry-95334 text, and a different set of flags is read: FactorGroup, FactorSubGroup,
        /// FactorSerial and FactorTableNo, each acting only at value 2. The result runs group,
        /// sub-group, name, serial, table number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ComposeFullTitle(string name, string subGroup, string group, string serial, string tableNo)
        {
            // Starts empty rather than with the name so the optional prefixes can come first.
            string result = "";

            if (ValdaLor.Code.Utils.DisplayData.FactorGroup == 2 && group != "")
            {
                result = result + group + StringTable.StringTable.GetText(95334);
            }

            if (ValdaLor.Code.Utils.DisplayData.FactorSubGroup == 2 && subGroup != "")
            {
                result = result + subGroup + StringTable.StringTable.GetText(95334);
            }

            // The name has no flag check, so it is included even when it is empty.
            result = result + name;


            if (ValdaLor.Code.Utils.DisplayData.FactorSerial == 2 && serial != "")
            {
                // The serial is enclosed between the texts of entries 6972 and 7514.
                result = result + StringTable.StringTable.GetText(6972) + serial + StringTable.StringTable.GetText(7514);
            }

            if (ValdaLor.Code.Utils.DisplayData.FactorTableNo == 2 && tableNo != "")
            {
                // The table number gets the entry-29696 text in front, and each occurrence of the
                // entry-17620 text inside it is replaced by that same entry-29696 text, so the
                // prefix and the inner substitutions use one marker.
                result = result + StringTable.StringTable.GetText(29696) + tableNo.Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696));
            }

            return result;
        }




        /// <summary>
        /// Returns true only when no check that applies to the selected software reports a hit from
        /// HasDuplicate for recordId. On the first hit it shows an informational message under the
        /// shared caption and returns false, so later checks are not run. The blocks are separate
        /// ifs rather than else-ifs, so one selection can pass through more than one block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ValidateSoftwareRules(int recordId)
        {
            // Caption and column are read once and reused by the checks and messages below; only
            // the Coin block also uses a second column text.
            string caption = StringTable.StringTable.GetText(2208);
            string column = StringTable.StringTable.GetText(85124);

            // The negated chain of != tests means the selection is Accounting, AccountingPlus,
            // Factor, Asset or Taxpayer, and the || also admits AS. For example Factor enters this
            // block while Inventory skips it.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Accounting
                && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus
                && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor
                && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset
                && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer)
                || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                // Each check passes a different first text, the shared column and recordId to
                // HasDuplicate; a true result ends validation with that check's own message.
                if (HasDuplicate(StringTable.StringTable.GetText(95344), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(95366), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(95486), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(95510), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(95658), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(95686), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(95824), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(95848), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

            }




            // Entered for AccountingPlus, Inventory or AS, so AccountingPlus and AS run both this
            // block and the one above, while Inventory runs only this one.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus 
                && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(94342), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(95986), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }


                if (HasDuplicate(StringTable.StringTable.GetText(94486), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96088), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }



                if (HasDuplicate(StringTable.StringTable.GetText(94614), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96190), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }


                if (HasDuplicate(StringTable.StringTable.GetText(94764), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96310), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }


                if (HasDuplicate(StringTable.StringTable.GetText(96430), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96460), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }


                if (HasDuplicate(StringTable.StringTable.GetText(96566), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96596), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                // This check and the next share message 96704, so the user sees the same text for
                // either hit.
                if (HasDuplicate(StringTable.StringTable.GetText(88012), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96704), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(96810), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96704), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                // This check and the next share message 96840.
                if (HasDuplicate(StringTable.StringTable.GetText(88138), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96840), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(95120), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96840), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }


            }

            // Order is not among the values tested above, so it runs only this single check.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(96934), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(96960), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }

            // Bourse reuses the first two lookup texts of the first block, 95344 and 95486, but
            // shows its own messages.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(95344), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(97068), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(95486), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(97160), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }


            // Coin checks two lookup texts first against the shared column and then against the
            // entry-97252 column, four checks in all; the first two reuse the Bourse messages
            // 97068 and 97160.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(78170), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(97068), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(78192), column, recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(97160), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(78170), StringTable.StringTable.GetText(97252), recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(97276), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (HasDuplicate(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(97252), recordId))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(97382), caption, ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

            }

            // Reached when no applicable check hit, including for software values that match none
            // of the blocks.
            return true;
        }



        /// <summary>
        /// Set by IsBalanceWithinLimit on each call and left holding the last totals read, so
        /// callers can read them after the check; being static, they are shared by every caller.
        /// </summary>
        public static double TotalDebit, TotalCredit;

        /// <summary>
        /// Returns true when the debit total minus the credit total is below amount. For example
        /// debit 500 and credit 200 with amount 400 give 300 &lt; 400, true; with amount 300 the
        /// strict comparison gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsBalanceWithinLimit(int dateValue, int itemCode, double amount)
        {
            // The three filter fragments stay empty when itemCode is 0, so they then add nothing
            // to the query text.
            string str1 = "", str11 = "", str2 = "";

            if (itemCode != 0)
            {
                str1 = StringTable.StringTable.GetText(99686) + itemCode.ToString();
                str11 = StringTable.StringTable.GetText(99724) + itemCode.ToString();
                str2 = StringTable.StringTable.GetText(99764) + itemCode.ToString();
            }

            // Opened before the command is built and matched by connection.Close after the reader
            // is closed.
            ValdaLor.Code.Utils.OpenConnection();

            // str1 follows seven of the fragments, str11 and str2 one each, and dateValue is
            // appended last as a plain integer string.
            string sql = StringTable.StringTable.GetText(99804) + str1
                + StringTable.StringTable.GetText(100808) + str1
                + StringTable.StringTable.GetText(101226) + str1
                + StringTable.StringTable.GetText(101582) + str1
                + StringTable.StringTable.GetText(101930) + str1
                + StringTable.StringTable.GetText(102290) + str11
                + StringTable.StringTable.GetText(102840) + str2
                + StringTable.StringTable.GetText(103376) + str1
                + StringTable.StringTable.GetText(103720) + str1
                + StringTable.StringTable.GetText(104090) + dateValue.ToString();

            OleDbCommand cmd1 = new OleDbCommand(sql, connection);
            OleDbDataReader dr1 = cmd1.ExecuteReader();

            TotalDebit = 0;
            TotalCredit = 0;
            if (dr1.HasRows)
            {
                // Only the first row is read; any further rows are ignored.
                dr1.Read();
                // Parsed with the current culture; a null total from the database is taken as zero.
                TotalDebit = dr1[StringTable.StringTable.GetText(104332)] == DBNull.Value ? 0 : double.Parse(dr1[StringTable.StringTable.GetText(104332)].ToString());
                TotalCredit = dr1[StringTable.StringTable.GetText(104344)] == DBNull.Value ? 0 : double.Parse(dr1[StringTable.StringTable.GetText(104344)].ToString());
            }
            dr1.Close();

            connection.Close();

            // TotalDebit and TotalCredit start at zero on each call, so when the query returns no
            // row the comparison rests on a zero balance.
            if (TotalDebit - TotalCredit < amount)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Runs a fixed sequence of statement texts through ExecuteNonQuery2, picked by
        /// SelectedSoftware in three exclusive branches: Bourse or Coin, Order, or any other value,
        /// AS included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExecuteSetupScripts()
        {
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse
                || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                // Bourse and Coin differ only in this first statement, 98114 against 98212; the
                // next two are shared.
                string sql = StringTable.StringTable.GetText(98114);
                if(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
                {
                    sql = StringTable.StringTable.GetText(98212);
                }

                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(98312);
                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(98420);
                ExecuteNonQuery2(sql);
            }

            else if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                // Order runs four statements, the second of which, 98626, is also run by the final
                // branch.
                string sql = StringTable.StringTable.GetText(98536);
                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(98626);
                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(98736);
                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(98868);
                ExecuteNonQuery2(sql);
            }

            else
            {
                // Every other software runs these four, then three more when the test below admits
                // it.
                string sql = StringTable.StringTable.GetText(98950);
                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(99000);
                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(99102);
                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(98626);
                ExecuteNonQuery2(sql);

                // Same test as in ExecuteBaseScripts: Inventory, AccountingPlus or AS.
                if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory
                    && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus)
                    || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    sql = StringTable.StringTable.GetText(99240);
                    ExecuteNonQuery2(sql);

                    sql = StringTable.StringTable.GetText(99300);
                    ExecuteNonQuery2(sql);

                    sql = StringTable.StringTable.GetText(99350);
                    ExecuteNonQuery2(sql);
                }
            }
        }


        /// <summary>
        /// Always runs statement 99412, then two more only for Inventory, AccountingPlus or AS;
        /// nothing is read back and no result is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExecuteBaseScripts()
        {
            string sql = StringTable.StringTable.GetText(99412);
            ExecuteNonQuery2(sql);

            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory
                && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus)
                || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                sql = StringTable.StringTable.GetText(99490);
                ExecuteNonQuery2(sql);

                sql = StringTable.StringTable.GetText(99572);
                ExecuteNonQuery2(sql);
            }
        }
    }
}
