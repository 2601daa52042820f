/*
 * Brings an OLE DB database schema and its contents up to date, and also serves a few read queries
 * and builds a report page. Every SQL statement, column name and text fragment comes from
 * StringTable by numeric id. All members are static and share the one `connection` from the base
 * class. Each public method opens that connection with Utils.OpenConnection and closes it before
 * returning. Private helpers expect it to be open already. ApplyVersionUpgrades compares the
 * stored version with a series of thresholds and runs each matching Create*Tables step in a fixed
 * order. Each step takes a backup first and then runs its statements in sequence.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using Common;
using DetailedRecords;
using ValdaLor.Code;
using LicenseChecks;
using SubscriptionRecords;
using SwaeoA7x5FVaEiLqbf;

namespace Database.Maintenance
{
    /// <summary>
    /// Every member is static, so the helpers here act on the single shared `connection`. None of
    /// them takes a connection as a parameter.
    /// </summary>
    internal class DatabaseUpgrader : AccessDatabase
    {
        #region 升级时，添加新功能的表
        /// <summary>
        /// Runs one scalar query and executes a second statement only when that query returns 0.
        /// Calling it again after the statement has taken effect does nothing, as long as the
        /// scalar then comes back non-zero.
        /// </summary>
        static public void IniTable()
        {
            Utils.OpenConnection();

            string s = StringTable.StringTable.GetText(135326);
            OleDbCommand c = new OleDbCommand(s, connection);
            // The `(int)` unboxing only works when the provider returns a boxed Int32. Any other
            // numeric type throws InvalidCastException.
            int i = (int)c.ExecuteScalar();
            if (i == 0)
            {
                s = StringTable.StringTable.GetText(135436);
                c = new OleDbCommand(s, connection);
                c.ExecuteNonQuery();
            }

            connection.Close();
        }

        /// <summary>
        /// The version is read once, so every threshold test uses the value the database had before
        /// any step ran. The tests are independent rather than else-if. A database that is below
        /// several thresholds therefore gets each matching step, in the order written. No
        /// connection is opened here, because each Create*Tables method opens and closes its own.
        /// </summary>
        static public void ApplyVersionUpgrades()
        {
            string version = GetDatabaseVersion();
            if (IsNewerVersion(version, StringTable.StringTable.GetText(135638)))
            {
                CreateInitialTables();
            }
            if (IsNewerVersion(version, StringTable.StringTable.GetText(135656)))
            {
                CreateReportTables();
            }
            if (IsNewerVersion(version, StringTable.StringTable.GetText(135674)))
            {
                CreateExamTables();
            }
            if (IsNewerVersion(version, StringTable.StringTable.GetText(135692)))
            {
                CreateGradeTables();
            }
            if (IsNewerVersion(version, StringTable.StringTable.GetText(135710)))
            {
                CreateStudentTables();
            }
            if (IsNewerVersion(version, StringTable.StringTable.GetText(135728)))
            {
                CreateSubjectTables();
            }
        }

        /// <summary>
        /// Opens the connection once for all three steps, which all run on it. UpgradeSettingRows
        /// and UpgradeMissingColumn each re-read the version themselves, so their order matters
        /// only through what each one writes.
        /// </summary>
        static public void RunUpgradeSteps()
        {
            Utils.OpenConnection();
            EnsureSchemaExists();
            UpgradeSettingRows();
            UpgradeMissingColumn();
            connection.Close();
        }

        static private void UpgradeMissingColumn()
        {
            // If the version query fails or returns no row, this default text stays in place as
            // the version.
            string version = StringTable.StringTable.GetText(135746);
            OleDbCommand c = new OleDbCommand(StringTable.StringTable.GetText(135764), connection);
            try
            {
                // ExecuteScalar returns null when the query yields no rows. ToString then throws,
                // the catch swallows the exception, and the default version is kept.
                version = c.ExecuteScalar().ToString();
            }
            catch
            {
            }
            if (IsNewerVersion(version, StringTable.StringTable.GetText(135864)))
            {
                bool missing = false;
                // Checks whether something is present by running a query and seeing if it throws.
                // Any failure, not only a missing column, sets `missing` and triggers the two
                // statements below.
                string s = StringTable.StringTable.GetText(135882);
                c = new OleDbCommand(s, connection);
                try
                {
                    c.ExecuteScalar();
                }
                catch
                {
                    missing = true;
                }
                if (missing)
                {
                    // The two statements run in this order on the open connection, and nothing
                    // catches their exceptions here.
                    ExecuteNonQuery2(StringTable.StringTable.GetText(135962));
                    ExecuteNonQuery2(StringTable.StringTable.GetText(136134));
                }
            }
        }

        static private void UpgradeSettingRows()
        {
            // Reads the version the same way as UpgradeMissingColumn, falling back to a fixed
            // default when the query fails.
            string version = StringTable.StringTable.GetText(135746);
            OleDbCommand c = new OleDbCommand(StringTable.StringTable.GetText(135764), connection);
            try
            {
                version = c.ExecuteScalar().ToString();
            }
            catch
            {
            }
            if (!IsNewerVersion(version, StringTable.StringTable.GetText(136208)))
            {
                return;
            }

            char[] separator = new char[] { '#' };
            string s = StringTable.StringTable.GetText(136222);
            c = new OleDbCommand(s, connection);
            // The reader must yield at least three rows in a fixed order: a plain value, a
            // '#'-separated option list and a row list. Read()'s result is not checked, so a
            // missing row makes the indexer throw.
            OleDbDataReader r = c.ExecuteReader();
            string valueColumn = StringTable.StringTable.GetText(46700);

            r.Read();
            string firstValue = r[valueColumn].ToString();
            r.Read();
            // The option list needs at least 44 '#'-separated parts so that indexes 7, 42 and 43
            // exist. Each flag is true only when its part equals the `yes` text exactly.
            string[] options = r[valueColumn].ToString().Split(separator);
            string yes = StringTable.StringTable.GetText(2712);
            bool option7 = options[7] == yes;
            bool option42 = options[42] == yes;
            bool option43 = options[43] == yes;
            r.Read();
            // The third row needs at least 9 parts after splitting on Utils.SepRows, and part 0
            // must parse as an integer, which becomes `count`.
            string[] rows = r[valueColumn].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            int count = int.Parse(rows[0]);
            // The reader is closed here, before ExecuteScalarQuery and ExecuteNonQuery2 reuse the
            // same connection.
            r.Close();

            string sep = StringTable.StringTable.GetText(11912);
            string rowStart = StringTable.StringTable.GetText(11922);
            // Builds three formatted rows from the same flags, count and first value. The first
            // two take the odd-indexed parts and the third takes the even ones. For example, parts
            // ["2","a","b","c","d","e","f","g","h"] give count 2: the first two rows carry a,c,e,g
            // and the third carries b,d,f,h.
            string values = string.Format(StringTable.StringTable.GetText(11932), new object[] { option7, sep, count, sep, rows[1], sep, rows[3], sep, rows[5], sep, rows[7], sep, option43, sep, option42, sep, firstValue });
            values += string.Format(StringTable.StringTable.GetText(136398), new object[] { rowStart, option7, sep, count, sep, rows[1], sep, rows[3], sep, rows[5], sep, rows[7], sep, option43, sep, option42, sep, firstValue });
            values += string.Format(StringTable.StringTable.GetText(136398), new object[] { rowStart, option7, sep, count, sep, rows[2], sep, rows[4], sep, rows[6], sep, rows[8], sep, option43, sep, option42, sep, firstValue });
            string zero = StringTable.StringTable.GetText(136526);
            // Appends two more fixed rows. Each one starts with `rowStart`, holds the zero text,
            // the `yes` text and empty fields, and ends with a separator.
            for (int i = 0; i < 2; i++)
            {
                values = values + rowStart + zero + sep + yes + sep + sep + sep + sep + sep + zero + sep + zero + sep;
            }

            // The insert runs only when this scalar is 0. The `(int)` cast again needs an Int32
            // result.
            int existing = (int)ExecuteScalarQuery(StringTable.StringTable.GetText(136540));
            if (existing == 0)
            {
                // The whole accumulated `values` text goes between a prefix and a suffix and is
                // sent as one statement.
                ExecuteNonQuery2(StringTable.StringTable.GetText(136648) + values + StringTable.StringTable.GetText(136804));
            }

            // The loop is inside the try. If one copy fails, because the source is missing or a
            // target is locked, the remaining copies are skipped and the error is swallowed. The
            // `true` argument overwrites existing targets.
            try
            {
                string source = AppSession.ExecutableDirectory + StringTable.StringTable.GetText(136812);
                int[] targets = new int[] { 11792, 11816, 11840, 11864, 11888 };
                foreach (int target in targets)
                {
                    File.Copy(source, AppSession.ExecutableDirectory + StringTable.StringTable.GetText(target), true);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 版本升级
        /// <summary>
        /// Takes a backup before opening the connection, then runs six statements in order. The
        /// empty catch means the first failure silently skips the rest. The finally closes the
        /// connection even if the backup threw before it was opened.
        /// </summary>
        static public void CreateInitialTables()
        {
            try
            {
                CreateBackupInDefault(LogKind.Upgrade, StringTable.StringTable.GetText(136834));
                Utils.OpenConnection();
                string s = StringTable.StringTable.GetText(136848);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(136970);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(137068);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(137140);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(137240);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(137314);
                ExecuteNonQuery2(s);
            }
            catch (Exception)
            {
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Follows the same pattern as CreateInitialTables: backup, open, then three statements.
        /// The first failure ends the step silently.
        /// </summary>
        static public void CreateReportTables()
        {
            try
            {
                CreateBackupInDefault(LogKind.Upgrade, StringTable.StringTable.GetText(137422));
                Utils.OpenConnection();
                string s = StringTable.StringTable.GetText(137436);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(137558);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(137608);
                ExecuteNonQuery2(s);
            }
            catch (Exception)
            {
            }
            finally
            {
                connection.Close();
            }
        }

        static public void CreateExamTables()
        {
            try
            {
                CreateBackupInDefault(LogKind.Upgrade, StringTable.StringTable.GetText(138814));
                Utils.OpenConnection();
                // Runs 25 statements in array order. Reordering the ids changes the order in which
                // they execute.
                int[] statements = new int[]
                {
                    138828, 138950, 139222, 139384, 139640, 139790, 140070, 140238, 140486,
                    140638, 140720, 140976, 141134, 141218, 141466, 141618, 141700, 141980,
                    142156, 142246, 142534, 142716, 142808, 143162, 143336
                };
                foreach (int id in statements)
                {
                    ExecuteNonQuery2(StringTable.StringTable.GetText(id));
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Runs three statements, then UpdateCodes(9). UpdateCodes relies on the connection opened
        /// here still being open.
        /// </summary>
        static public void CreateGradeTables()
        {
            try
            {
                CreateBackupInDefault(LogKind.Upgrade, StringTable.StringTable.GetText(143486));
                Utils.OpenConnection();
                string s = StringTable.StringTable.GetText(143500);
                ExecuteNonQuery2(s);
                ExecuteNonQuery2(StringTable.StringTable.GetText(143622));
                ExecuteNonQuery2(StringTable.StringTable.GetText(143726));
                UpdateCodes(9);
            }
            catch (Exception)
            {
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Runs ten statements in order after the backup. Any exception stops the remaining ones
        /// without reporting.
        /// </summary>
        static public void CreateStudentTables()
        {
            try
            {
                CreateBackupInDefault(LogKind.Upgrade, StringTable.StringTable.GetText(143816));
                Utils.OpenConnection();
                string s = StringTable.StringTable.GetText(143830);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(143952);
                ExecuteNonQuery2(s);
                ExecuteNonQuery2(StringTable.StringTable.GetText(146044));
                ExecuteNonQuery2(StringTable.StringTable.GetText(146148));
                ExecuteNonQuery2(StringTable.StringTable.GetText(146252));
                ExecuteNonQuery2(StringTable.StringTable.GetText(146364));
                ExecuteNonQuery2(StringTable.StringTable.GetText(146478));
                s = StringTable.StringTable.GetText(146592);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(147792);
                ExecuteNonQuery2(s);
                s = StringTable.StringTable.GetText(147902);
                ExecuteNonQuery2(s);
            }
            catch (Exception)
            {
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Runs seven statements, then InsertFieldDefinitions and InsertFieldOptions on the same
        /// open connection. All of them share the single catch, so a failed statement also skips
        /// both inserts.
        /// </summary>
        static public void CreateSubjectTables()
        {
            try
            {
                CreateBackupInDefault(LogKind.Upgrade, StringTable.StringTable.GetText(148076));
                Utils.OpenConnection();
                string s = StringTable.StringTable.GetText(148090);
                ExecuteNonQuery2(s);
                ExecuteNonQuery2(StringTable.StringTable.GetText(148212));
                ExecuteNonQuery2(StringTable.StringTable.GetText(148306));
                ExecuteNonQuery2(StringTable.StringTable.GetText(148412));
                ExecuteNonQuery2(StringTable.StringTable.GetText(148560));
                ExecuteNonQuery2(StringTable.StringTable.GetText(149310));
                ExecuteNonQuery2(StringTable.StringTable.GetText(150280));
                InsertFieldDefinitions();
                InsertFieldOptions();
            }
            catch (Exception)
            {
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Inserts one formatted statement per row of `fields`, numbered from 1. Argument 0 is the
        /// sequence number, 1 to 2 are the name and type texts, 3 is the required flag as a bool, 4
        /// is the default text, and 5 to 6 are always true.
        /// </summary>
        static private void InsertFieldDefinitions()
        {
            string s = StringTable.StringTable.GetText(150352);
            // name, type, required (1/0), default
            int[,] fields = new int[,]
            {
                { 150826, 8354, 1, 150840 },
                { 150862, 150876, 1, 150892 },
                { 150912, 150840, 1, 150938 },
                { 150966, 151004, 1, 17034 },
                { 151016, 151052, 1, 151082 },
                { 151094, 8590, 1, 151150 },
                { 151164, 8590, 0, 18998 },
                { 151224, 150876, 1, 150892 },
                { 151250, 150876, 1, 150892 },
                { 151290, 151332, 0, 151348 },
                { 151370, 151406, 0, 151348 },
                { 151430, 151406, 0, 151348 },
                { 151474, 11572, 1, 151522 },
                { 151534, 8590, 1, 151082 },
                { 151566, 8590, 1, 151082 },
                { 151600, 8590, 1, 151082 },
                { 151628, 8590, 1, 151082 },
                { 151658, 8590, 1, 151082 },
                { 151692, 8590, 1, 151082 },
                { 151730, 8590, 1, 151082 }
            };
            // GetLength(0) is the row count, which is 20, so the sequence numbers run from 1 to
            // 20. For example, i = 6 has required 0, so that row is written with false and number
            // 7.
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                ExecuteNonQuery2(string.Format(s, new object[]
                {
                    i + 1,
                    StringTable.StringTable.GetText(fields[i, 0]),
                    StringTable.StringTable.GetText(fields[i, 1]),
                    fields[i, 2] == 1,
                    StringTable.StringTable.GetText(fields[i, 3]),
                    true,
                    true
                }));
            }
        }

        /// <summary>
        /// Inserts one statement per (field, option) pair. The pairs are grouped by field, but the
        /// sequence number runs across the whole table and does not restart for each field.
        /// </summary>
        static private void InsertFieldOptions()
        {
            string s = StringTable.StringTable.GetText(151764);
            // field, option
            int[,] options = new int[,]
            {
                { 150826, 152100 }, { 150826, 152118 }, { 150826, 152128 }, { 150826, 152142 },
                { 150826, 152154 }, { 150826, 16444 }, { 150826, 152172 }, { 150826, 152196 },
                { 150826, 152220 }, { 150826, 152240 }, { 150826, 8648 }, { 150826, 152262 },
                { 150826, 152278 }, { 150826, 152310 }, { 150826, 152342 }, { 150826, 152356 },
                { 150826, 152374 }, { 150826, 152384 },
                { 150912, 152402 }, { 150912, 152100 }, { 150912, 152118 }, { 150912, 152128 },
                { 150912, 16910 }, { 150912, 16444 }, { 150912, 152172 }, { 150912, 152196 },
                { 150912, 152220 }, { 150912, 152240 }, { 150912, 8648 }, { 150912, 152278 },
                { 150912, 152310 }, { 150912, 152342 }, { 150912, 152356 }, { 150912, 152374 },
                { 150912, 152424 }, { 150912, 152384 },
                { 150966, 8354 },
                { 151016, 152402 }, { 151016, 8354 }, { 151016, 151082 },
                { 151224, 152402 },
                { 151290, 152402 }, { 151290, 152172 }, { 151290, 152196 }, { 151290, 152240 }, { 151290, 152384 },
                { 151370, 152438 }, { 151370, 152460 },
                { 151430, 152438 }, { 151430, 152460 },
                { 152488, 152402 }, { 152488, 152518 }, { 152488, 151082 },
                { 151566, 152402 }, { 151566, 152538 }, { 151566, 151082 },
                { 151600, 152402 }, { 151600, 152560 }, { 151600, 151082 }, { 151600, 152384 },
                { 151628, 152402 }, { 151628, 152578 }, { 151628, 151082 }, { 151628, 152384 },
                { 151658, 152402 }, { 151658, 152596 }, { 151658, 151082 }, { 151658, 152384 },
                { 151692, 152402 }, { 151692, 151082 }, { 151692, 152384 },
                { 151730, 152402 }, { 151730, 152618 }, { 151730, 151082 }, { 151730, 152384 }
            };
            // There are 75 pairs. The first field's 18 options get numbers 1 to 18, and the next
            // field's 18 get 19 to 36.
            for (int i = 0; i < options.GetLength(0); i++)
            {
                ExecuteNonQuery2(string.Format(s, i + 1,
                    StringTable.StringTable.GetText(options[i, 0]),
                    StringTable.StringTable.GetText(options[i, 1])));
            }
        }
        #endregion

        #region 权限与数据
        /// <summary>
        /// Only forwards the id to LicenseValidator. No database access happens here.
        /// </summary>
        static public bool IsKnownSubject(int id)
        {
            return LicenseValidator.CheckLoanAndAccountPermission(id);
        }

        /// <summary>
        /// Forwards to a different LicenseValidator check, again without touching the database.
        /// </summary>
        static public bool IsRestrictedSubject(int id)
        {
            return LicenseValidator.CheckModulePermission(id);
        }

        static public List<DetailedSubscriptionField> GetSubjects()
        {
            List<DetailedSubscriptionField> list = new List<DetailedSubscriptionField>();
            Utils.OpenConnection();
            string s = StringTable.StringTable.GetText(152634);
            OleDbCommand c = new OleDbCommand(s, connection);
            OleDbDataReader r = c.ExecuteReader();
            while (r.Read())
            {
                string kind = "";
                // Two specific column values map to two texts. Any other value, including an empty
                // one from DBNull, leaves `kind` as an empty string.
                string kindValue = r[StringTable.StringTable.GetText(153012)].ToString();
                if (kindValue == StringTable.StringTable.GetText(153034))
                {
                    kind = StringTable.StringTable.GetText(153042);
                }
                else if (kindValue == StringTable.StringTable.GetText(153054))
                {
                    kind = StringTable.StringTable.GetText(153064);
                }
                // ExtraText1 and SubName come from the same column and are both trimmed.
                // ExtraText4 is not trimmed. The id cast requires an Int32 column.
                DetailedSubscriptionField field = new DetailedSubscriptionField()
                {
                    SubID = (int)r[StringTable.StringTable.GetText(78590)],
                    ExtraText1 = r[StringTable.StringTable.GetText(153076)].ToString().Trim(),
                    SubName = r[StringTable.StringTable.GetText(153076)].ToString().Trim(),
                    ExtraText4 = r[StringTable.StringTable.GetText(120442)].ToString(),
                    ExtraText5 = kind
                };
                list.Add(field);
            }
            r.Close();
            connection.Close();
            return list;
        }

        static public List<DetailedSubscriptionField> GetContacts()
        {
            List<DetailedSubscriptionField> list = new List<DetailedSubscriptionField>();
            Utils.OpenConnection();
            string s = StringTable.StringTable.GetText(153108);
            OleDbCommand c = new OleDbCommand(s, connection);
            OleDbDataReader r = c.ExecuteReader();
            while (r.Read())
            {
                string name = r[StringTable.StringTable.GetText(153076)].ToString();
                string mobile = r[StringTable.StringTable.GetText(120442)].ToString();
                // The mobile number is appended only when ShowMobile is 2 and the mobile is
                // non-empty. DBNull.ToString() yields "", so a null mobile counts as empty. For
                // example, name "A" with mobile "123" becomes "A" + separator + "123".
                if (Utils.DisplayData.ShowMobile == 2 && mobile != "")
                {
                    name = name + StringTable.StringTable.GetText(95334) + mobile;
                }
                list.Add(new DetailedSubscriptionField((int)r[StringTable.StringTable.GetText(78590)], name));
            }
            r.Close();
            connection.Close();
            return list;
        }

        static public List<SubscriptionField> GetSubscriptionFields()
        {
            List<SubscriptionField> list = new List<SubscriptionField>();
            Utils.OpenConnection();
            string s = StringTable.StringTable.GetText(153406);
            OleDbCommand c = new OleDbCommand(s, connection);
            OleDbDataReader r = c.ExecuteReader();
            while (r.Read())
            {
                // Each row becomes a SubscriptionField from an Int32 id column and a text column.
                // The reader is drained fully before the connection is closed.
                list.Add(new SubscriptionField((int)r[StringTable.StringTable.GetText(72614)], r[StringTable.StringTable.GetText(153556)].ToString()));
            }
            r.Close();
            connection.Close();
            return list;
        }
        #endregion

        #region 报表
        /// <summary>
        /// Builds the page as a head fragment, nine sections and a tail fragment. Each section
        /// comes from a key id and a title id taken from the table below.
        /// </summary>
        static public string BuildReportHtml()
        {
            // section key, section title
            int[,] sections = new int[,]
            {
                { 84894, 153610 },
                { 78180, 153646 },
                { 85124, 11572 },
                { 78170, 153660 },
                { 78192, 153672 },
                { 85330, 153684 },
                { 78204, 153700 },
                { 78214, 153716 },
                { 89100, 153730 }
            };
            string html = StringTable.StringTable.GetText(153576);
            for (int i = 0; i < sections.GetLength(0); i++)
            {
                // A separator goes only between sections. The nine sections therefore get eight
                // separators and none before the first.
                if (i > 0)
                {
                    html += StringTable.StringTable.GetText(153620);
                }
                html += BuildReportSection(StringTable.StringTable.GetText(sections[i, 0]), StringTable.StringTable.GetText(sections[i, 1]));
            }
            html += StringTable.StringTable.GetText(153748);
            return html;
        }

        /// <summary>
        /// Joins fixed fragments around the arguments. The key is inserted nine times and the title
        /// once, and fragment 154010 is used twice.
        /// </summary>
        static private string BuildReportSection(string key, string title)
        {
            return StringTable.StringTable.GetText(153776) + key
                + StringTable.StringTable.GetText(153858) + key
                + StringTable.StringTable.GetText(153922) + key
                + StringTable.StringTable.GetText(154010) + key
                + StringTable.StringTable.GetText(154034) + key
                + StringTable.StringTable.GetText(154010) + key
                + StringTable.StringTable.GetText(154220) + title
                + StringTable.StringTable.GetText(154286) + key
                + StringTable.StringTable.GetText(154312) + key
                + StringTable.StringTable.GetText(154502) + key
                + StringTable.StringTable.GetText(154562);
        }
        #endregion

        #region 编码
        /// <summary>
        /// Reads every row into memory and closes the reader before issuing any update. An
        /// OleDbConnection busy with an open reader cannot run other commands. Each row's Number is
        /// then turned into a dotted code and written back by Id.
        /// </summary>
        static private void UpdateCodes(int limit)
        {
            List<CodeRecord> records = new List<CodeRecord>();
            string s = StringTable.StringTable.GetText(154652);
            OleDbCommand c = new OleDbCommand(s, connection);
            OleDbDataReader r = c.ExecuteReader();
            while (r.Read())
            {
                CodeRecord record = new CodeRecord();
                // Each column is read through ToString and int.Parse. A DBNull value becomes ""
                // and throws FormatException, which ends the calling step through its catch.
                record.Id = int.Parse(r[StringTable.StringTable.GetText(154740)].ToString());
                record.Group = int.Parse(r[StringTable.StringTable.GetText(154760)].ToString());
                record.Number = int.Parse(r[StringTable.StringTable.GetText(154776)].ToString());
                records.Add(record);
            }
            r.Close();

            string dot = StringTable.StringTable.GetText(50888);
            foreach (CodeRecord record in records)
            {
                string digits = record.Number.ToString();
                if (record.Number < 100)
                {
                    // For a number below 100 the first digit and the second digit are joined by
                    // the dot, so 57 becomes "5" + dot + "7". A single-digit number is first
                    // padded with a leading zero, so 5 becomes "0" + dot + "5".
                    digits = digits.PadLeft(2, '0');
                    record.Code = digits.Substring(0, 1) + dot + digits.Substring(1, 1);
                }
                else if (int.Parse(digits.Substring(0, 2)) > limit)
                {
                    record.Code = digits.Substring(0, 1) + dot + digits.Substring(1, 2);
                }
                else
                {
                    record.Code = digits.Substring(0, 2) + dot + digits.Substring(2, 1);
                }
                // The update text is built by concatenation as prefix + code + middle text + Id.
                ExecuteNonQuery2(StringTable.StringTable.GetText(154800) + record.Code + StringTable.StringTable.GetText(154872) + record.Id.ToString());
            }
        }

        /// <summary>
        /// Holds one row read in UpdateCodes. Code stays null until the formatting loop assigns it.
        /// </summary>
        private class CodeRecord
        {
            public int Id;
            public int Group;
            public int Number;
            public string Code;
        }
        #endregion
    }
}
