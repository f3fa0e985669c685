// Stand-in for java.math of IKVM's OpenJDK class library (IKVM is not served here): a decimal made of an unscaled
// long and a scale, printed as Java prints it (valueOf(1234, 3) is 1.234).
namespace java.math
{
	public sealed class BigDecimal : java.lang.Object
	{
		private long unscaled;
		private int scale;

		private BigDecimal(long unscaled, int scale)
		{
			this.unscaled = unscaled;
			this.scale = scale;
		}

		public static BigDecimal valueOf(long unscaled, int scale)
		{
			return new BigDecimal(unscaled, scale);
		}

		public override string toString()
		{
			string digits = global::System.Math.Abs(unscaled).ToString(global::System.Globalization.CultureInfo.InvariantCulture).PadLeft(scale + 1, '0');
			string sign = unscaled < 0 ? "-" : "";
			return scale <= 0 ? sign + digits : sign + digits.Substring(0, digits.Length - scale) + "." + digits.Substring(digits.Length - scale);
		}
	}
}
