namespace ValdaLor.Code
{
    /// <summary>
    /// Paper a document is printed on: A4, A5 or a thermal roll.
    /// </summary>
    public enum PrintTypes
    {
        A4,
        A5,
        Thermal
    }
}
