using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Base of the appearances: a set of drawing values, each of which is either set or left for
	/// another appearance or a default to supply. A change of a value is reported through
	/// SubObjectPropChanged with its <see cref="AppearancePropFlags"/> value as the property id. An
	/// appearance held in an <see cref="AppearancesCollection"/> is shared by key.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public abstract class AppearanceBase : KeyedSubObjectBase
	{
		#region Constructors

		/// <summary>
		/// Creates an appearance without a key.
		/// </summary>
		protected AppearanceBase()
		{
		}

		/// <summary>
		/// Creates an appearance with a key.
		/// </summary>
		/// <param name="key">The key, or null.</param>
		protected AppearanceBase( string key ) : base( key )
		{
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Returns or sets the back colour; Color.Empty when not set.
		/// </summary>
		public abstract Color BackColor { get; set; }

		/// <summary>
		/// Returns or sets the second back colour of a gradient; Color.Empty when not set.
		/// </summary>
		public abstract Color BackColor2 { get; set; }

		/// <summary>
		/// Returns or sets the border colour; Color.Empty when not set.
		/// </summary>
		public abstract Color BorderColor { get; set; }

		/// <summary>
		/// Returns or sets the base colour of three-dimensional borders; Color.Empty when not set.
		/// </summary>
		public abstract Color BorderColor3DBase { get; set; }

		/// <summary>
		/// Returns or sets the fore colour; Color.Empty when not set.
		/// </summary>
		public abstract Color ForeColor { get; set; }

		/// <summary>
		/// Returns or sets the fore colour of disabled elements; Color.Empty when not set.
		/// </summary>
		public abstract Color ForeColorDisabled { get; set; }

		/// <summary>
		/// Returns or sets the image: an Image, or the index of an image in an image list; null when
		/// not set.
		/// </summary>
		public abstract object Image { get; set; }

		/// <summary>
		/// Returns or sets the horizontal alignment of the image; Default when not set.
		/// </summary>
		public abstract HAlign ImageHAlign { get; set; }

		/// <summary>
		/// Returns or sets the vertical alignment of the image; Default when not set.
		/// </summary>
		public abstract VAlign ImageVAlign { get; set; }

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Copies into the data each requested property that this appearance has set and the data
		/// has not, and clears the flags of the copied properties from the request. The image
		/// alignments go with the Image flag.
		/// </summary>
		/// <param name="data">The data to complete.</param>
		/// <param name="requestedProps">The properties still wanted.</param>
		public abstract void MergeData( ref AppearanceData data, ref AppearancePropFlags requestedProps );

		/// <summary>
		/// Returns true when any property is set.
		/// </summary>
		public abstract bool ShouldSerialize();

		/// <summary>
		/// Clears every property.
		/// </summary>
		public abstract void Reset();

		#endregion //Methods
	}
}
