namespace ValdaLor.Code
{
    /// <summary>
    /// Kinds of document an invoice, report or print form works on.
    /// </summary>
    public enum DocTypes
    {
        Factor,
        SellFactor,
        BuyFactor,
        PreSellFactor,
        ReturnFactor,
        Pay,
        Received
    }
}
