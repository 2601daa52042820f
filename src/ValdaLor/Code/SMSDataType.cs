namespace ValdaLor.Code
{
    /// <summary>
    /// Kind of value an SMS text field holds, which decides how it is written.
    /// </summary>
    public enum SMSDataType
    {
        String,
        Number,
        Money,
        Date,
        Time
    }
}
