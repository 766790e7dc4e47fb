namespace Infragistics.Win
{
	/// <summary>
	/// How the process is aware of the DPI of the monitors it draws on. The values are those of the
	/// platform's process DPI awareness.
	/// </summary>
	public enum InfragisticsDpiAwareness
	{
		/// <summary>
		/// The process draws at 96 DPI and the system scales it.
		/// </summary>
		Unaware = 0,

		/// <summary>
		/// The process draws at the system DPI.
		/// </summary>
		SystemDpiAware = 1,

		/// <summary>
		/// The process draws at the DPI of each monitor.
		/// </summary>
		PerMonitorDpiAware = 2,
	}
}
