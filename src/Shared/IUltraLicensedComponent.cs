namespace Infragistics.Shared
{
	/// <summary>
	/// Marks a component whose creation goes through the licence check of
	/// <see cref="UltraLicenseProvider"/>. It has no members: nothing reads a licence through it.
	/// </summary>
	public interface IUltraLicensedComponent
	{
	}
}
