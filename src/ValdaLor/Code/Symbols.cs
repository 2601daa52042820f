/*
 * Holds one product's descriptive codes and trading figures as public fields, eighteen strings and
 * nine doubles, with no behaviour of its own. Nothing is initialized here, so the strings start as
 * null and the numbers as zero until a caller assigns them.
 */
namespace ValdaLor.Code {
	public
		class Symbols {
		public string ProductName;
		public string ProductFullName;
		public string ProductSubID;
		public string ProductInsCode;
		public string ProductInstrumentID;
		public string ProductLatinSymbol;
		public string ProductLatinName;
		public string ProductCompanyCode;
		public string ProductCIsin;
		public string ProductDEven;
		public string ProductFlow;
		public string ProductLSoc30;
		public string ProductCGdSVal;
		public string ProductCGrValCot;
		public string ProductYMarNSC;
		public string ProductCComVal;
		public string ProductCSoSecVal;
		public string ProductYVal;
		/// <summary>
		/// Every numeric value is stored as a double, including the time field and the trade count.
		/// </summary>
		public double ProductPrice;
		public double ProductPriceTime;
		public double ProductPriceYesterday;
		public double ProductPriceFirst;
		public double ProductPriceMin;
		public double ProductPriceMax;
		public double ProductTradesNumber;
		public double ProductTradesVolume;
		public double ProductTradesValue;
	}
	//class Symbols
}
//namespace ValdaLor.Code
