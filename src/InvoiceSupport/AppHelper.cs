/*
 * Provides static helpers for an OLE DB database where command texts, column names and parameter
 * names all come from StringTable.StringTable.GetText, and most branches depend on
 * AppSession.SelectedSoftware. Two methods build display text from DisplayData switches. One gates
 * an action on a series of HasDuplicate checks, and three run setup commands through
 * ExecuteNonQuery2. The rest read or update rows over the shared connection. IsBalanceBelowLimit,
 * GetAccountBalance and SendAutoSms open the connection through Utils.OpenConnection and close it
 * themselves; ArchiveDailyData, CopyRecordsForDate and GetOpeningBalance use the connection as
 * they find it, so it must already be open.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using static ValdaLor.Code.Utils;
using static ValdaLor.Classes.Constants;
using ValdaLor.Controls;
using PersianDateUtilities;
using SwaeoA7x5FVaEiLqbf;

namespace InvoiceSupport;

/// <summary>
/// Derives from Common.AccessDatabase, and every field and method declared directly in it is
/// static, so callers never need an instance.
/// </summary>
internal class AppHelper : Common.AccessDatabase
{
    /// <summary>
    /// Debit total from the last IsBalanceBelowLimit call, which resets it to zero before reading.
    /// It stays zero when the query returns no row or a null value, and callers can read it after
    /// the call returns.
    /// </summary>
    public static double DebitTotal;

    /// <summary>
    /// Credit counterpart of DebitTotal, set and reset the same way by IsBalanceBelowLimit, which
    /// subtracts it from DebitTotal.
    /// </summary>
    public static double CreditTotal;

    /// <summary>
    /// Starts from a and appends c, then d, each preceded by separator text 95334. A part is added
    /// only when its DisplayData switch equals 2 and the value is not the empty string. For
    /// example, a "A", c "B" and d "" with FactorSelectSub at 2 give "A" + separator + "B".
    /// </summary>
    public static string ComposeSelectionLabel(string a, string c, string d)
    {
        var text = a;
        if (DisplayData.FactorSelectSub == 2 && c != "")
        {
            text = text + StringTable.StringTable.GetText(95334) + c;
        }

        if (DisplayData.FactorSelectGroup == 2 && d != "")
        {
            text = text + StringTable.StringTable.GetText(95334) + d;
        }

        return text;
    }

    /// <summary>
    /// Builds the text in a fixed order: d, then c, each followed by separator 95334; then a; then
    /// e wrapped between texts 6972 and 7514; then m prefixed by text 29696. Each optional part
    /// needs its DisplayData switch at 2 and a non-empty value, so with every switch off the result
    /// is just a.
    /// </summary>
    public static string ComposeFactorDescription(string a, string c, string d, string e, string m)
    {
        var text = "";
        if (DisplayData.FactorGroup == 2 && d != "")
        {
            text = text + d + StringTable.StringTable.GetText(95334);
        }

        if (DisplayData.FactorSubGroup == 2 && c != "")
        {
            text = text + c + StringTable.StringTable.GetText(95334);
        }

        text += a;
        if (DisplayData.FactorSerial == 2 && e != "")
        {
            text = text + StringTable.StringTable.GetText(6972) + e + StringTable.StringTable.GetText(7514);
        }

        if (DisplayData.FactorTableNo == 2 && m != "")
        {
            // Inside m, each occurrence of text 17620 is replaced by text 29696, the same text
            // that is used as the prefix.
            text = text + StringTable.StringTable.GetText(29696) + m.Replace(StringTable.StringTable.GetText(17620),
                StringTable.StringTable.GetText(29696));
        }

        return text;
    }

    /// <summary>
    /// Returns false at the first HasDuplicate call that returns true, after showing the matching
    /// information message. It returns true only when no check in the blocks that apply to the
    /// selected software matches. The value a is passed unchanged to every check, and the order of
    /// the checks decides which message the user sees when several would match.
    /// </summary>
    public static bool ValidateSoftwareAccess(int a)
    {
        // && binds tighter than ||, so this block runs for any software other than Accounting,
        // AccountingPlus, Factor and Taxpayer, and always for AS.
        if (AppSession.SelectedSoftware != Softwares.Accounting &&
            AppSession.SelectedSoftware != Softwares.AccountingPlus &&
            AppSession.SelectedSoftware != Softwares.Factor &&
            AppSession.SelectedSoftware != Softwares.Taxpayer || AppSession.SelectedSoftware == Softwares.AS)
        {
            // Every check in this block and the next passes the same second argument, text 85124,
            // and varies only the first.
            if (HasDuplicate(StringTable.StringTable.GetText(95344), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(95366), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(95486), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(95510), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(95658), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(95686), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(95824), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(95848), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
        }

        // Same precedence: this runs for any software other than AccountingPlus and Inventory, and
        // always for AS. A software outside both exclusion lists, such as Order, goes through both
        // blocks before reaching its own block below.
        if (AppSession.SelectedSoftware != Softwares.AccountingPlus && AppSession.SelectedSoftware != Softwares.Inventory ||
            AppSession.SelectedSoftware == Softwares.AS)
        {
            if (HasDuplicate(StringTable.StringTable.GetText(94342), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(95986), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(94486), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96088), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(94614), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96190), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(94764), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96310), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(96430), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96460), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(96566), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96596), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(88012), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96704), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            // Shares message 96704 with the check above, just as the check at 153 shares 96840
            // with the one at 147. Each pair differs only in the first argument.
            if (HasDuplicate(StringTable.StringTable.GetText(96810), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96704), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(88138), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96840), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(95120), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96840), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
        }

        if (AppSession.SelectedSoftware == Softwares.Order)
        {
            if (HasDuplicate(StringTable.StringTable.GetText(96934), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(96960), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
        }

        // Bourse reuses the first two arguments of the first block, with its own messages 97068
        // and 97160. Bourse is outside both exclusion lists above, so it reaches this block only
        // after all of their checks return false.
        if (AppSession.SelectedSoftware == Softwares.Bourse)
        {
            if (HasDuplicate(StringTable.StringTable.GetText(95344), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(97068), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(95486), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(97160), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
        }

        // Coin checks two first arguments against two second arguments, 85124 and 97252, giving
        // four combinations. The first two share messages 97068 and 97160 with the Bourse block.
        if (AppSession.SelectedSoftware == Softwares.Coin)
        {
            if (HasDuplicate(StringTable.StringTable.GetText(78170), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(97068), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(97160), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(78170), StringTable.StringTable.GetText(97252), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(97276), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            if (HasDuplicate(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(97252), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(97382), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
        }

        // Reached only when every applicable check returned false.
        return true;
    }

    /// <summary>
    /// Runs setup commands in sequence through ExecuteNonQuery2. Four run for every software; then
    /// either four more (for anything but Bourse and Coin) or one (for Bourse and Coin); then one
    /// last command outside Taxpayer, Accounting and AccountingPlus, with AS included. For example,
    /// Coin runs six commands and Accounting runs eight.
    /// </summary>
    public static void CreateSchemaTables()
    {
        var a = StringTable.StringTable.GetText(97488);
        ExecuteNonQuery2(a);
        a = StringTable.StringTable.GetText(97530);
        ExecuteNonQuery2(a);
        a = StringTable.StringTable.GetText(97584);
        ExecuteNonQuery2(a);
        a = StringTable.StringTable.GetText(97628);
        ExecuteNonQuery2(a);
        if (AppSession.SelectedSoftware != Softwares.Bourse && AppSession.SelectedSoftware != Softwares.Coin)
        {
            a = StringTable.StringTable.GetText(97684);
            ExecuteNonQuery2(a);
            a = StringTable.StringTable.GetText(97728);
            ExecuteNonQuery2(a);
            a = StringTable.StringTable.GetText(97784);
            ExecuteNonQuery2(a);
            a = StringTable.StringTable.GetText(97832);
            ExecuteNonQuery2(a);
        }
        else
        {
            a = StringTable.StringTable.GetText(97892);
            ExecuteNonQuery2(a);
        }

        if (AppSession.SelectedSoftware != Softwares.Taxpayer &&
            AppSession.SelectedSoftware != Softwares.Accounting &&
            AppSession.SelectedSoftware != Softwares.AccountingPlus || AppSession.SelectedSoftware == Softwares.AS)
        {
            a = StringTable.StringTable.GetText(98074);
            ExecuteNonQuery2(a);
        }
    }

    /// <summary>
    /// Picks one of three command sets by software and runs each command in order through
    /// ExecuteNonQuery2. Bourse and Coin run three and Order runs four. Every other software runs
    /// four, plus three more unless it is Inventory or AccountingPlus; AS always gets them.
    /// </summary>
    public static void CreateSupportTables()
    {
        if (AppSession.SelectedSoftware == Softwares.Bourse || AppSession.SelectedSoftware == Softwares.Coin)
        {
            var c = StringTable.StringTable.GetText(98114);
            // Coin replaces only the first command of the Bourse set; the other two commands are
            // shared.
            if (AppSession.SelectedSoftware == Softwares.Coin)
            {
                c = StringTable.StringTable.GetText(98212);
            }
            ExecuteNonQuery2(c);
            c = StringTable.StringTable.GetText(98312);
            ExecuteNonQuery2(c);
            c = StringTable.StringTable.GetText(98420);
            ExecuteNonQuery2(c);
        }
        else if (AppSession.SelectedSoftware == Softwares.Order)
        {
            var m = StringTable.StringTable.GetText(98536);
            ExecuteNonQuery2(m);
            m = StringTable.StringTable.GetText(98626);
            ExecuteNonQuery2(m);
            m = StringTable.StringTable.GetText(98736);
            ExecuteNonQuery2(m);
            m = StringTable.StringTable.GetText(98868);
            ExecuteNonQuery2(m);
        }
        else
        {
            var o = StringTable.StringTable.GetText(98950);
            ExecuteNonQuery2(o);
            o = StringTable.StringTable.GetText(99000);
            ExecuteNonQuery2(o);
            o = StringTable.StringTable.GetText(99102);
            ExecuteNonQuery2(o);
            // Text 98626 is also the second command of the Order branch, so this command runs for
            // Order and for this default branch alike.
            o = StringTable.StringTable.GetText(98626);
            ExecuteNonQuery2(o);
            if (AppSession.SelectedSoftware != Softwares.Inventory && AppSession.SelectedSoftware != Softwares.AccountingPlus || AppSession.SelectedSoftware == Softwares.AS)
            {
                o = StringTable.StringTable.GetText(99240);
                ExecuteNonQuery2(o);
                o = StringTable.StringTable.GetText(99300);
                ExecuteNonQuery2(o);
                o = StringTable.StringTable.GetText(99350);
                ExecuteNonQuery2(o);
            }
        }
    }

    /// <summary>
    /// Runs one command for every software, and two more unless the software is Inventory or
    /// AccountingPlus, with AS always included. Factor, for example, runs all three.
    /// </summary>
    public static void UpgradeSchemaColumns()
    {
        var a = StringTable.StringTable.GetText(99412);
        ExecuteNonQuery2(a);
        if (AppSession.SelectedSoftware != Softwares.Inventory && AppSession.SelectedSoftware != Softwares.AccountingPlus || AppSession.SelectedSoftware == Softwares.AS)
        {
            a = StringTable.StringTable.GetText(99490);
            ExecuteNonQuery2(a);
            a = StringTable.StringTable.GetText(99572);
            ExecuteNonQuery2(a);
        }
    }

    /// <summary>
    /// Reads debit and credit totals for a and returns true when debit minus credit is below d. For
    /// example, totals 500 and 200 with d 400 give 300 &lt; 400, so the result is true. If no row
    /// comes back, both totals stay 0 and the result is 0 &lt; d. Opens the connection itself and
    /// closes it before returning.
    /// </summary>
    public static bool IsBalanceBelowLimit(int a, int c, double d)
    {
        string text = "";
        var text2 = "";
        var text3 = "";
        // Each fragment is its own prefix text followed by c. When c is 0 all three stay empty and
        // the query is built without them. text appears in seven places in the query, text2 and
        // text3 in one each.
        if (c != 0)
        {
            text = StringTable.StringTable.GetText(99686) + c;
            text2 = StringTable.StringTable.GetText(99724) + c;
            text3 = StringTable.StringTable.GetText(99764) + c;
        }

        Utils.OpenConnection();
        // Concatenates fixed pieces with the fragments and ends with a, so a and c become part of
        // the command text rather than parameters.
        var cm = StringTable.StringTable.GetText(99804) + text +
                 StringTable.StringTable.GetText(100808) + text + StringTable.StringTable.GetText(101226) +
                 text + StringTable.StringTable.GetText(101582) + text + StringTable.StringTable.GetText(101930) +
                 text + StringTable.StringTable.GetText(102290) + text2 +
                 StringTable.StringTable.GetText(102840) + text3 +
                 StringTable.StringTable.GetText(103376) + text + StringTable.StringTable.GetText(103720) + text +
                 StringTable.StringTable.GetText(104090) + a;
        var oleDbCommand = new OleDbCommand(cm, connection);
        var oleDbDataReader = oleDbCommand.ExecuteReader();
        DebitTotal = 0;
        CreditTotal = 0;
        if (oleDbDataReader.HasRows)
        {
            // Only the first row is read; any further rows are ignored.
            oleDbDataReader.Read();
            // A null total from the database is taken as zero.
            DebitTotal = oleDbDataReader[StringTable.StringTable.GetText(104332)] == DBNull.Value ? 0 : double.Parse(oleDbDataReader[StringTable.StringTable.GetText(104332)].ToString());
            // double.Parse uses the current culture, so the column's text must follow that
            // culture's number format.
            CreditTotal = oleDbDataReader[StringTable.StringTable.GetText(104344)] == DBNull.Value ? 0 : double.Parse(oleDbDataReader[StringTable.StringTable.GetText(104344)].ToString());
        }

        oleDbDataReader.Close();
        connection.Close();
        return DebitTotal - CreditTotal < d;
    }

    /// <summary>
    /// Returns one column from the first row of a query ending in a. It returns 0.0 when there is
    /// no row or the column text is empty, which is what DBNull gives through ToString. Opens and
    /// closes the connection itself.
    /// </summary>
    public static double GetAccountBalance(int a)
    {
        Utils.OpenConnection();
        double result = 0.0;
        var cm = StringTable.StringTable.GetText(104362) + a;
        var oleDbCommand = new OleDbCommand(cm, connection);
        var oleDbDataReader = oleDbCommand.ExecuteReader();
        if (oleDbDataReader.HasRows)
        {
            oleDbDataReader.Read();
            if (oleDbDataReader[StringTable.StringTable.GetText(105814)].ToString() != "")
            {
                result = double.Parse(oleDbDataReader[StringTable.StringTable.GetText(105814)].ToString());
            }
        }

        oleDbDataReader.Close();
        connection.Close();
        return result;
    }

    /// <summary>
    /// Runs a fixed series of commands on the already open connection, alternating between commands
    /// bound to the date a and commands with no parameters. It neither opens nor closes the
    /// connection. The software conditions match CreateSchemaTables: four more commands for
    /// anything but Bourse and Coin, and one last command outside Taxpayer, Accounting and
    /// AccountingPlus, with AS included.
    /// </summary>
    public static void ArchiveDailyData(DateTime a)
    {
        var cm = StringTable.StringTable.GetText(105836);
        var oleDbCommand = new OleDbCommand(cm, connection);
        // OLE DB binds parameters by position rather than by name, so each of these commands takes
        // the date as its only value whatever the name text 72210 is.
        oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), a);
        oleDbCommand.ExecuteNonQuery();
        cm = StringTable.StringTable.GetText(105924);
        oleDbCommand = new OleDbCommand(cm, connection);
        oleDbCommand.ExecuteNonQuery();
        cm = StringTable.StringTable.GetText(106156);
        oleDbCommand = new OleDbCommand(cm, connection);
        oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), a);
        oleDbCommand.ExecuteNonQuery();
        cm = StringTable.StringTable.GetText(106248);
        oleDbCommand = new OleDbCommand(cm, connection);
        oleDbCommand.ExecuteNonQuery();
        if (AppSession.SelectedSoftware != Softwares.Bourse && AppSession.SelectedSoftware != Softwares.Coin)
        {
            cm = StringTable.StringTable.GetText(106488);
            oleDbCommand = new OleDbCommand(cm, connection);
            oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), a);
            oleDbCommand.ExecuteNonQuery();
            cm = StringTable.StringTable.GetText(106580);
            oleDbCommand = new OleDbCommand(cm, connection);
            oleDbCommand.ExecuteNonQuery();
            cm = StringTable.StringTable.GetText(106820);
            oleDbCommand = new OleDbCommand(cm, connection);
            oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), a);
            oleDbCommand.ExecuteNonQuery();
            cm = StringTable.StringTable.GetText(106920);
            oleDbCommand = new OleDbCommand(cm, connection);
            oleDbCommand.ExecuteNonQuery();
        }

        if (AppSession.SelectedSoftware != Softwares.Taxpayer &&
            AppSession.SelectedSoftware != Softwares.Accounting &&
            AppSession.SelectedSoftware != Softwares.AccountingPlus || AppSession.SelectedSoftware == Softwares.AS)
        {
            cm = StringTable.StringTable.GetText(107184);
            oleDbCommand = new OleDbCommand(cm, connection);
            oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), a);
            oleDbCommand.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Reads every row for the date a into a list, closes the reader, then runs one update per
    /// collected row using its Amount and RecordId. Needs the connection open and leaves it open.
    /// </summary>
    public static void CopyRecordsForDate(DateTime a)
    {
        var list = new List<PaymentRecord>();
        var cm = StringTable.StringTable.GetText(107274);
        var oleDbCommand = new OleDbCommand(cm, connection);
        oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(72210), a);
        var oleDbDataReader = oleDbCommand.ExecuteReader();
        while (oleDbDataReader.Read())
        {
            // Only RecordId and Amount are set; the other fields keep their default zero.
            PaymentRecord item = default(PaymentRecord);
            item.RecordId = int.Parse(oleDbDataReader[StringTable.StringTable.GetText(113790)].ToString());
            item.Amount = double.Parse(oleDbDataReader[StringTable.StringTable.GetText(113800)].ToString());
            list.Add(item);
        }

        // The reader must be closed first, because an OleDbConnection serving an open reader
        // cannot run other commands.
        oleDbDataReader.Close();
        foreach (var current in list)
        {
            cm = StringTable.StringTable.GetText(113826);
            oleDbCommand = new OleDbCommand(cm, connection);
            // Amount is added before RecordId, and this order is the order in which OLE DB binds
            // them to the command's placeholders.
            oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(113994), current.Amount);
            oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(81478), current.RecordId);
            oleDbCommand.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Builds its query from two texts, inserting a third between them when the software is AS, and
    /// binds a as the single parameter. Returns one column from the first row, or 0.0 when there is
    /// no row or the column text is empty. Uses the connection as found and does not close it.
    /// </summary>
    public static double GetOpeningBalance(int a)
    {
        double result = 0.0;
        var cm = StringTable.StringTable.GetText(114026);
        if (AppSession.SelectedSoftware == Softwares.AS)
        {
            cm += StringTable.StringTable.GetText(116482);
        }

        cm += StringTable.StringTable.GetText(119676);
        var oleDbCommand = new OleDbCommand(cm, connection);
        oleDbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), a);
        var oleDbDataReader = oleDbCommand.ExecuteReader();
        if (oleDbDataReader.HasRows)
        {
            oleDbDataReader.Read();
            if (oleDbDataReader[StringTable.StringTable.GetText(119684)].ToString() != "")
            {
                result = double.Parse(oleDbDataReader[StringTable.StringTable.GetText(119684)].ToString());
            }
        }

        oleDbDataReader.Close();
        return result;
    }

    /// <summary>
    /// Does nothing unless AppSession.SmsSections holds a section with ID 38 whose AutoSend is set.
    /// Otherwise it fills that section's template by replacing placeholder texts with values from
    /// the first row of a query ending in a. It then passes one row column and the filled text to
    /// SMS.SendSMS. With no row, the template is sent unfilled and the first argument is empty.
    /// </summary>
    public static void SendAutoSms(int a)
    {
        // The predicate is created on first use and cached in SmsSectionFilter.CachedPredicate, so
        // later calls reuse the same delegate.
        var sMSSection = Array.Find(AppSession.SmsSections,
            SmsSectionFilter.CachedPredicate ?? (SmsSectionFilter.CachedPredicate =
                SmsSectionFilter.Instance.IsTargetSection));
        if (sMSSection == null || !sMSSection.AutoSend)
        {
        }
        else
        {
            var text = sMSSection.Text;
            var text2 = "";
            Utils.OpenConnection();
            var cm = StringTable.StringTable.GetText(119704) + a;
            var oleDbCommand = new OleDbCommand(cm, connection);
            var oleDbDataReader = oleDbCommand.ExecuteReader();
            if (oleDbDataReader.Read())
            {
                text2 = oleDbDataReader[StringTable.StringTable.GetText(120442)].ToString();
                text = text.Replace(StringTable.StringTable.GetText(120470),
                    oleDbDataReader[StringTable.StringTable.GetText(120488)].ToString());
                text = text.Replace(StringTable.StringTable.GetText(120498),
                    oleDbDataReader[StringTable.StringTable.GetText(120512)].ToString());
                text = text.Replace(StringTable.StringTable.GetText(120536),
                    oleDbDataReader[StringTable.StringTable.GetText(120568)].ToString());
                // The column is cast directly to DateTime, so a null value here throws an
                // InvalidCastException instead of leaving the placeholder.
                text = text.Replace(StringTable.StringTable.GetText(120600),
                    DateFormatter.FormatDateByLanguage((DateTime)oleDbDataReader[StringTable.StringTable.GetText(120618)]));
                text = text.Replace(StringTable.StringTable.GetText(120638),
                    Utils.ToNumberString(
                        double.Parse(oleDbDataReader[StringTable.StringTable.GetText(120654)].ToString()), true));
                text = text.Replace(StringTable.StringTable.GetText(120676),
                    oleDbDataReader[StringTable.StringTable.GetText(120708)].ToString());
                text = text.Replace(StringTable.StringTable.GetText(120732),
                    oleDbDataReader[StringTable.StringTable.GetText(120754)].ToString());
                // This placeholder takes today's date rather than a row value.
                text = text.Replace(StringTable.StringTable.GetText(120774),
                    DateFormatter.FormatDateByLanguage(DateTime.Today));
                if (AppSession.SelectedSoftware == Softwares.Accounting ||
                    AppSession.SelectedSoftware == Softwares.AccountingPlus)
                {
                    // Only Accounting and AccountingPlus fill this placeholder. A negative opening
                    // balance is shown as its absolute value and anything else as zero, so -1500
                    // becomes 1500 and 200 becomes 0.
                    var num = GetOpeningBalance(
                        int.Parse(oleDbDataReader[StringTable.StringTable.GetText(78590)].ToString()));
                    if (num < 0.0)
                    {
                        num *= -1.0;
                    }
                    else
                    {
                        num = 0.0;
                    }

                    text = text.Replace(StringTable.StringTable.GetText(120804),
                        Utils.ToNumberString(num, true));
                }
            }

            // The reader and connection are closed before sending, so SendSMS runs with the
            // connection closed.
            oleDbDataReader.Close();
            connection.Close();
            var text3 = "";
            SMS.SendSMS(text2, text, out text3);
        }
    }

    /// <summary>
    /// Holds the single instance whose IsTargetSection method backs the predicate that SendAutoSms
    /// caches.
    /// </summary>
    [Serializable]
    private sealed class SmsSectionFilter
    {
        public static readonly SmsSectionFilter Instance = new SmsSectionFilter();

        public static Predicate<SMSSection> CachedPredicate;

        /// <summary>
        /// Matches only the section whose ID is 38.
        /// </summary>
        internal bool IsTargetSection(SMSSection a)
        {
            return a.ID == 38;
        }
    }

    /// <summary>
    /// Value type for one row read by CopyRecordsForDate, which creates each with
    /// default(PaymentRecord) and sets only RecordId and Amount.
    /// </summary>
    private struct PaymentRecord
    {
        public int Sequence;

        public int GroupCode;

        public int SerialNumber;

        public double Weight;

        public int RecordId;

        public double Amount;

        public int Rank;

        public double Ratio;

        public int Position;

        public double Factor;
    }
}
