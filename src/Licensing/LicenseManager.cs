/*
 * Checks a product license stored in an OLE DB database against a machine fingerprint and a stored
 * day counter. The machine code comes from the processor id: its digits are regrouped through a
 * lookup table, and the result is rewritten in base 37. License codes and the stored day count are
 * Base64 strings encrypted with Rijndael. Their key and IV are derived from a password and the
 * shared salt, and Encrypt and Decrypt serve both kinds of value. CheckLicense and IsLicenseValid
 * read the stored values, turn the day count into a last-run day, and reject a clock earlier than
 * that day. CheckLicense also opens the activation dialogs and writes the day count back after a
 * valid check.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Management;
using Microsoft.Win32;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using SnW0GCcCAWlmKpCFWR;

namespace Licensing
{
    /// <summary>
    /// Keeps per-instance license state, filled by ValidateLicense and CheckLicense. The hardware,
    /// conversion and crypto helpers are static and share DigitPairs, Salt and ComputerCode.
    /// </summary>
    class LicenseManager
    {
        /// <summary>
        /// Lookup table of 110 strings. Entries 0 to 99 map a two-digit group, and entries 100 to
        /// 109 map a group below ten that is not the last of the twenty groups.
        /// </summary>
        static string[] DigitPairs;
        /// <summary>
        /// Salt for key derivation in both Encrypt and Decrypt; both must derive from the same
        /// bytes, or decryption fails.
        /// </summary>
        static byte[] Salt;
        /// <summary>
        /// ValidateLicense sets this to the base date plus the license's day count. CheckLicense
        /// presets it to the current time, so a result returned before that point leaves it at now.
        /// </summary>
        public DateTime ExpiryDate;
        /// <summary>
        /// Set to true only when the license day count equals the permanent sentinel; nothing in
        /// this class sets it back to false.
        /// </summary>
        public bool IsPermanent;
        /// <summary>
        /// Last machine code produced by ComputeComputerCode; it is empty until that method first
        /// runs.
        /// </summary>
        public static string ComputerCode;
        /// <summary>
        /// Filled by CheckLicense from the same stored row as the license name; it is empty after
        /// construction.
        /// </summary>
        public string ProductCode;
        /// <summary>
        /// Day number, counted from the base date, of the latest run seen. ValidateLicense rejects
        /// a clock earlier than it and raises it to today, and CheckLicense loads it from the
        /// database and saves it back.
        /// </summary>
        public int LastRunDay;
        /// <summary>
        /// Password that DecryptLicense uses inside ValidateLicense.
        /// </summary>
        private string licenseKey;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string DecryptLicense(string licenseCode, string key)
        {
            // Any failure of Decrypt (empty input, bad Base64, wrong key or bad padding) becomes
            // one generic exception with a string-table text. Callers therefore catch a single
            // error whatever the cause.
            try
            {
                return Decrypt(licenseCode, key);
            }
            catch
            {
                throw new Exception(StringTable.StringTable.GetText(65346));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ToDigitString(Int128 value)
        {
            // Splits value into twenty base-100 groups, least significant first, and appends the
            // table entry for each, so the output lists the groups in reverse order. For 1234,
            // group 0 is 34 and uses DigitPairs[34], and group 1 is 12 and uses DigitPairs[12].
            // Groups 2 to 18 are 0 and use DigitPairs[100], and the last group, also 0, uses
            // DigitPairs[0]. Twenty groups cover forty decimal digits, enough for any Int128
            // magnitude.
            string result = "";
            for (int i = 0; i < 20; i++)
            {
                long pair = (long)(value % 100);
                value /= 100;
                // A group below ten uses the second block of the table, except in the final
                // position, where the plain entry is used.
                if (pair < 10 && i < 19)
                {
                    result += DigitPairs[100 + pair];
                }
                else
                {
                    result += DigitPairs[pair];
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToRadixString(Int128 value, int radix)
        {
            // A digit is an index into the alphabet text, so radix may not exceed that text's
            // length.
            if (radix < 2 || radix > StringTable.StringTable.GetText(65376).Length)
            {
                throw new ArgumentException(StringTable.StringTable.GetText(65454) + StringTable.StringTable.GetText(65376).Length);
            }
            // Zero would leave the loop without a digit, so it is returned as a fixed text.
            if (value == 0)
            {
                return StringTable.StringTable.GetText(2362);
            }
            // Digits are written from the end of a 64-character buffer backwards, so the most
            // significant digit ends up first.
            int i = 63;
            Int128 n = value;
            // The loop works on the magnitude, and the sign text is added afterwards.
            if (n < 0)
            {
                n *= -1;
            }
            char[] buffer = new char[64];
            while (n != 0)
            {
                // Example with radix 37 and value 100: 100 % 37 is 26 and n becomes 2, then 2 % 37
                // is 2 and n becomes 0. The result is alphabet[2] followed by alphabet[26].
                int digit = (int)(n % radix);
                buffer[i--] = StringTable.StringTable.GetText(65376)[digit];
                n /= radix;
            }
            // i points one before the first written digit, so the copy starts at i + 1 and takes
            // 63 - i characters.
            string result = new String(buffer, i + 1, 64 - i - 1);
            if (value < 0)
            {
                result = StringTable.StringTable.GetText(3644) + result;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ComputeComputerCode()
        {
            string processorId = GetProcessorId();
            // Removes the same text that ToRadixString prepends to negatives, then parses the rest
            // as hexadecimal; blanks around it are allowed by the number styles.
            processorId = processorId.Replace(StringTable.StringTable.GetText(3644), "");
            Int128 number = Int128.Parse(processorId, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.HexNumber);
            // The regrouped string is parsed as a decimal number, so every DigitPairs entry it
            // uses must consist of digits, or Parse throws.
            Int128 digits = Int128.Parse(ToDigitString(number));
            // Base 37 shortens the number before padding.
            string code = ToRadixString(digits, 37);
            // Pads at the end until the code has at least 25 characters. The 25-character tail of
            // a decoded license must equal this string.
            while (code.Length < 25)
            {
                code += StringTable.StringTable.GetText(65518);
            }
            // Each call also stores the result in the static field.
            ComputerCode = code;
            return code;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHardwareId()
        {
            // Builds a disk identity string from a WMI query: model, interface type and firmware,
            // joined by a separator text.
            string model = "";
            string interfaceType = "";
            string firmware = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.StringTable.GetText(65524));
            // When the query returns several disks, each one overwrites the previous values, so
            // the last disk returned supplies every field it has.
            foreach (ManagementObject disk in searcher.Get())
            {
                // Each property is read in its own try, so a missing or null property (ToString on
                // null throws) keeps the earlier value instead of ending the loop.
                try
                {
                    model = disk[StringTable.StringTable.GetText(65598)].ToString();
                }
                catch { }
                try
                {
                    interfaceType = disk[StringTable.StringTable.GetText(65616)].ToString();
                }
                catch { }

                try
                {
                    firmware = disk[StringTable.StringTable.GetText(65648)].ToString();
                }
                catch { }
            }

            // Falls back to a registry value when WMI gave no model or only whitespace; a registry
            // error keeps the model as it was.
            if (string.IsNullOrEmpty(model) || string.IsNullOrEmpty(model.Trim()))
            {
                try
                {
                    RegistryKey diskKey = Registry.LocalMachine.OpenSubKey(StringTable.StringTable.GetText(65666));
                    if (diskKey != null)
                    {
                        model = (string)diskKey.GetValue(StringTable.StringTable.GetText(65758));
                    }
                }
                catch { }
            }


            // Strips a fixed list of substrings from the model. The first removal is repeated
            // after the others, so that text is also removed where the middle removals expose it.
            model = model.Replace(StringTable.StringTable.GetText(65784), "").Trim();
            model = model.Replace(StringTable.StringTable.GetText(65834), "").Trim();
            model = model.Replace(StringTable.StringTable.GetText(65874), "").Trim();
            model = model.Replace(StringTable.StringTable.GetText(65784), "").Trim();
            model = model.Replace(StringTable.StringTable.GetText(65912), "").Trim();
            model = model.Replace(StringTable.StringTable.GetText(65934), "").Trim();


            // Interface type and firmware are appended as read, without trimming.
            return model + StringTable.StringTable.GetText(50888) + interfaceType + StringTable.StringTable.GetText(50888) + firmware;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetProcessorId()
        {
            // Returns the id of the first processor the query yields. A fixed fallback text is
            // returned when the query throws or yields nothing, and ComputeComputerCode parses
            // either as hexadecimal.
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.StringTable.GetText(65952));
                foreach (ManagementObject processor in searcher.Get())
                {
                    // Returning inside the loop means only the first result is ever used.
                    return processor[StringTable.StringTable.GetText(66038)].ToString();
                }
            }
            catch
            {
            }
            return StringTable.StringTable.GetText(66050);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime? ReadStartDate(OleDbConnection connection)
        {
            // Turns the stored, encrypted day count into a date by adding it to the base date.
            // Returns null when the row, the decryption or the parse fails.
            DateTime? result = null;
            // Opens the connection only if the caller has not, and closes it only in that case, so
            // a connection the caller opened stays open.
            bool mustOpen = connection.State != System.Data.ConnectionState.Open;
            if (mustOpen)
            {
                connection.Open();
            }
            try
            {
                string query = StringTable.StringTable.GetText(66126);
                OleDbCommand command = new OleDbCommand(query, connection);
                OleDbDataReader reader = command.ExecuteReader();
                // Only the first row of the query result is read.
                reader.Read();
                string value = reader[StringTable.StringTable.GetText(46700)].ToString();
                reader.Close();
                value = Decrypt(value, StringTable.StringTable.GetText(66208));
                int days;
                if (int.TryParse(value, out days))
                {
                    // Example: a stored value of 10 gives the date ten days after the base date.
                    result = new DateTime(2015, 1, 1).AddDays(days);
                }
            }
            catch (Exception)
            {
                // Any failure becomes null instead of an exception, including an empty result set
                // or a value that is not valid cipher text.
                result = null;
            }
            if (mustOpen)
            {
                connection.Close();
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteDayCount(OleDbConnection connection)
        {
            // Stores today's day count, encrypted with the same password text that ReadStartDate
            // and the license checks decrypt with.
            bool mustOpen = connection.State != System.Data.ConnectionState.Open;
            if (mustOpen)
            {
                connection.Open();
            }
            // Whole days between the base date and today; this is negative if today is before the
            // base date.
            int days = (DateTime.Today - new DateTime(2015, 1, 1)).Days;
            string encryptedDays = Encrypt(days.ToString(), StringTable.StringTable.GetText(66208));
            string query = StringTable.StringTable.GetText(66228);
            OleDbCommand command = new OleDbCommand(query, connection);
            // The encrypted value is passed as a query parameter rather than joined into the SQL
            // text.
            command.Parameters.AddWithValue(StringTable.StringTable.GetText(34882), encryptedDays);
            command.ExecuteNonQuery();
            if (mustOpen)
            {
                connection.Close();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Encrypt(string plainText, string password)
        {
            // A null or empty input throws ArgumentNullException before any key derivation.
            if (String.IsNullOrEmpty(plainText))
                throw new ArgumentNullException(StringTable.StringTable.GetText(66338));

            if (String.IsNullOrEmpty(password))
                throw new ArgumentNullException(StringTable.StringTable.GetText(66360));

            string cipherText;

            RijndaelManaged algorithm = null;

            try
            {
                // PBKDF2 over password and Salt produces the key and then the IV from one byte
                // stream. Decrypt can therefore rebuild both from the password alone, and equal
                // inputs give equal cipher text.
                Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(password, Salt);

                algorithm = new RijndaelManaged();
                algorithm.KeySize = 256;
                // Takes 32 key bytes, then 16 IV bytes for the default 128-bit block; Decrypt must
                // take them in the same order.
                algorithm.Key = keyBytes.GetBytes(algorithm.KeySize / 8);
                algorithm.IV = keyBytes.GetBytes(algorithm.BlockSize / 8);

                ICryptoTransform encryptor = algorithm.CreateEncryptor(algorithm.Key, algorithm.IV);

                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        // Disposing the writer flushes it and closes the CryptoStream, which
                        // writes the final padded block. The memory stream is read only after
                        // that; otherwise the last block would be missing.
                        using (System.IO.StreamWriter writer = new System.IO.StreamWriter(cryptoStream))
                        {
                            writer.Write(plainText);
                        }
                    }
                    // ToArray still works after the memory stream is closed. A 37-character ASCII
                    // text becomes 37 bytes, padding makes 48, and Base64 turns those into 64
                    // characters, the length ValidateLicense requires.
                    cipherText = Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            finally
            {
                if (algorithm != null)
                {
                    // Clear runs in finally, so the algorithm's key material is released even when
                    // encryption throws.
                    algorithm.Clear();
                }
            }
            return cipherText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Decrypt(string cipherText, string password)
        {
            if (String.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException(StringTable.StringTable.GetText(66388));

            if (String.IsNullOrEmpty(password))
                throw new ArgumentNullException(StringTable.StringTable.GetText(66360));

            RijndaelManaged algorithm = null;
            string plainText;

            try
            {
                Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(password, Salt);
                algorithm = new RijndaelManaged();
                algorithm.KeySize = 256;
                algorithm.Key = keyBytes.GetBytes(algorithm.KeySize / 8);
                algorithm.IV = keyBytes.GetBytes(algorithm.BlockSize / 8);
                ICryptoTransform decryptor = algorithm.CreateDecryptor(algorithm.Key, algorithm.IV);

                // Invalid Base64 throws FormatException here. A wrong password or damaged data
                // usually throws CryptographicException during the read.
                byte[] cipherBytes = Convert.FromBase64String(cipherText);

                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherBytes))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                    {
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(cryptoStream))
                        {
                            plainText = reader.ReadToEnd();
                        }
                    }
                }
            }
            finally
            {
                if (algorithm != null)
                {
                    algorithm.Clear();
                }
            }

            // One text is replaced by another after decryption. ValidateLicense and IsLicenseValid
            // apply the reverse replacement to the license code before decrypting.
            plainText = plainText.Replace(StringTable.StringTable.GetText(66412), StringTable.StringTable.GetText(1984));
            return plainText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseManager(string licenseKey)
        {
            ProductCode = "";
            this.licenseKey = licenseKey;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActivationResult ValidateLicense(string licenseCode, string name)
        {
            // 64 Base64 characters hold 48 bytes, the padded size of a 37-character text.
            if (licenseCode.Length != 64)
                return ActivationResult.Invalid;
            licenseCode = licenseCode.Replace(StringTable.StringTable.GetText(1984), StringTable.StringTable.GetText(66412));
            string decoded;
            try
            {
                decoded = DecryptLicense(licenseCode, licenseKey);
            }
            catch
            {
                return ActivationResult.Invalid;
            }
            // Decoded layout: characters 0 to 6 are the name, 7 to 11 the day count, and 12 to 36
            // the 25-character machine code.
            if (decoded.Length != 37)
                return ActivationResult.Invalid;
            // Both the whole text and its first twelve characters must match their string-table
            // patterns.
            bool formatMatches = System.Text.RegularExpressions.Regex.IsMatch(decoded, StringTable.StringTable.GetText(66418));
            bool prefixMatches = System.Text.RegularExpressions.Regex.IsMatch(decoded.Substring(0, 12), StringTable.StringTable.GetText(66448));
            if (formatMatches == false || prefixMatches == false)
                return ActivationResult.Invalid;
            if (name != decoded.Substring(0, 7))
                return ActivationResult.NameMismatch;
            // Recomputes the machine code on each call, which also refreshes ComputerCode.
            if (decoded.Substring(12) != ComputeComputerCode())
                return ActivationResult.ComputerMismatch;
            DateTime baseDate = new DateTime(2015, 1, 1);
            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
            int days = int.Parse(decoded.Substring(7, 5));
            // The permanent sentinel skips the clock check and leaves LastRunDay unchanged.
            if (days == 87654)
            {
                ExpiryDate = baseDate.AddDays(days);
                IsPermanent = true;
                return ActivationResult.Valid;
            }
            // Days elapsed since the base date, taken from the difference of tick counts.
            int elapsedDays = now.Subtract(new TimeSpan(baseDate.Ticks)).Days;
            // Example: with LastRunDay 3000 and 2995 days elapsed, the clock is five days behind
            // the last run. ClockRolledBack is returned, and nothing is updated.
            if (elapsedDays < 0 || elapsedDays < LastRunDay)
                return ActivationResult.ClockRolledBack;
            // LastRunDay is raised before the expiry test, so an Expired result still moves it
            // forward. Example: a day count of 3650 makes ExpiryDate the base date plus 3650 days,
            // and the result is Expired once DateTime.Now passes it.
            LastRunDay = elapsedDays;
            ExpiryDate = baseDate.AddDays(days);
            return ExpiryDate < DateTime.Now ? ActivationResult.Expired : ActivationResult.Valid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckLicense(OleDbConnection connection)
        {
            string name, licenceCode, dayCount;
            try
            {
                // Opens the connection unconditionally, so it must be closed on entry; an already
                // open connection throws and ends in the catch.
                connection.Open();

                string query = StringTable.StringTable.GetText(66468);
                OleDbCommand command = new OleDbCommand(query, connection);
                OleDbDataReader reader = command.ExecuteReader();
                // Values are taken by row position: the fourth row holds the name, the fifth the
                // license code and the sixth the day count, so the query's row order must stay
                // fixed. With fewer rows, reading the column throws, and the catch reports it.
                reader.Read(); reader.Read(); reader.Read(); reader.Read();
                name = ProductCode = reader[StringTable.StringTable.GetText(46700)].ToString();
                reader.Read();
                licenceCode = reader[StringTable.StringTable.GetText(46700)].ToString();
                reader.Read();
                dayCount = reader[StringTable.StringTable.GetText(46700)].ToString();
                reader.Close(); connection.Close();
            }
            catch (Exception ex)
            {
                connection.Close();
                MessageBoxFa.Show(StringTable.StringTable.GetText(66516) + ex.Message, StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            try
            {
                // A day count that fails to decrypt or parse ends the check with an error message,
                // before any license validation.
                dayCount = Decrypt(dayCount, StringTable.StringTable.GetText(66208));
                int days;
                if (!int.TryParse(dayCount, out days))
                {
                    throw new Exception();
                }
                LastRunDay = days;
            }
            catch
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(66700), StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            // Created before the branches so every path that needs activation shares one form,
            // bound to this instance and connection.
            App.Activation.ActivationForm activationForm = new App.Activation.ActivationForm(ValdaLor.EasyLock.ActivationType.Activation, this, connection);

            // An empty name or license code means no activation yet, and the dialog's result
            // becomes the return value.
            if (name == "" || licenceCode == "")
            {
                return activationForm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
            // Preset so ExpiryDate holds the current time if validation returns before setting it.
            ExpiryDate = DateTime.Now;
            string invalidMessage = StringTable.StringTable.GetText(51184);
            string clockMessage = StringTable.StringTable.GetText(66872);
            string unknownMessage = StringTable.StringTable.GetText(67054);
            // ValidateLicense raises LastRunDay only in memory; the Valid branch is where it gets
            // stored.
            ActivationResult result = ValidateLicense(licenceCode, name);
            switch (result)
            {
                // Cancelling the dialog returns false; accepting it breaks out of the switch to
                // the final return.
                case ActivationResult.Invalid:
                    MessageBoxFa.Show(invalidMessage, StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    if (activationForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return false;
                    break;
                case ActivationResult.ComputerMismatch:
                case ActivationResult.NameMismatch:
                    MessageBoxFa.Show(invalidMessage, StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    if (activationForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return false;
                    break;
                // A clock moved back shows a message and offers no dialog.
                case ActivationResult.ClockRolledBack:
                    MessageBoxFa.Show(clockMessage, StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return false;
                case ActivationResult.Expired:
                    // An expired license gets a separate form in extension mode, after an
                    // information message.
                    App.Activation.ActivationForm extensionForm = new App.Activation.ActivationForm(ValdaLor.EasyLock.ActivationType.Extension, this, connection);
                    MessageBoxFa.Show(StringTable.StringTable.GetText(67234), StringTable.StringTable.GetText(67338), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    if (extensionForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return false;
                    break;
                case ActivationResult.Valid:
                    try
                    {
                        connection.Open();
                        // Writes LastRunDay with the same password and update query as
                        // WriteDayCount. For a time-limited license it now holds today's count;
                        // for a permanent one it holds the loaded value.
                        string encryptedDays = Encrypt(LastRunDay.ToString(), StringTable.StringTable.GetText(66208));
                        string updateQuery = StringTable.StringTable.GetText(66228);
                        OleDbCommand updateCommand = new OleDbCommand(updateQuery, connection);
                        updateCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(34882), encryptedDays);
                        updateCommand.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch
                    {
                        // A failed write also fails the check.
                        connection.Close();
                        MessageBoxFa.Show(StringTable.StringTable.GetText(67362), StringTable.StringTable.GetText(67338), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                    return true;
                default:
                    // Any other enum value shows the generic message.
                    MessageBoxFa.Show(unknownMessage, StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return false;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsLicenseValid(OleDbConnection connection, string key)
        {

            string licenceCode, dayCount;
            int lastRunDay;
            try
            {
                // Same open-and-close pattern as CheckLicense, so the connection must be closed on
                // entry.
                connection.Open();
                string query = StringTable.StringTable.GetText(67478);
                OleDbCommand command = new OleDbCommand(query, connection);
                OleDbDataReader reader = command.ExecuteReader();
                reader.Read(); licenceCode = reader[StringTable.StringTable.GetText(46700)].ToString();
                reader.Read(); dayCount = reader[StringTable.StringTable.GetText(46700)].ToString();
                reader.Close(); connection.Close();
            }
            catch (Exception ex)
            {
                connection.Close();
                MessageBoxFa.Show(StringTable.StringTable.GetText(67620) + ex.Message, StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            try
            {
                dayCount = Decrypt(dayCount, StringTable.StringTable.GetText(66208));
                int storedDays;
                if (!int.TryParse(dayCount, out storedDays))
                {
                    throw new Exception();
                }
                lastRunDay = storedDays;
            }
            catch
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(67732), StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            // An empty stored code is reported before decryption is tried.
            if (licenceCode == "")
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(67832), StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            // The same substitution that ValidateLicense applies before decrypting.
            licenceCode = licenceCode.Replace(StringTable.StringTable.GetText(1984), StringTable.StringTable.GetText(66412));
            string decoded = "";
            try
            {
                decoded = DecryptLicense(licenceCode, key);
            }
            catch
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(67894), StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            DateTime baseDate = new DateTime(2015, 1, 1);
            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
            // Characters 7 to 11 of the decoded text, as in ValidateLicense.
            int days = int.Parse(decoded.Substring(7, 5));
            if (days == 87654)
            {
                return true;
            }
            int elapsedDays = now.Subtract(new TimeSpan(baseDate.Ticks)).Days;
            // Compares against the stored day count held in a local, so no instance state changes.
            if (elapsedDays < 0 || elapsedDays < lastRunDay)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(67996), StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            // Expiry is the base date plus the licensed days, compared with the current time.
            if (baseDate.AddDays(days) < DateTime.Now)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(68106), StringTable.StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        static LicenseManager()
        {
            // Fills the 110-entry table that ToDigitString indexes with pair and 100 + pair.
            DigitPairs = new string[] {
                StringTable.StringTable.GetText(2672), StringTable.StringTable.GetText(2576), StringTable.StringTable.GetText(3270), StringTable.StringTable.GetText(2752), StringTable.StringTable.GetText(2712),
                StringTable.StringTable.GetText(3216), StringTable.StringTable.GetText(3252), StringTable.StringTable.GetText(2362), StringTable.StringTable.GetText(3234), StringTable.StringTable.GetText(3198),
                StringTable.StringTable.GetText(21564), StringTable.StringTable.GetText(21192), StringTable.StringTable.GetText(68220), StringTable.StringTable.GetText(68228), StringTable.StringTable.GetText(68236),
                StringTable.StringTable.GetText(68244), StringTable.StringTable.GetText(68252), StringTable.StringTable.GetText(68260), StringTable.StringTable.GetText(68268), StringTable.StringTable.GetText(68276),
                StringTable.StringTable.GetText(68284), StringTable.StringTable.GetText(68292), StringTable.StringTable.GetText(68300), StringTable.StringTable.GetText(68308), StringTable.StringTable.GetText(68316),
                StringTable.StringTable.GetText(68324), StringTable.StringTable.GetText(68332), StringTable.StringTable.GetText(68340), StringTable.StringTable.GetText(68348), StringTable.StringTable.GetText(68356),
                StringTable.StringTable.GetText(21476), StringTable.StringTable.GetText(68364), StringTable.StringTable.GetText(68372), StringTable.StringTable.GetText(50870), StringTable.StringTable.GetText(68380),
                StringTable.StringTable.GetText(68388), StringTable.StringTable.GetText(68396), StringTable.StringTable.GetText(68404), StringTable.StringTable.GetText(7362), StringTable.StringTable.GetText(68412),
                StringTable.StringTable.GetText(68420), StringTable.StringTable.GetText(68428), StringTable.StringTable.GetText(68436), StringTable.StringTable.GetText(68444), StringTable.StringTable.GetText(68452),
                StringTable.StringTable.GetText(68460), StringTable.StringTable.GetText(68468), StringTable.StringTable.GetText(68476), StringTable.StringTable.GetText(68484), StringTable.StringTable.GetText(68492),
                StringTable.StringTable.GetText(68500), StringTable.StringTable.GetText(68508), StringTable.StringTable.GetText(68516), StringTable.StringTable.GetText(68524), StringTable.StringTable.GetText(68532),
                StringTable.StringTable.GetText(21520), StringTable.StringTable.GetText(68540), StringTable.StringTable.GetText(68548), StringTable.StringTable.GetText(68556), StringTable.StringTable.GetText(68564),
                StringTable.StringTable.GetText(68572), StringTable.StringTable.GetText(68580), StringTable.StringTable.GetText(68588), StringTable.StringTable.GetText(68596), StringTable.StringTable.GetText(68604),
                StringTable.StringTable.GetText(68612), StringTable.StringTable.GetText(68620), StringTable.StringTable.GetText(68628), StringTable.StringTable.GetText(68636), StringTable.StringTable.GetText(68644),
                StringTable.StringTable.GetText(21498), StringTable.StringTable.GetText(68652), StringTable.StringTable.GetText(21542), StringTable.StringTable.GetText(68660), StringTable.StringTable.GetText(68668),
                StringTable.StringTable.GetText(68676), StringTable.StringTable.GetText(68684), StringTable.StringTable.GetText(68692), StringTable.StringTable.GetText(68700), StringTable.StringTable.GetText(68708),
                StringTable.StringTable.GetText(68716), StringTable.StringTable.GetText(68724), StringTable.StringTable.GetText(68732), StringTable.StringTable.GetText(68740), StringTable.StringTable.GetText(68748),
                StringTable.StringTable.GetText(68756), StringTable.StringTable.GetText(68764), StringTable.StringTable.GetText(68772), StringTable.StringTable.GetText(68780), StringTable.StringTable.GetText(68788),
                StringTable.StringTable.GetText(68796), StringTable.StringTable.GetText(68804), StringTable.StringTable.GetText(68812), StringTable.StringTable.GetText(68820), StringTable.StringTable.GetText(68828),
                StringTable.StringTable.GetText(68836), StringTable.StringTable.GetText(68844), StringTable.StringTable.GetText(68852), StringTable.StringTable.GetText(68860), StringTable.StringTable.GetText(68868),
                StringTable.StringTable.GetText(68876), StringTable.StringTable.GetText(68884), StringTable.StringTable.GetText(68892), StringTable.StringTable.GetText(68900), StringTable.StringTable.GetText(68908),
                StringTable.StringTable.GetText(68916), StringTable.StringTable.GetText(68924), StringTable.StringTable.GetText(21210), StringTable.StringTable.GetText(68932), StringTable.StringTable.GetText(1966) };

            // Salt is the ASCII encoding of a table text; Rfc2898DeriveBytes requires at least
            // eight bytes.
            Salt = Encoding.ASCII.GetBytes(StringTable.StringTable.GetText(68940));
            // ComputerCode stays empty until ComputeComputerCode runs.
            ComputerCode = "";
        }
    }
}
