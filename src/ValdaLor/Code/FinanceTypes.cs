namespace ValdaLor.Code
{
    /// <summary>
    /// Kinds of financial voucher.
    /// </summary>
    public enum FinanceTypes
    {
        /// <summary>
        /// Values count from 0 in declaration order; a new member belongs at the end.
        /// </summary>
        Transfer,
        Dealing,
        BuyCheck,
        SellCheck,
        Harvest,
        Fund,
        Wage,
        Pay,
        Received,
        Cost,
        Income,
        PayLoan,
        ReceivedLoan
    }
}
