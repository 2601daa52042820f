namespace ValdaLor.EasyLock
{
    /// <summary>
    /// What the activation dialog is opened for: a first activation, or extending a licence that
    /// has expired.
    /// </summary>
    public enum ActivationType
    {
        Activation,
        Extension
    }
}
