/*
 * Global static price-barcode settings that any caller can read or write: an enable flag, product
 * data and three counts.
 */
namespace ValdaLor.Classes
{
    public static class PriceBarcodes
    {
        public static bool PriceBarcodeEnable { get; set; }
        public static int ProductID { get; set; }
        public static double ProductAmount { get; set; }

        public static int BarcodePreCount { get; set; }
        public static int BarcodeCount { get; set; }
        public static int BarcodePostCount { get; set; }


    }
}
