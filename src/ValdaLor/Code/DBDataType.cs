namespace ValdaLor.Code
{
    /// <summary>
    /// How DBQueryField passes a value to the database; Ignore leaves the field out.
    /// </summary>
    public enum DBDataType
    {
        Ignore,
        Integer,
        Double,
        String,
        StringTrim,
        Boolean,
        Date,
        DateTime,
        Now
    }
}
