/*
 * Builds an encrypted hardware fingerprint, records it in the local Access database, reports it to
 * one of two web services, and then validates the stored activation code. CheckHash starts Task on
 * a new thread. Task reads three rows from the local database: a user code, an activation code,
 * and a list of saved hashes with a send flag. It passes the user code to Hash5, then to Save,
 * then to ReactivationCheck, in that order. Task, Save and SendWebService all use the shared
 * AccessDatabase.localConnection, and each leaves it closed when it finishes normally.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Common;
using Licensing;

namespace ValdaLor.Code {
    /// <summary>
    /// Every member is static, so all callers share one connection and one RunningTask flag.
    /// </summary>
    public class SystemHash {

        /// <summary>
        /// Task polls this flag every 20 ms and does not touch the local connection until it is
        /// false, so other code can hold it true while it uses the database.
        /// </summary>
        public static bool RunningTask;

        /// <summary>
        /// Returns at once; all database, WMI and web service work runs on the new thread.
        /// </summary>
        public static void CheckHash() {
            Thread th = new Thread(Task);
            th.Start();
        }

        /// <summary>
        /// The first block can end the task early, before any database access. That happens when
        /// the computer code equals a fixed text and the hardware id equals a fixed text, or when
        /// reading the hardware id throws.
        /// </summary>
        private static void Task() {
            if (LicenseManager.ComputerCode == StringTable.StringTable.GetText(47016)) {
                string hash5;

                try {
                    hash5 = LicenseManager.GetHardwareId();

                } catch {
                    hash5 = StringTable.StringTable.GetText(46610);
                }

                if (hash5 == StringTable.StringTable.GetText(46610))
                    return;
            }

            // Waits on the flag before opening the shared connection.
            while (RunningTask)
                Thread.Sleep(20);

            Utils.OpenConnectionLocal();

            string sql = StringTable.StringTable.GetText(678684);

            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.localConnection);
            OleDbDataReader dr = cmd.ExecuteReader();

            // Rows are read by position: the first row gives the user code, the second the
            // activation code, and the third both the saved hash list and the send flag. The query
            // must return them in that order.
            dr.Read();
            string uCode = dr[StringTable.StringTable.GetText(46700)].ToString();

            dr.Read();
            string aCode = dr[StringTable.StringTable.GetText(46700)].ToString();

            dr.Read();
            string code = dr[StringTable.StringTable.GetText(46700)].ToString();

            // The send flag is read from the same third row, so bool.Parse needs a "True" or
            // "False" value there.
            bool send = bool.Parse(dr[StringTable.StringTable.GetText(210690)].ToString());

            // The reader and the connection are closed before Save, because Save returns early if
            // it finds the connection open.
            dr.Close();
            AccessDatabase.localConnection.Close();

            string hash = Hash5(uCode);
            Save(uCode, hash, code, send);
            ReactivationCheck(uCode, aCode);
        }



        /// <summary>
        /// Method 1 and method 2 pick one of two web service endpoints; any other value leaves
        /// result false. On success it runs one fixed statement against the local database. If the
        /// connection is already open, it returns true and skips that statement.
        /// </summary>
        private static bool SendWebService(int method, string hash, string codes) {
            bool result = false;

            if (method == 1) {
                EasyWS.ir.valdalor.product_system.SystemWebService ws;
                ws = new EasyWS.ir.valdalor.product_system.SystemWebService();

                // Both endpoints get the same fixed text, the given hash, the computer code and
                // the joined code list.
                result = ws.AddSystem(StringTable.StringTable.GetText(385726), hash, LicenseManager.ComputerCode, codes);

            }

            else if (method == 2) {
                EasyWS.ir.obvetec_system.SystemWebService ws;
                ws = new EasyWS.ir.obvetec_system.SystemWebService();

                result = ws.AddSystem(StringTable.StringTable.GetText(385726), hash, LicenseManager.ComputerCode, codes);
            }

            if (result) {
                try {
                    if (AccessDatabase.localConnection.State == System.Data.ConnectionState.Open)
                        return true;

                    AccessDatabase.localConnection.Open();


                    AccessDatabase.ExecuteOnLocal(StringTable.StringTable.GetText(385754));

                    AccessDatabase.localConnection.Close();
                } catch { }

            }

            return result;
        }

        /// <summary>
        /// Appends the new hash to the saved list if it is missing, then reports to the web service
        /// when the hash was new or the send flag is false.
        /// </summary>
        private static void Save(string uCode, string hash, string code, bool send) {

            string codes = code;
            // The saved list is split on '#'. For example, "A#B" with hash "C" gives found =
            // false.
            bool found = code.Split('#').Any(c => c == hash);

            if (!found) {
                // An open connection ends the whole method, so the web service call below is
                // skipped as well.
                if (AccessDatabase.localConnection.State == System.Data.ConnectionState.Open)
                    return;

                AccessDatabase.localConnection.Open();

                try {
                    string sql = StringTable.StringTable.GetText(385862);

                    OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.localConnection);

                    // An empty list becomes just the hash. Otherwise the hash is added after a
                    // separator text, so "A#B" and "C" become "A#B", that separator, then "C".
                    if (code == "")
                        codes = hash;
                    else
                        codes = code + StringTable.StringTable.GetText(1984) + hash;

                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(386012), codes);

                    cmd.ExecuteNonQuery();
                } catch { }

                AccessDatabase.localConnection.Close();
            }


            // The user code is passed as the hash argument. The second endpoint is tried only if
            // the first one throws; a false result from the first does not trigger it.
            if (!send || !found) {
                try {
                    SendWebService(1, uCode, codes);
                } catch {
                    try {
                        SendWebService(2, uCode, codes);
                    } catch { }
                }
            }
        }

        /// <summary>
        /// The fingerprint starts with the input and the computer code. Then, for each of five WMI
        /// queries, it adds each returned object's properties from the matching info array. The
        /// fields are joined with one separator text, and each object ends with a terminator text.
        /// The result is encrypted with a fixed key.
        /// </summary>
        private static string Hash5(string s) {
            StringBuilder addressInfo = new StringBuilder();


            addressInfo.Append(s + StringTable.StringTable.GetText(386028) + LicenseManager.ComputerCode + StringTable.StringTable.GetText(386034));


            string[] devices = {
    StringTable.StringTable.GetText(386040),
    StringTable.StringTable.GetText(386086),
    StringTable.StringTable.GetText(386120),
    StringTable.StringTable.GetText(386144),
    StringTable.StringTable.GetText(386178)
};


            string[] infoCpu = { StringTable.StringTable.GetText(65598), StringTable.StringTable.GetText(65616), StringTable.StringTable.GetText(386236), StringTable.StringTable.GetText(65648), StringTable.StringTable.GetText(386264) };
            string[] infoMotherboard = {
    StringTable.StringTable.GetText(386304),
    StringTable.StringTable.GetText(12684),
    StringTable.StringTable.GetText(386332),
    StringTable.StringTable.GetText(386358),
    StringTable.StringTable.GetText(65598),
    StringTable.StringTable.GetText(386386),
    StringTable.StringTable.GetText(386406),
    StringTable.StringTable.GetText(386428),
    StringTable.StringTable.GetText(386444),
    StringTable.StringTable.GetText(386474),
    StringTable.StringTable.GetText(386494),
    StringTable.StringTable.GetText(386508)
};

            string[] infoRam = { StringTable.StringTable.GetText(386304), StringTable.StringTable.GetText(386236), StringTable.StringTable.GetText(65648), StringTable.StringTable.GetText(386528), StringTable.StringTable.GetText(386568), StringTable.StringTable.GetText(386608), StringTable.StringTable.GetText(386638) };
            string[] infoGraphic = { StringTable.StringTable.GetText(386304), StringTable.StringTable.GetText(85124), StringTable.StringTable.GetText(386236), StringTable.StringTable.GetText(65648), StringTable.StringTable.GetText(386664), StringTable.StringTable.GetText(386678) };
            string[] infoHdd = { StringTable.StringTable.GetText(386688), StringTable.StringTable.GetText(12684), StringTable.StringTable.GetText(386726), StringTable.StringTable.GetText(65648), StringTable.StringTable.GetText(66038) };
            string[] infoWifi = {
    StringTable.StringTable.GetText(65598),
    StringTable.StringTable.GetText(386742),
    StringTable.StringTable.GetText(386664),
    StringTable.StringTable.GetText(386236),
    StringTable.StringTable.GetText(386778)
};


            // Index i here must line up with devices[i]; both arrays have five entries.
            string[][] info = { infoCpu, infoMotherboard, infoRam, infoGraphic, infoHdd };


            for (int i = 0; i < devices.Length; i++) {
                string device = devices[i];

                var searcher = new ManagementObjectSearcher(StringTable.StringTable.GetText(207442) + device);
                var win32DiskDrives = searcher.Get();

                if (win32DiskDrives.Count > 0) {
                    // Get() is called again, so the objects counted above and the objects
                    // enumerated here come from two separate query runs.
                    foreach (ManagementObject queryObj in searcher.Get()) {
                        for (int j = 0; j < info[i].Length; j++) {
                            if (j > 0)
                                addressInfo.Append(StringTable.StringTable.GetText(386028));

                            // A property that throws adds nothing, but its separator is already
                            // appended, so the field positions stay in place.
                            try {
                                addressInfo.Append(DataInfo(queryObj[info[i][j]]));
                            } catch { }
                        }
                        addressInfo.Append(StringTable.StringTable.GetText(386034));
                    }
                } else {
                    // When a query returns nothing, only Length - 1 separators are added and no
                    // terminator. For the CPU array of 5 names, that is 4 separators.
                    for (int j = 1; j < info[i].Length; j++)
                        addressInfo.Append(StringTable.StringTable.GetText(386028));
                }
            }


            // Wireless card fields are added only when a card is found. They have no terminator
            // and no placeholder separators when the card is absent.
            ManagementObject mg = GetWirelessNetworkCard();
            if (mg != null) {
                for (int i = 0; i < infoWifi.Length; i++) {
                    if (i > 0)
                        addressInfo.Append(StringTable.StringTable.GetText(386028));

                    try {
                        addressInfo.Append(DataInfo(mg[infoWifi[i]]));
                    } catch { }
                }
            }


            return LicenseManager.Encrypt(addressInfo.ToString(), StringTable.StringTable.GetText(386800));
        }

        /// <summary>
        /// Normalises one WMI property value. Null becomes empty. Otherwise the field separator
        /// text is removed so a value cannot create extra fields. Then a regex replacement and a
        /// trim are applied.
        /// </summary>
        private static string DataInfo(object Data) {
            if (Data == null)
                return "";

            string result = Data.ToString();
            result = result.Replace(StringTable.StringTable.GetText(386028), "");
            result = Regex.Replace(result, StringTable.StringTable.GetText(386816), StringTable.StringTable.GetText(3554));
            result = result.Trim();


            // Checked in order, and the first match wins. Thirteen exact matches, compared in
            // lower case, and two suffix matches each map the value to a fixed replacement text.
            if (result.ToLower() == StringTable.StringTable.GetText(386826).ToLower())
                return StringTable.StringTable.GetText(386874);

            else if (result.ToLower() == StringTable.StringTable.GetText(386886).ToLower())
                return StringTable.StringTable.GetText(386918);

            else if (result.ToLower() == StringTable.StringTable.GetText(386926).ToLower())
                return StringTable.StringTable.GetText(386970);

            else if (result.ToLower() == StringTable.StringTable.GetText(386980).ToLower())
                return StringTable.StringTable.GetText(387032);

            else if (result.ToLower() == StringTable.StringTable.GetText(387044).ToLower())
                return StringTable.StringTable.GetText(387084);

            else if (result.ToLower() == StringTable.StringTable.GetText(387094).ToLower())
                return StringTable.StringTable.GetText(387124);

            else if (result.ToLower() == StringTable.StringTable.GetText(387132).ToLower())
                return StringTable.StringTable.GetText(387170);

            else if (result.ToLower() == StringTable.StringTable.GetText(387178).ToLower())
                return StringTable.StringTable.GetText(387210);

            else if (result.ToLower() == StringTable.StringTable.GetText(387220).ToLower())
                return StringTable.StringTable.GetText(387262);

            else if (result.ToLower() == StringTable.StringTable.GetText(387272).ToLower())
                return StringTable.StringTable.GetText(387296);

            else if (result.ToLower() == StringTable.StringTable.GetText(387304).ToLower())
                return StringTable.StringTable.GetText(387346);

            else if (result.ToLower() == StringTable.StringTable.GetText(387354).ToLower())
                return StringTable.StringTable.GetText(387386);

            else if (result.ToLower() == StringTable.StringTable.GetText(387394).ToLower())
                return StringTable.StringTable.GetText(387424);

            else if (result.ToLower().EndsWith(StringTable.StringTable.GetText(387432).ToLower()))
                return StringTable.StringTable.GetText(387458);

            else if (result.ToLower().EndsWith(StringTable.StringTable.GetText(387466).ToLower()))
                return StringTable.StringTable.GetText(387484);

            // Values with no match have several fixed substrings removed, with a trim after each
            // removal.
            result = result.Replace(StringTable.StringTable.GetText(65784), "").Trim();
            result = result.Replace(StringTable.StringTable.GetText(65834), "").Trim();
            result = result.Replace(StringTable.StringTable.GetText(65874), "").Trim();
            result = result.Replace(StringTable.StringTable.GetText(65784), "").Trim();
            result = result.Replace(StringTable.StringTable.GetText(65912), "").Trim();
            return result;
        }

        /// <summary>
        /// Runs three nested WMI queries, each built from the previous object's property value. It
        /// returns the outer object as soon as any innermost object's property equals the system
        /// drive. It returns null if nothing matches or anything throws.
        /// </summary>
        private static ManagementObject GetWirelessNetworkCard() {
            try {
                // The first two characters of the system directory, such as "C:" from
                // "C:\Windows\system32".
                string pro = Environment.SystemDirectory.Substring(0, 2);

                using (ManagementObjectSearcher query1 = new ManagementObjectSearcher(StringTable.StringTable.GetText(387490))) {

                    foreach (ManagementObject queryObj1 in query1.Get()) {

                        string queryObj1Name = queryObj1[StringTable.StringTable.GetText(387552)].ToString();
                        queryObj1Name = queryObj1Name.Replace(StringTable.StringTable.GetText(70586), StringTable.StringTable.GetText(70586));

                        string query2Exp = StringTable.StringTable.GetText(387572) + queryObj1Name + StringTable.StringTable.GetText(387660);

                        using (ManagementObjectSearcher query2 = new ManagementObjectSearcher(query2Exp)) {

                            foreach (ManagementObject queryObj2 in query2.Get()) {

                                string queryObj2Name = queryObj2[StringTable.StringTable.GetText(387552)].ToString();
                                queryObj2Name = queryObj2Name.Replace(StringTable.StringTable.GetText(70586), StringTable.StringTable.GetText(70586));

                                string query3Exp = StringTable.StringTable.GetText(387768) + queryObj2Name + StringTable.StringTable.GetText(387864);

                                using (ManagementObjectSearcher query3 = new ManagementObjectSearcher(query3Exp)) {

                                    foreach (ManagementObject queryObj3 in query3.Get()) {
                                        // The comparison ignores case, so "c:" matches "C:".
                                        if (queryObj3[StringTable.StringTable.GetText(387552)].ToString().ToUpper() == pro.ToUpper())
                                            return queryObj1;
                                    }
                                }
                            }
                        }
                    }
                }
            } catch { }

            return null;
        }

        /// <summary>
        /// Each check that fails shows an information box with its own message text and calls
        /// Utils.ExitApp. The outer catch swallows any exception, so a throw inside ends the
        /// remaining checks without a message.
        /// </summary>
        public static void ReactivationCheck(string uCode, string aCode) {

            string result = "";

            try {

                // The user code must be exactly 7 characters, and the activation code exactly 64.
                if (uCode.Length != 7) {
                    Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(387968), StringTable.StringTable.GetText(2208), Controls.MessageBoxFaButtons.OK, Controls.MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }

                if (aCode.Length != 64) {
                    Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(388098), StringTable.StringTable.GetText(2208), Controls.MessageBoxFaButtons.OK, Controls.MessageBoxFaIcon.Information);
                    Utils.ExitApp();

                }
                // A fixed text in the activation code is replaced before decryption, using the
                // session activation key.
                aCode = aCode.Replace(StringTable.StringTable.GetText(1984), StringTable.StringTable.GetText(66412));




                try {
                    result = LicenseManager.Decrypt(aCode, SwaeoA7x5FVaEiLqbf.AppSession.ActivationSettings.Key);

                } catch {
                    Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(388228), StringTable.StringTable.GetText(2208), Controls.MessageBoxFaButtons.OK, Controls.MessageBoxFaIcon.Information);
                    Utils.ExitApp();

                }

                // The decrypted text must be 37 characters. Its first 7 characters must equal the
                // user code. The 25 characters from index 12 onward (37 − 12) must equal the
                // freshly computed computer code.
                if (result.Length != 37) {
                    Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(388358), StringTable.StringTable.GetText(2208), Controls.MessageBoxFaButtons.OK, Controls.MessageBoxFaIcon.Information);
                    Utils.ExitApp();

                }

                // Two patterns are checked: one over the whole text and one over its first 12
                // characters.
                if (!Regex.IsMatch(result, StringTable.StringTable.GetText(66418)) || !Regex.IsMatch(result.Substring(0, 12), StringTable.StringTable.GetText(66448))) {
                    Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(388488), StringTable.StringTable.GetText(2208), Controls.MessageBoxFaButtons.OK, Controls.MessageBoxFaIcon.Information);
                    Utils.ExitApp();

                }

                if (uCode != result.Substring(0, 7)) {
                    Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(388618), StringTable.StringTable.GetText(2208), Controls.MessageBoxFaButtons.OK, Controls.MessageBoxFaIcon.Information);
                    Utils.ExitApp();

                }

                if (result.Substring(12) != LicenseManager.ComputeComputerCode()) {
                    Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(388748), StringTable.StringTable.GetText(2208), Controls.MessageBoxFaButtons.OK, Controls.MessageBoxFaIcon.Information);
                    Utils.ExitApp();

                }
            } catch {
            }
        }
    }
}
