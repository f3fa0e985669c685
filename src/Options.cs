namespace com.obnovan.simian
{
	using java.util;

	/// <summary> The values of a check's options, by option name.</summary>
	public sealed class Options : java.lang.Object
	{
		private const int DefaultThreshold = 6;

		/// <summary>
		/// Keyed by option name in a TreeMap, so toString lists options sorted by name.
		/// </summary>
		private Map options = new TreeMap();

		public Options()
		{
			setOption(Option.THRESHOLD, java.lang.Integer.valueOf(DefaultThreshold));
		}

		public void setOption(Option option, object value)
		{
			Guard.NotNull(option, "option");
			options.put(option.toString(), value);
		}

		public object getOption(Option option)
		{
			Guard.NotNull(option, "option");
			return options.get(option.toString());
		}

		/// <summary> Whether the option is set, and not to false.</summary>
		public bool hasOption(Option option)
		{
			object value = getOption(option);
			// Any value other than false counts as set, a number included.
			return value != null && !false.Equals(value);
		}

		public int getThreshold()
		{
			// Throws if THRESHOLD was set to anything but an Integer.
			return ((java.lang.Integer) getOption(Option.THRESHOLD)).intValue();
		}

		public Map getOptions()
		{
			// Returns the live map; changes through it change these options.
			return options;
		}

		public override string toString()
		{
			return java.lang.Object.instancehelper_toString(options);
		}
	}
}
