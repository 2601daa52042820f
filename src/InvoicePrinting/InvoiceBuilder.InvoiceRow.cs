/*
 * Declares a private row type that holds one invoice line as public, mutable fields with no logic
 * or validation; being nested and private, it is reachable only from code inside InvoiceBuilder.
 */
using System;
using ReceiptPrinting;

namespace InvoicePrinting
{
    internal partial class InvoiceBuilder : PrintTemplates 
    {
        private class InvoiceRow
        {
            /// <summary>
            /// Fields start as zero or null until assigned.
            /// </summary>
            public int Index;
            public string Name;
            public string Title;
            public string Label;
            public string Description;
            public string Contact;
            public string Owner;
            public string Source;
            /// <summary>
            /// These amounts are doubles, so sums can carry binary rounding error.
            /// </summary>
            public double Weight;
            public double Height;
            public double Width;
            public double Depth;
            public double Gross;
            public double Total;
            public double Rate;
            public double Margin;
            public double Ratio;
            public double Net;
            public double Surcharge;
            public string Note;
            public string Tag;
        }
    }
}
