/*
 * Checks that a control's scaled metrics equal the plain system metrics when the process resolves
 * as DPI-unaware. It pairs each public static method of ScaledSystemInformation with the
 * SystemInformation property of the same name, then checks the scroll button size, which has no
 * such pair.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Xunit;

namespace Tests.Win
{
	public class ScaledSystemInformationTests
	{
		// Here the platform has no per-DPI metric query and the process is not per-monitor aware,
		// so every metric is the SystemInformation value of the same name.
		[Fact]
		public void EachMetricOfAControlOnAFormIsTheSystemValue()
		{
			using ( Form form = new Form() )
			{
				Button button = new Button();
				form.Controls.Add( button );
				form.Show();

				Assert.Equal( InfragisticsDpiAwareness.Unaware, DpiUtilities.DpiAwarenessResolved );
				int compared = 0;
				foreach ( MethodInfo method in typeof( ScaledSystemInformation ).GetMethods( BindingFlags.Public | BindingFlags.Static ) )
				{
					// Dropping the first three characters turns a name like "GetX" into "X"; a
					// method whose trimmed name matches no property is skipped and not counted.
					PropertyInfo system = typeof( SystemInformation ).GetProperty( method.Name.Substring( 3 ) );
					if ( system == null )
						continue;
					Assert.Equal( system.GetValue( null ), method.Invoke( null, new object[] { button } ) );
					compared++;
				}
				Assert.Equal( 37, compared );

				// With a scale of 1.25 and a width of 17, the expected width is Math.Round(21.25)
				// = 21; a null control must give the same size.
				float scale = DpiUtilities.GetSystemScaleFactor();
				Size expected = new Size(
					(int)System.Math.Round( SystemInformation.VerticalScrollBarWidth * scale ),
					(int)System.Math.Round( SystemInformation.HorizontalScrollBarHeight * scale ) );
				Assert.Equal( expected, ScaledSystemInformation.GetScrollButtonSize( button ) );
				Assert.Equal( expected, ScaledSystemInformation.GetScrollButtonSize( null ) );
			}
		}
	}
}
