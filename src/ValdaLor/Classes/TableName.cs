namespace ValdaLor.Classes
{
    /// <summary>
    /// Names of the database tables the framework classes read and write.
    /// </summary>
    public static class TableName
    {
        public const string CustomSort = "CustomSort";
    }

    /// <summary>
    /// Names of the database columns the framework classes use in their SQL.
    /// </summary>
    public static class FieldName
    {
        public const string ID = "ID";
        public const string FormName = "FormName";
    }
}
