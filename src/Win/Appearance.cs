using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{
	/// <summary>
	/// An appearance: a set of drawing values, each either set or left unset. Only the set values
	/// are serialized.
	/// </summary>
	[Serializable]
	public class Appearance : AppearanceBase, ISerializable
	{
		#region Private Members

		private Color backColor;
		private Color backColor2;
		private Color borderColor;
		private Color borderColor3DBase;
		private Color foreColor;
		private Color foreColorDisabled;
		private object image;
		private HAlign imageHAlign;
		private VAlign imageVAlign;

		#endregion //Private Members

		#region Constructors

		/// <summary>
		/// Creates an appearance without a key and with no value set.
		/// </summary>
		public Appearance()
		{
		}

		/// <summary>
		/// Creates an appearance with a key and with no value set.
		/// </summary>
		/// <param name="key">The key, or null.</param>
		public Appearance( string key ) : base( key )
		{
		}

		/// <summary>
		/// Creates an appearance from its serialized values.
		/// </summary>
		/// <param name="info">The serialized values.</param>
		/// <param name="context">The serialization context; not used.</param>
		protected Appearance( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "Key":
						this.Key = (string)Utils.DeserializeProperty( entry, typeof( string ), null );
						break;
					case TagSerializationName:
						this.DeserializeTag( entry );
						break;
					case "BackColor":
						this.backColor = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty );
						break;
					case "BackColor2":
						this.backColor2 = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty );
						break;
					case "BorderColor":
						this.borderColor = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty );
						break;
					case "BorderColor3DBase":
						this.borderColor3DBase = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty );
						break;
					case "ForeColor":
						this.foreColor = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty );
						break;
					case "ForeColorDisabled":
						this.foreColorDisabled = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty );
						break;
					case "Image":
						// An image index may come back as text (SoapFormatter).
						this.image = entry.Value is System.Drawing.Image ? entry.Value : Utils.DeserializeProperty( entry, typeof( int ), null );
						break;
					case "ImageHAlign":
						this.imageHAlign = (HAlign)Utils.DeserializeProperty( entry, typeof( HAlign ), HAlign.Default );
						break;
					case "ImageVAlign":
						this.imageVAlign = (VAlign)Utils.DeserializeProperty( entry, typeof( VAlign ), VAlign.Default );
						break;
				}
			}
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Returns or sets the back colour; Color.Empty when not set.
		/// </summary>
		public override Color BackColor
		{
			get { return this.backColor; }
			set { this.SetColor( ref this.backColor, value, AppearancePropFlags.BackColor ); }
		}

		/// <summary>
		/// Returns or sets the second back colour of a gradient; Color.Empty when not set.
		/// </summary>
		public override Color BackColor2
		{
			get { return this.backColor2; }
			set { this.SetColor( ref this.backColor2, value, AppearancePropFlags.BackColor2 ); }
		}

		/// <summary>
		/// Returns or sets the border colour; Color.Empty when not set.
		/// </summary>
		public override Color BorderColor
		{
			get { return this.borderColor; }
			set { this.SetColor( ref this.borderColor, value, AppearancePropFlags.BorderColor ); }
		}

		/// <summary>
		/// Returns or sets the base colour of three-dimensional borders; Color.Empty when not set.
		/// </summary>
		public override Color BorderColor3DBase
		{
			get { return this.borderColor3DBase; }
			set { this.SetColor( ref this.borderColor3DBase, value, AppearancePropFlags.BorderColor3DBase ); }
		}

		/// <summary>
		/// Returns or sets the fore colour; Color.Empty when not set.
		/// </summary>
		public override Color ForeColor
		{
			get { return this.foreColor; }
			set { this.SetColor( ref this.foreColor, value, AppearancePropFlags.ForeColor ); }
		}

		/// <summary>
		/// Returns or sets the fore colour of disabled elements; Color.Empty when not set.
		/// </summary>
		public override Color ForeColorDisabled
		{
			get { return this.foreColorDisabled; }
			set { this.SetColor( ref this.foreColorDisabled, value, AppearancePropFlags.ForeColorDisabled ); }
		}

		/// <summary>
		/// Returns or sets the image: an Image, or the index of an image in an image list; null when
		/// not set.
		/// </summary>
		/// <exception cref="ArgumentException">The value is neither an Image nor an int.</exception>
		public override object Image
		{
			get { return this.image; }
			set
			{
				if ( object.Equals( value, this.image ) )
					return;

				if ( value != null && !( value is Image ) && !( value is int ) )
					throw new ArgumentException( Infragistics.Shared.ResourceStrings.GetString( "LE_Appearance_InvalidImage" ), "value" );

				this.image = value;
				this.NotifyPropChange( AppearancePropFlags.Image );
			}
		}

		/// <summary>
		/// Returns or sets the horizontal alignment of the image; Default when not set. Its change is
		/// reported under the Image flag.
		/// </summary>
		public override HAlign ImageHAlign
		{
			get { return this.imageHAlign; }
			set
			{
				if ( value == this.imageHAlign )
					return;

				Utilities.VerifyEnumIsValid( value, "ImageHAlign" );

				this.imageHAlign = value;
				this.NotifyPropChange( AppearancePropFlags.Image );
			}
		}

		/// <summary>
		/// Returns or sets the vertical alignment of the image; Default when not set. Its change is
		/// reported under the Image flag.
		/// </summary>
		public override VAlign ImageVAlign
		{
			get { return this.imageVAlign; }
			set
			{
				if ( value == this.imageVAlign )
					return;

				Utilities.VerifyEnumIsValid( value, "ImageVAlign" );

				this.imageVAlign = value;
				this.NotifyPropChange( AppearancePropFlags.Image );
			}
		}

		#endregion //Properties

		#region Methods

		#region MergeData

		/// <summary>
		/// Copies into the data each requested property that this appearance has set and the data
		/// has not, and clears the flags of the copied properties from the request. The image
		/// alignments go with the Image flag.
		/// </summary>
		/// <param name="data">The data to complete.</param>
		/// <param name="requestedProps">The properties still wanted.</param>
		public override void MergeData( ref AppearanceData data, ref AppearancePropFlags requestedProps )
		{
			AppearancePropFlags copied = 0;

			if ( Takes( AppearancePropFlags.BackColor, !this.backColor.IsEmpty, ref data, requestedProps ) )
			{
				data.BackColor = this.backColor;
				copied |= AppearancePropFlags.BackColor;
			}

			if ( Takes( AppearancePropFlags.BackColor2, !this.backColor2.IsEmpty, ref data, requestedProps ) )
			{
				data.BackColor2 = this.backColor2;
				copied |= AppearancePropFlags.BackColor2;
			}

			if ( Takes( AppearancePropFlags.BorderColor, !this.borderColor.IsEmpty, ref data, requestedProps ) )
			{
				data.BorderColor = this.borderColor;
				copied |= AppearancePropFlags.BorderColor;
			}

			if ( Takes( AppearancePropFlags.BorderColor3DBase, !this.borderColor3DBase.IsEmpty, ref data, requestedProps ) )
			{
				data.BorderColor3DBase = this.borderColor3DBase;
				copied |= AppearancePropFlags.BorderColor3DBase;
			}

			if ( Takes( AppearancePropFlags.ForeColor, !this.foreColor.IsEmpty, ref data, requestedProps ) )
			{
				data.ForeColor = this.foreColor;
				copied |= AppearancePropFlags.ForeColor;
			}

			if ( Takes( AppearancePropFlags.ForeColorDisabled, !this.foreColorDisabled.IsEmpty, ref data, requestedProps ) )
			{
				data.ForeColorDisabled = this.foreColorDisabled;
				copied |= AppearancePropFlags.ForeColorDisabled;
			}

			if ( ( requestedProps & AppearancePropFlags.Image ) != 0 )
			{
				// The alignments complete the data on their own; only the image itself satisfies the
				// Image request.
				if ( this.imageHAlign != HAlign.Default && data.ImageHAlign == HAlign.Default )
					data.ImageHAlign = this.imageHAlign;

				if ( this.imageVAlign != VAlign.Default && data.ImageVAlign == VAlign.Default )
					data.ImageVAlign = this.imageVAlign;

				if ( Takes( AppearancePropFlags.Image, this.image != null, ref data, requestedProps ) )
				{
					data.Image = this.image;
					copied |= AppearancePropFlags.Image;
				}
			}

			requestedProps &= ~copied;
		}

		private static bool Takes( AppearancePropFlags prop, bool isSet, ref AppearanceData data, AppearancePropFlags requestedProps )
		{
			return isSet && ( requestedProps & prop ) != 0 && !data.HasPropertyBeenSet( prop );
		}

		#endregion //MergeData

		#region ShouldSerialize

		/// <summary>
		/// Returns true when any property is set.
		/// </summary>
		public override bool ShouldSerialize()
		{
			return !this.backColor.IsEmpty
				|| !this.backColor2.IsEmpty
				|| !this.borderColor.IsEmpty
				|| !this.borderColor3DBase.IsEmpty
				|| !this.foreColor.IsEmpty
				|| !this.foreColorDisabled.IsEmpty
				|| this.image != null
				|| this.imageHAlign != HAlign.Default
				|| this.imageVAlign != VAlign.Default;
		}

		#endregion //ShouldSerialize

		#region Reset

		/// <summary>
		/// Clears every property; each one that was set reports its change.
		/// </summary>
		public override void Reset()
		{
			this.BackColor = Color.Empty;
			this.BackColor2 = Color.Empty;
			this.BorderColor = Color.Empty;
			this.BorderColor3DBase = Color.Empty;
			this.ForeColor = Color.Empty;
			this.ForeColorDisabled = Color.Empty;
			this.Image = null;
			this.ImageHAlign = HAlign.Default;
			this.ImageVAlign = VAlign.Default;
		}

		#endregion //Reset

		#region InitializeFrom

		/// <summary>
		/// Takes the values of another appearance, without reporting changes. The key is not taken.
		/// </summary>
		internal void InitializeFrom( AppearanceBase source )
		{
			this.backColor = source.BackColor;
			this.backColor2 = source.BackColor2;
			this.borderColor = source.BorderColor;
			this.borderColor3DBase = source.BorderColor3DBase;
			this.foreColor = source.ForeColor;
			this.foreColorDisabled = source.ForeColorDisabled;
			this.image = source.Image;
			this.imageHAlign = source.ImageHAlign;
			this.imageVAlign = source.ImageVAlign;
		}

		#endregion //InitializeFrom

		#region SetColor

		private void SetColor( ref Color field, Color value, AppearancePropFlags prop )
		{
			if ( field == value )
				return;

			field = value;
			this.NotifyPropChange( prop );
		}

		#endregion //SetColor

		#region GetObjectData

		/// <summary>
		/// Writes the key, the tag and the values that are set.
		/// </summary>
		/// <param name="info">The serialization info to write to.</param>
		/// <param name="context">The serialization context; not used.</param>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.ShouldSerializeKey() )
				Utils.SerializeProperty( info, "Key", this.Key );

			this.SerializeTag( info );

			if ( !this.backColor.IsEmpty )
				Utils.SerializeProperty( info, "BackColor", this.backColor );

			if ( !this.backColor2.IsEmpty )
				Utils.SerializeProperty( info, "BackColor2", this.backColor2 );

			if ( !this.borderColor.IsEmpty )
				Utils.SerializeProperty( info, "BorderColor", this.borderColor );

			if ( !this.borderColor3DBase.IsEmpty )
				Utils.SerializeProperty( info, "BorderColor3DBase", this.borderColor3DBase );

			if ( !this.foreColor.IsEmpty )
				Utils.SerializeProperty( info, "ForeColor", this.foreColor );

			if ( !this.foreColorDisabled.IsEmpty )
				Utils.SerializeProperty( info, "ForeColorDisabled", this.foreColorDisabled );

			if ( this.image != null )
				Utils.SerializeProperty( info, "Image", this.image );

			if ( this.imageHAlign != HAlign.Default )
				Utils.SerializeProperty( info, "ImageHAlign", this.imageHAlign );

			if ( this.imageVAlign != VAlign.Default )
				Utils.SerializeProperty( info, "ImageVAlign", this.imageVAlign );
		}

		#endregion //GetObjectData

		#endregion //Methods
	}
}
