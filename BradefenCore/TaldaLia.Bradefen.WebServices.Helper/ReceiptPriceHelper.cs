using System;

namespace TaldaLia.Bradefen.WebServices.Helper {
	/// <summary>
	/// Receipt position prices: the net price is the base price less the discount (in percent), in the
	/// foreign currency when there is one; totals take the open quantity (quantity less the processed one).
	/// A cash receipt's price is gross, so its tax is the part of it above the net.
	/// </summary>
	public static class ReceiptPriceHelper {
		public static decimal CalculateNetPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency)
			=> Math.Round(NetPrice(basePrice, discount, currencyFactor, isForeignCurrency), precision);

		public static decimal CalculateNetTotalPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal quantity, decimal quantityProcessed)
			=> Math.Round(CalculateNetPrice(basePrice, precision, discount, currencyFactor, isForeignCurrency) * (quantity - quantityProcessed), precision);

		public static decimal CalculateTaxPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt)
			=> Math.Round(Tax(CalculateNetPrice(basePrice, precision, discount, currencyFactor, isForeignCurrency), taxRate, isCashReceipt), precision);

		public static decimal CalculateTaxPriceTotal(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt, decimal quantity, decimal quantityProcessed)
			=> Math.Round(Tax(CalculateNetTotalPrice(basePrice, precision, discount, currencyFactor, isForeignCurrency, quantity, quantityProcessed), taxRate, isCashReceipt), precision);

		/// <summary>
		/// The base price whose net price is priceFC: the currency factor and the discount taken back out.
		/// </summary>
		public static decimal CalculateBasePrice(decimal priceFC, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt) {
			var price = isForeignCurrency ? priceFC / currencyFactor : priceFC;
			return price / (1 - discount / 100);
		}

		private static decimal NetPrice(decimal basePrice, decimal discount, decimal currencyFactor, bool isForeignCurrency)
			=> basePrice * (1 - discount / 100) * (isForeignCurrency ? currencyFactor : 1);

		private static decimal Tax(decimal price, decimal taxRate, bool isCashReceipt)
			=> isCashReceipt ? price - price / (1 + taxRate / 100) : price * taxRate / 100;
	}
}
