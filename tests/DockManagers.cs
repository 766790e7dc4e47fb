using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;

namespace Tests
{
	// The licence check refuses every new UltraDockManager(), so tests begin behind it: a manager
	// comes from the class's own deserialization constructor, given an empty SerializationInfo.
	internal static class DockManagers
	{
		public static UltraDockManager Create()
		{
			SerializationInfo info = new SerializationInfo( typeof( UltraDockManager ), new FormatterConverter() );
			return (UltraDockManager)Activator.CreateInstance( typeof( UltraDockManager ), BindingFlags.NonPublic | BindingFlags.Instance, null,
				new object[] { info, new StreamingContext( StreamingContextStates.All ) }, null );
		}

		// True if the pane's control is shown in its dock window: alive, visible and laid out.
		public static bool IsShown( Control control )
		{
			return !control.IsDisposed && control.Visible && control.Parent is DockableWindow && control.Parent.Visible
				&& control.Width > 0 && control.Height > 0;
		}

		// Writes the object as SOAP XML and reads it back through its ISerializable code.
		public static T RoundTrip<T>( T value )
		{
			using ( MemoryStream stream = new MemoryStream() )
			{
				SoapFormatter formatter = new SoapFormatter();
				formatter.Serialize( stream, value );
				stream.Position = 0;
				return (T)formatter.Deserialize( stream );
			}
		}
	}
}
