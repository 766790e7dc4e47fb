namespace Infragistics.Win
{
	/// <summary>
	/// Assembly names used in the designer attributes of the library's components.
	/// </summary>
	public static class AssemblyRef
	{
		/// <summary>
		/// The name of the library's design-time assembly.
		/// </summary>
		public const string InfragisticsDesign = "Controls.Design";

		/// <summary>
		/// The full name of the System.Design assembly.
		/// </summary>
		public const string AssemblySystemDesign = "System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
	}
}
