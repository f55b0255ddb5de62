/*
 * Symbols holds one product's identifiers and names as strings and its price and trading figures
 * as doubles. All of them are public fields, and the constructor is empty, so any value never
 * assigned stays null or 0.
 */
namespace ValdaLor.Code
{
    public class Symbols
    {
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
        public double ProductPrice;
        /// <summary>
        /// ProductPriceTime is stored as a double like the prices, not as a DateTime.
        /// </summary>
        public double ProductPriceTime;
        public double ProductPriceYesterday;
        public double ProductPriceFirst;
        public double ProductPriceMin;
        public double ProductPriceMax;
        public double ProductTradesNumber;
        public double ProductTradesVolume;
        public double ProductTradesValue;
        public Symbols()
        {
        }
    }
}
