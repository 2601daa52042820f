namespace DalroTor.Properties
{
    /// <summary>
    /// Message texts of the payment list.
    /// </summary>
    internal static class Messages
    {
        /// <summary>The question asked before the selected rows are deleted.</summary>
        public const string beYdXbPQECD = "رکورد های مورد نظر حذف شوند؟";
        public const string MbCaption = "حذف";
    }
}
