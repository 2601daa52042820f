namespace SnW0GCcCAWlmKpCFWR
{
    /// <summary>
    /// The outcome of checking a licence code (LicenseManager.ValidateLicense) or an activation
    /// key (the activation dialog). Only Valid lets a copy run; the default value is Invalid.
    /// </summary>
    internal enum ActivationResult
    {
        Invalid,
        Valid,
        InvalidKey,
        InvalidFormat,
        DecryptionFailed,
        NameMismatch,
        CustomerMismatch,
        ComputerMismatch,
        ClockRolledBack,
        Expired
    }
}
