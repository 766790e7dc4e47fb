using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// The type of the licences of the library's components. <see cref="UltraLicenseProvider"/>
	/// grants none, so no instance of it is ever made.
	/// </summary>
	public abstract class UltraLicense : License
	{
	}
}
