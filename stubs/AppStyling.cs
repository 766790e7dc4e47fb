// Stand-in for the application styling framework: roles, component roles and the resolution of a
// value between a role and a control. No style library is loaded here, so a role sets no values and
// a resolved value is the control's own, else the fallback the caller passes.
namespace Infragistics.Win.AppStyling
{
	/// <summary>Stand-in: the order in which role and control values are resolved.</summary>
	public enum ResolutionOrder
	{
		ControlThenRole,
	}

	/// <summary>Stand-in: a styling role of an element.</summary>
	public class UIRole
	{
		public UIRole( string name )
		{
			this.Name = name;
		}

		public string Name { get; }
	}

	/// <summary>Stand-in: the styling role of a component.</summary>
	public class ComponentRole
	{
		public ComponentRole( string name )
		{
			this.Name = name;
		}

		public string Name { get; }

		public object ResolutionOrder => AppStyling.ResolutionOrder.ControlThenRole;
	}

	/// <summary>Stand-in: a cache of resolved style values.</summary>
	public class StylePropertyCache
	{
		private object[] values;

		public StylePropertyCache( int count )
		{
			this.values = new object[ count ];
		}

		public void ClearCachedPropertyValues()
		{
			System.Array.Clear( this.values, 0, this.values.Length );
		}
	}

	/// <summary>Stand-in: resolves a value between a role and a control.</summary>
	public static class StyleUtilities
	{
		// The control's value when it is set, else the role's when it is set, else the fallback.
		public static object CalculateResolvedValue( object resolutionOrder, object roleValue, object controlValue, object defaultValue, object resolvedDefault )
		{
			if ( !object.Equals( controlValue, defaultValue ) )
				return controlValue;

			if ( roleValue != null && !object.Equals( roleValue, defaultValue ) )
				return roleValue;

			return resolvedDefault;
		}
	}
}
