using System.Net;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Extensions for the <see cref="IPAddress"/> class
	/// </summary>
	/// <remarks> Source: https://stackoverflow.com/a/46629599 </remarks>
	public static class IPAdressExtensions
	{
		/// <summary>
		/// Converts a subnet mask to a CIDR
		/// </summary>
		/// <param name="self">SubnetMask</param>
		/// <returns>CIDR as int</returns>
		public static int SubnetMaskToCIDR(this IPAddress self)
		{
			return NumberOfSetBits((int)self.Address);
		}

		//Returns the number of set bits
		//Source: https://www.geeksforgeeks.org/count-set-bits-in-an-integer/
		private static int NumberOfSetBits(int i)
		{
			// Parallel popcount: pairs, then nibbles, then bytes are summed; multiplying by
			// 0x01010101 collects the total in the top byte.
			i = i - ((i >> 1) & 0x55555555);
			i = (i & 0x33333333) + ((i >> 2) & 0x33333333);
			return (((i + (i >> 4)) & 0x0F0F0F0F) * 0x01010101) >> 24;
		}
	}
}
