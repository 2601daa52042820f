using System;
using Licensing;
using SwaeoA7x5FVaEiLqbf;

namespace Common
{
    /// <summary>
    /// The licence check run after work that rewrites the data (a restore, a new year).
    /// </summary>
    public partial class AccessDatabase
    {
        /// <summary>
        /// Checks the stored licence with the activation key as the start does. A licence that
        /// does not validate is refused (the reason is shown, then this throws); a valid one has
        /// today stored as its last run day.
        /// </summary>
        public static void RunLicenseCheck()
        {
            if (!LicenseManager.IsLicenseValid(connection, AppSession.ActivationSettings.Key))
                throw new InvalidOperationException("The licence does not validate.");
            LicenseManager.WriteDayCount(connection);
        }
    }
}
