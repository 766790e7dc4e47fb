using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The properties of an appearance, as bit flags.
	/// </summary>
	[Flags]
	public enum AppearancePropFlags
	{
		/// <summary>
		/// The back colour.
		/// </summary>
		BackColor = 0x1,

		/// <summary>
		/// The second back colour of a gradient.
		/// </summary>
		BackColor2 = 0x2,

		/// <summary>
		/// The gradient style of the background.
		/// </summary>
		BackGradientStyle = 0x4,

		/// <summary>
		/// The border colour.
		/// </summary>
		BorderColor = 0x8,

		/// <summary>
		/// The base colour of three-dimensional borders.
		/// </summary>
		BorderColor3DBase = 0x10,

		/// <summary>
		/// The fore colour.
		/// </summary>
		ForeColor = 0x20,

		/// <summary>
		/// The fore colour of disabled elements.
		/// </summary>
		ForeColorDisabled = 0x40,

		/// <summary>
		/// The image.
		/// </summary>
		Image = 0x80,

		/// <summary>
		/// The background image.
		/// </summary>
		ImageBackground = 0x100,

		/// <summary>
		/// Every property used for drawing.
		/// </summary>
		AllRender = BackColor | BackColor2 | BackGradientStyle | BorderColor | BorderColor3DBase | ForeColor | ForeColorDisabled | Image | ImageBackground,
	}
}
