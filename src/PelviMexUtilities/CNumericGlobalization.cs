namespace PelviMexUtilities {
	using System.Globalization;

	/// <summary>
	/// Numbers are written and read in the British (en-GB) format whatever the machine's
	/// culture, so a file saved under one culture loads under another.
	/// </summary>
	public static class CNumericGlobalization {
		private static readonly CultureInfo ms_British = CultureInfo.GetCultureInfo("en-GB");

		public static string DoubleToBritishString(double Value) {
			return Value.ToString("R", ms_British);
		}

		/// <summary>
		/// Text that is no number throws FormatException, and null throws
		/// ArgumentNullException.
		/// </summary>
		public static double BritishStringToDouble(string Value) {
			return double.Parse(Value, NumberStyles.Float | NumberStyles.AllowThousands, ms_British);
		}
	}
}
