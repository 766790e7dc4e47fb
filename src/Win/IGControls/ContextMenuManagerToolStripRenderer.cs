/*
 * Paints the drop-down of a context menu manager in one of several menu styles by overriding the
 * professional tool strip renderer. The strip background and the image column are painted by
 * OnRenderToolStripBackground and DrawImageArea. Each item's background, image or check mark and
 * text are all painted from OnRenderMenuItemBackground, and for non-Standard styles from
 * OnRenderSeparator, through DrawItem, which picks a style-specific drawer. The drawers share the
 * Style property, the sizes from GetImageSize, GetImageAreaSize, ImageAreaPadding and
 * PreTextSpace, and settings read from the context menu manager; each non-separator path ends by
 * passing a text rectangle to DrawText. An ItemDrawingInfo built per draw call caches the item's
 * selection, check and transparency state for that one paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;                                                              
using System.Drawing.Imaging;
using Infragistics.Shared;

namespace Infragistics.Win.IGControls
{
	/// <summary>
	/// Holds one manager and one style; every override reads Style anew, so the style can change
	/// between paints without other state to reset.
	/// </summary>
	internal class ContextMenuManagerToolStripRenderer : ToolStripProfessionalRenderer
	{
		/// <summary>
		/// Fallback image size used by GetImageSize only when no context menu manager is set;
		/// GetImageSize may still enlarge it to match the menu font.
		/// </summary>
		internal static readonly Size ImageSizeDefault = new Size(16, 16);

		#region Member Variables

		/// <summary>
		/// Supplies right-to-left, shortcut display, zoom, image size, source control and the
		/// owner-styled appearance events; most drawing paths dereference it without a null check,
		/// so it must be set before painting.
		/// </summary>
		private ContextMenuManager contextMenuManager;
		/// <summary>
		/// Backing field for Style; selects colors, paddings and the item drawer on every paint.
		/// </summary>
		private MenuStyle menuStyle;
		/// <summary>
		/// Check mark bitmap loaded lazily by Office2007CheckGlyph and kept for the life of this
		/// renderer.
		/// </summary>
		private Bitmap office2007CheckGlyph;

		#endregion	// Member Variables

		#region Constructor

		public ContextMenuManagerToolStripRenderer( ContextMenuManager contextMenuManager )
		{
			this.contextMenuManager = contextMenuManager;
		}

		#endregion	// Constructor

		#region Base class overrides

		#region OnRenderArrow

		/// <summary>
		/// Submenu arrows keep the base professional rendering unchanged.
		/// </summary>
		protected override void OnRenderArrow( ToolStripArrowRenderEventArgs e )
		{
			base.OnRenderArrow( e );
		}

		#endregion	// OnRenderArrow

		#region OnRenderButtonBackground

		/// <summary>
		/// Left empty, like the other empty overrides in this region, so the base professional
		/// renderer paints nothing for these parts of the drop-down.
		/// </summary>
		protected override void OnRenderButtonBackground( ToolStripItemRenderEventArgs e )
		{
		}

		#endregion	// OnRenderButtonBackground

		#region OnRenderDropDownButtonBackground

		protected override void OnRenderDropDownButtonBackground( ToolStripItemRenderEventArgs e )
		{
		}

		#endregion	// OnRenderDropDownButtonBackground

		#region OnRenderGrip

		protected override void OnRenderGrip( ToolStripGripRenderEventArgs e )
		{
		}

		#endregion	// OnRenderGrip

		#region OnRenderImageMargin

		/// <summary>
		/// The image column is painted per style by DrawImageArea; for Standard, Office2000 and
		/// OwnerStyled nothing is painted there, so the item backgrounds cover that space.
		/// </summary>
		protected override void OnRenderImageMargin( ToolStripRenderEventArgs e )
		{
			this.DrawImageArea( e );
		}

		#endregion	// OnRenderImageMargin

		#region OnRenderItemBackground

		protected override void OnRenderItemBackground( ToolStripItemRenderEventArgs e )
		{   
		}

		#endregion	// OnRenderItemBackground

		#region OnRenderItemCheck

		/// <summary>
		/// Check marks, images and text are painted by the style drawers reached from
		/// OnRenderMenuItemBackground, so a base call in these hooks would paint them a second
		/// time.
		/// </summary>
		protected override void OnRenderItemCheck( ToolStripItemImageRenderEventArgs e )
		{   
		}

		#endregion	// OnRenderItemCheck

		#region OnRenderItemImage

		protected override void OnRenderItemImage( ToolStripItemImageRenderEventArgs e )
		{
		}

		#endregion	// OnRenderItemImage

		#region OnRenderItemText

		protected override void OnRenderItemText( ToolStripItemTextRenderEventArgs e )
		{	
		}

		#endregion	// OnRenderItemText

		#region OnRenderLabelBackground

		protected override void OnRenderLabelBackground( ToolStripItemRenderEventArgs e )
		{
		}

		#endregion	// OnRenderLabelBackground

		#region OnRenderMenuItemBackground

		protected override void OnRenderMenuItemBackground( ToolStripItemRenderEventArgs e )
		{
			// Paints the whole item, not just its background: DrawItem routes to a style drawer
			// that also draws the image or check mark and the text.
			this.DrawItem( e );
		}

		#endregion	// OnRenderMenuItemBackground

		#region OnRenderOverflowButtonBackground

		protected override void OnRenderOverflowButtonBackground( ToolStripItemRenderEventArgs e )
		{
		}

		#endregion	// OnRenderOverflowButtonBackground

		#region OnRenderSeparator

		protected override void OnRenderSeparator( ToolStripSeparatorRenderEventArgs e )
		{
			// DrawStandardItem has no separator branch, so Standard separators keep the base look;
			// every other style sends separators through the same drawer as items, which tests
			// IsSeparator.
			if ( this.Style == MenuStyle.Standard )
			{
				base.OnRenderSeparator( e );
				return;
			}

			this.DrawItem( e );
		}

		#endregion	// OnRenderSeparator

		#region OnRenderSplitButtonBackground

		protected override void OnRenderSplitButtonBackground( ToolStripItemRenderEventArgs e )
		{
		}

		#endregion	// OnRenderSplitButtonBackground

		#region OnRenderStatusStripSizingGrip

		protected override void OnRenderStatusStripSizingGrip( ToolStripRenderEventArgs e )
		{
		}

		#endregion	// OnRenderStatusStripSizingGrip

		#region OnRenderToolStripBackground

		protected override void OnRenderToolStripBackground( ToolStripRenderEventArgs e )
		{
			// Clears the whole strip and draws its outer border; styles with no case here, such as
			// System and WindowsVistaToolbar, get no background or border from this method.
			switch ( this.Style )
			{
				case MenuStyle.Standard:
				case MenuStyle.Office2000:
					// Standard and Office2000 get the system control color with a raised 3D edge
					// around the affected bounds.
					e.Graphics.Clear( SystemColors.Control );
					ControlPaint.DrawBorder3D(e.Graphics, e.AffectedBounds, Border3DStyle.Raised, Border3DSide.All);
					break;

				case MenuStyle.OfficeXP:
				{
					// OfficeXP uses the fixed XP item colors because MSColors has no table for it.
					e.Graphics.Clear( Infragistics.Shared.XPItemColor.MenuDroppedBackColor );
					ControlPaint.DrawBorder(e.Graphics, e.AffectedBounds, Infragistics.Shared.XPItemColor.MenuDroppedBorder, ButtonBorderStyle.Solid);
					break;
				}

				case MenuStyle.Office2003:
				case MenuStyle.VisualStudio2005:
				case MenuStyle.Office2007:
				case MenuStyle.VisualStudio2008:
				case MenuStyle.ScenicRibbon:
				case MenuStyle.Office2010:
				case MenuStyle.Office2013:
				{	
					// MSColors maps each of these styles to its own color table, so these two
					// calls give each style its own background and border.
					e.Graphics.Clear( this.MSColors.MenuDroppedBackColor );
					ControlPaint.DrawBorder(e.Graphics, e.AffectedBounds, this.MSColors.PopupMenuBorder, ButtonBorderStyle.Solid);
					break;
				}

				case MenuStyle.OwnerStyled:
				{
					// The default background is laid first so an appearance without back colors
					// still shows the usual menu color.
					e.Graphics.Clear( this.MSColors.MenuDroppedBackColor );

					// The owner's handler supplies the strip appearance; its back colors, when
					// set, are painted over the default fill, and its border color replaces the
					// default border.
					AppearanceData appData = this.contextMenuManager.FireResolveOwnerStyledMenuAppearanceEvent();

					if ( appData.HavePropertiesBeenSet( AppearancePropFlags.BackColor | AppearancePropFlags.BackColor2 ) )
					{
						// Paints the appearance's back colors across the affected bounds over the
						// cleared background.
						DrawUtility.DrawBackColor( null, e.Graphics, ref appData, e.AffectedBounds, e.AffectedBounds, true );
					}
					
					Color borderColor = 
						appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor )
						? appData.BorderColor
						: this.MSColors.PopupMenuBorder;

					ControlPaint.DrawBorder(e.Graphics, e.AffectedBounds, borderColor, ButtonBorderStyle.Solid);
					break;
				}
			}
		}

		#endregion	// OnRenderToolStripBackground

		#region OnRenderToolStripBorder

		protected override void OnRenderToolStripBorder( ToolStripRenderEventArgs e )
		{  
		}

		#endregion	// OnRenderToolStripBorder

		#region OnRenderToolStripContentPanelBackground

		protected override void OnRenderToolStripContentPanelBackground( ToolStripContentPanelRenderEventArgs e )
		{
		}

		#endregion	// OnRenderToolStripContentPanelBackground

		#region OnRenderToolStripPanelBackground

		protected override void OnRenderToolStripPanelBackground( ToolStripPanelRenderEventArgs e )
		{  
		}

		#endregion	// OnRenderToolStripPanelBackground

		#region OnRenderToolStripStatusLabelBackground

		protected override void OnRenderToolStripStatusLabelBackground( ToolStripItemRenderEventArgs e )
		{
		}

		#endregion	// OnRenderToolStripStatusLabelBackground

		#endregion	// Base class overrides

		#region Properties

		#region ArrowAreaWidth

		/// <summary>
		/// Width reserved to the right of the text for a submenu arrow: 16 whenever
		/// RequiresArrowArea holds, otherwise 0. Only the left-to-right branches of the drawers
		/// subtract it from the text rectangle.
		/// </summary>
		protected int ArrowAreaWidth
		{
			get 
			{ 
				if ( this.RequiresArrowArea == false )
					return 0;

				return 16; 
			}
		}

		#endregion	// ArrowAreaWidth

		#region MSColors

		/// <summary>
		/// Returns the shared color table for the style; OwnerStyled borrows the Office2013 table,
		/// and Standard, Office2000, OfficeXP and every other unlisted style get null, so it is
		/// read only on paths reached by the listed styles.
		/// </summary>
		internal MicrosoftColorTable MSColors
		{
			get
			{
				if ( this.Style == MenuStyle.Office2003 )
					return Office2003ColorTable.Colors;

				if ( this.Style == MenuStyle.VisualStudio2005 )
					return VisualStudio2005ColorTable.Colors;

				if ( this.Style == MenuStyle.Office2007 )
					return Office2007ColorTable.Colors;

				if ( this.Style == MenuStyle.VisualStudio2008 )
					return VisualStudio2008ColorTable.Colors;

				if ( this.Style == MenuStyle.ScenicRibbon )
					return ScenicRibbonColorTable.Colors;

				if ( this.Style == MenuStyle.Office2010 )
					return Office2010ColorTable.Colors;

				if ( this.Style == MenuStyle.Office2013 )
					return Office2013ColorTable.Colors;

				if ( this.Style == MenuStyle.OwnerStyled )
					return Office2013ColorTable.Colors;

				return null;
			}
		}

		#endregion	// MSColors

		#region Office2007CheckGlyph

		/// <summary>
		/// On first use loads the check bitmap from a manifest resource resolved against the
		/// namespace of UltraControlBase, turns its magenta pixels transparent and caches it; the
		/// Office2007, ScenicRibbon, Office2010, Office2013 and OwnerStyled check paths draw it
		/// unscaled.
		/// </summary>
		internal Bitmap Office2007CheckGlyph
		{
			get
			{
				if ( this.office2007CheckGlyph == null )
				{
					Type type = typeof(UltraControlBase);
					System.IO.Stream st = type.Module.Assembly.GetManifestResourceStream(type, @"Graphics.Glyphs.ContextMenu.Office2007ContextMenuCheckGlyph.bmp");
					this.office2007CheckGlyph = new Bitmap(st);
					this.office2007CheckGlyph.MakeTransparent(Color.Magenta);
				}

				return this.office2007CheckGlyph;
			}
		}

		#endregion	// Office2007CheckGlyph

		#region PreTextSpace

		/// <summary>
		/// Gap added before separator lines (and, in Draw2008Item, width given back to the text): 2
		/// for Office2000, 8 for OfficeXP and the office-like styles, and 7 for Standard, which
		/// breaks out of the switch, and for any style without a case, such as OwnerStyled.
		/// </summary>
		protected virtual int PreTextSpace
		{
			get 
			{
				switch ( this.Style )
				{
					case MenuStyle.Standard:
						break;
					case MenuStyle.Office2000:
						return 2;
					case MenuStyle.OfficeXP:
					case MenuStyle.Office2003:
					case MenuStyle.VisualStudio2005:
					case MenuStyle.Office2007:
					case MenuStyle.VisualStudio2008:
					case MenuStyle.ScenicRibbon:
					case MenuStyle.Office2010:
					case MenuStyle.Office2013:
						return 8;
				}

				return 7;
			}
		}

		#endregion	// PreTextSpace

		#region Private Properties

		#region ThemesActive

		/// <summary>
		/// True only when the platform supports themes, a theme is active and application controls
		/// are themed; DrawImageArea reads it to switch the VisualStudio2005 gradient blend.
		/// </summary>
		internal static bool ThemesActive
		{
			get
			{
				return Infragistics.Shared.XPThemes.ThemesSupported && Infragistics.Shared.XPThemes.IsThemeActive ?
					Infragistics.Shared.XPThemes.AppControlsThemeThemed 
					: false;
			}
		}

		#endregion	// ThemesActive

		#endregion	// Private Properties

		#region Style

		/// <summary>
		/// Read afresh on every paint, so a new value takes effect on the next repaint.
		/// </summary>
		public MenuStyle Style 
		{ 
			get { return menuStyle; } 
			set { menuStyle = value; }
		}

		#endregion	// Style
    
		#endregion	// Properties

		#region Methods

		#region Private Methods

		#region CopyImageHelper

		/// <summary>
		/// Returns a new image scaled to imageSize by DrawUtility.CopyImage; the caller owns it,
		/// and the drawers dispose it in their finally blocks. A failure inside MakeTransparent is
		/// swallowed, so painting continues with the copy as it was.
		/// </summary>
		private static Image CopyImageHelper( Image original, Size imageSize, bool makeTransparent )
		{
			Image retValue = DrawUtility.CopyImage( original, null, imageSize );

			if ( makeTransparent && retValue is Bitmap )
			{
				try
				{
					((Bitmap)retValue).MakeTransparent();
				}
				catch { }
			}

			return retValue;
		}

		#endregion	// CopyImageHelper

		#region CreatePen

		/// <summary>
		/// Lets one Pen serve several strokes: with no pen a new one is created, otherwise the
		/// existing pen's color and width are changed and the same object returned. The drawers
		/// therefore keep a single pen variable and dispose it once when they finish.
		/// </summary>
		private static Pen CreatePen( Pen oldPen, Color color, float width )
		{
			if ( oldPen == null )
				return Utilities.CreatePen( color, width ); 

			oldPen.Color = Utilities.GetNonSystemColor( color );
			oldPen.Width = width;
			return oldPen;
		}

		#endregion	// CreatePen

		#region DrawDisabledImage

		/// <summary>
		/// Draws img in the disabled look at destination; a null image or Graphics draws nothing.
		/// When img is not already imgSize it is first scaled into a temporary bitmap compatible
		/// with g, and that bitmap and its Graphics are disposed in finally even if drawing fails.
		/// </summary>
		private static void DrawDisabledImage( Graphics g, Image img, Point destination, Size imgSize )
		{
			if ( null == img || null == g )
			{
				return;
			}		

			Image imgTemp = img;
			Image imgConvert = null;
			Graphics gConvert = null;
			
			try
			{
				if ( imgTemp.Size != imgSize )
				{
					// Example: a 32x32 source with imgSize 16x16 is drawn into a new 16x16 bitmap,
					// so DrawImageDisabled receives an image of the target size.
					imgConvert = new Bitmap( imgSize.Width, imgSize.Height, g );
					gConvert = Graphics.FromImage( imgConvert );
					gConvert.DrawImage( imgTemp, 0, 0, imgSize.Width, imgSize.Height );
					imgTemp = imgConvert;
				}
				
				DrawUtility.DrawImageDisabled( g, imgTemp, destination.X, destination.Y, Color.Transparent );
			}
			finally
			{
				if ( imgConvert != null )
				{
					imgConvert.Dispose();
				}

				if ( gConvert != null )
				{
					gConvert.Dispose();
				}

			}
		}

		#endregion	// DrawDisabledImage

		#region DrawMenuGlyph

		/// <summary>
		/// Paints a system menu glyph in foreColor. ControlPaint draws the glyph into an offscreen
		/// bitmap, a remap table turns its black pixels into foreColor and its white pixels
		/// transparent while copying into a second bitmap, and that bitmap is drawn unscaled one
		/// pixel right of rect. Both bitmaps, both Graphics and the ImageAttributes are disposed in
		/// finally.
		/// </summary>
		protected static void DrawMenuGlyph( Graphics g, Rectangle rect, MenuGlyph glyph, Color foreColor)
		{	
			Bitmap bmpGlyph = null;
			Graphics glyphGraphics = null;
			Graphics dest = null;
			Bitmap bmpDest = null;
			ImageAttributes attr = null;

			try
			{
				bmpGlyph = new Bitmap(rect.Width, rect.Height, g);
				glyphGraphics = Graphics.FromImage(bmpGlyph);
				Rectangle glyphRect = new Rectangle(0, 0, rect.Width, rect.Height);
				
				ControlPaint.DrawMenuGlyph(glyphGraphics, glyphRect, glyph);
				
				bmpDest = new Bitmap(rect.Width, rect.Height, g);
				dest = Graphics.FromImage(bmpDest);
				attr = new ImageAttributes();
				ColorMap colorMappingColor = new ColorMap();
				colorMappingColor.OldColor = Color.Black;
				colorMappingColor.NewColor = foreColor;
				ColorMap colorMappingTransparent = new ColorMap();
				colorMappingTransparent.OldColor = Color.White;
				colorMappingTransparent.NewColor = Color.Transparent;
				
				// Only pure black and pure white are remapped; any other pixel of the glyph
				// rendering is copied unchanged.
				attr.SetRemapTable(new ColorMap[] { colorMappingColor, colorMappingTransparent });
				dest.DrawImage(bmpGlyph, glyphRect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);
				// rect is a by-value copy, so moving it one pixel right affects only this draw and
				// not the caller's rectangle.
				rect.X = rect.X + 1;
				g.DrawImageUnscaled(bmpDest, rect);
			}
			finally
			{
				if ( bmpDest != null )
		   		{
		   			bmpDest.Dispose(); 
				}

				if ( dest != null )
		   		{
		   			dest.Dispose(); 
				}

				if ( attr != null )
		   		{
		   			attr.Dispose(); 
				}
			
   				if ( bmpGlyph != null )
		   		{
		   			bmpGlyph.Dispose(); 
				}

				if ( glyphGraphics != null )
		   		{
		   			glyphGraphics.Dispose(); 
				}
			}			
		}
		#endregion // DrawMenuGlyph

		#region DrawText

		/// <summary>
		/// Draws the item text and, when the manager shows shortcuts, the shortcut text in the same
		/// rectangle on the opposite side. The system menu font is scaled by the combined zoom and
		/// DPI factor, and only the scaled copy is disposed, never the system font. The caller's
		/// StringFormat has its Alignment overwritten here, so each caller builds a fresh one.
		/// </summary>
		protected void DrawText( Graphics g, ToolStripItem item, Color foreColor, Rectangle textRect, StringFormat stringFormat )
		{
			Font font = SystemInformation.MenuFont;
			Font fontScaled = null;

			try
			{
				// Null only when there is no manager; otherwise at least the DPI factor, so the
				// font is normally replaced by a scaled copy.
				float? zoomFactor = this.GetCombinedZoomFactorAndDpiScalingFactorResolved();

				if ( zoomFactor.HasValue )
				{
					fontScaled = Utilities.GetFontForZoomFactor( font, zoomFactor.Value ); 
					font = fontScaled;
				}

				RectangleF rectF = new RectangleF( textRect.X, textRect.Y, textRect.Width, textRect.Height );
				rectF.Offset( .5f, .5f );

				using ( SolidBrush foreBrush = Utilities.CreateSolidBrush( foreColor ) )
				{
					bool bShowShortcutkeys = this.contextMenuManager.ShowShortcuts;

					// Main text starts at the near edge, except in right-to-left with shortcuts
					// shown, where it is aligned Far.
					if ( bShowShortcutkeys && this.contextMenuManager.IsRightToLeft )
						stringFormat.Alignment = StringAlignment.Far;
					else
						stringFormat.Alignment = StringAlignment.Near;

					DrawUtility.DrawString( g, item.Text, font, foreBrush, rectF, stringFormat );

					if ( bShowShortcutkeys )
					{
						// A null or empty display string means there is no shortcut text, so
						// nothing more is drawn.
						string keyDisplayText = ContextMenuManager.GetShortcutKeyDisplayString( item );

						if ( false == String.IsNullOrEmpty( keyDisplayText ) )
						{
							// The shortcut takes the alignment opposite to the main text: Far in
							// left-to-right, Near in right-to-left.
							if ( this.contextMenuManager.IsRightToLeft )
								stringFormat.Alignment = StringAlignment.Near;
							else
								stringFormat.Alignment = StringAlignment.Far;
   
							DrawUtility.DrawString( g, keyDisplayText, font, foreBrush, rectF, stringFormat );
						}
					}   
				}
			}
			finally
			{
				if ( fontScaled != null )
					fontScaled.Dispose();
			}
		}

		#endregion	// DrawText

		#region DrawImageArea

		/// <summary>
		/// Paints the image column at the start of the drop-down; Standard, Office2000 and
		/// OwnerStyled leave it unpainted, and styles without a case draw nothing.
		/// </summary>
		private void DrawImageArea( ToolStripRenderEventArgs e )
		{
			MenuStyle style = this.Style;

			switch ( style )
			{
				case MenuStyle.Standard:
				case MenuStyle.Office2000:
					break;
				case MenuStyle.OfficeXP:
				case MenuStyle.System:
				case MenuStyle.WindowsVistaToolbar:
				{
					// Example: affected bounds (0, 0, 24, 100) become (2, 2, 23, 96); a column
					// that ends up with no height or width is not painted.
					Rectangle areaRect = e.AffectedBounds;
					areaRect.X += 2;
					areaRect.Y += 2;
					areaRect.Width--;
					areaRect.Height	-= 4;

					if ( areaRect.Height <= 0 || areaRect.Width <= 0 )
						return;

					FillRect( e.Graphics, areaRect, Infragistics.Shared.XPItemColor.MenuIconArea );
					break;
				}
				case MenuStyle.Office2003:
				case MenuStyle.VisualStudio2005:
				case MenuStyle.Office2007:
				case MenuStyle.ScenicRibbon:
				case MenuStyle.Office2010:
				case MenuStyle.Office2013:
				{
					// Inset one pixel left and two at top and bottom with the width kept, so (0,
					// 0, 24, 100) becomes (1, 2, 24, 96).
					Rectangle areaRect = e.AffectedBounds;
					areaRect.X += 1;
					areaRect.Y += 2;
					areaRect.Height	-= 4;

					if ( areaRect.Height <= 0 || areaRect.Width <= 0 )
						return;

					// Horizontal gradient from the style's light to dark icon-area color across
					// the column.
					using ( LinearGradientBrush brush = new LinearGradientBrush( areaRect, this.MSColors.MenuIconAreaGradientLight, this.MSColors.MenuIconAreaGradientDark, LinearGradientMode.Horizontal ) )
					{
						if ( style == MenuStyle.VisualStudio2005 && ThemesActive )
						{
							// With themes on, VisualStudio2005 uses a custom blend: the brush
							// stays near the light color through the first half, reaches 35
							// percent of the dark color at 60 percent of the width and is fully
							// dark from 95 percent on.
							Blend blend = new Blend();
							blend.Factors = new float[]{ 0, .1f, .35f, 1, 1 };
							blend.Positions = new float[]{ 0, .5f, .6f, .95f, 1 };
							brush.Blend = blend;
						}

						e.Graphics.FillRectangle( brush, areaRect );
					}
					break;
				}
				case MenuStyle.VisualStudio2008:
				{
					Rectangle areaRect = e.AffectedBounds;
					areaRect.X += 2;
					areaRect.Y += 2;
					areaRect.Height -= 4;

					if ( areaRect.Height <= 0 || areaRect.Width <= 0 )
						return;

					// The brush rectangle reaches one pixel further left than the filled area, so
					// the gradient is measured from that wider rectangle.
					using ( LinearGradientBrush brush = new LinearGradientBrush( new Rectangle(areaRect.X - 1, areaRect.Y, areaRect.Width + 1, areaRect.Height),
						VisualStudio2008ColorTable.Colors.MenuIconAreaGradientLight,																					  
						VisualStudio2008ColorTable.Colors.MenuIconAreaGradientDark, LinearGradientMode.Horizontal ) )
						e.Graphics.FillRectangle( brush, areaRect );

					// A line in the separator color runs down the column's right edge, stopping
					// one pixel above the bottom, and the white line is drawn one pixel to its
					// right.
					using ( Pen pen = new Pen( VisualStudio2008ColorTable.Colors.MenuIconAreaSeparator ) )
						e.Graphics.DrawLine( pen, areaRect.Right, areaRect.Top, areaRect.Right, areaRect.Bottom - 1);

					// There has to be some padding between the imagearea and the text in 2008 menu styles
					using ( Pen pen = new Pen( Color.White ) )
						e.Graphics.DrawLine( pen, areaRect.Right + 1, areaRect.Top, areaRect.Right + 1, areaRect.Bottom - 1);

					break;
				}
				case MenuStyle.OwnerStyled:
					break;
			}		
		}

		#endregion	// DrawImageArea
    
		#region DrawItem

		/// <summary>
		/// Chooses the drawer for Style; System, WindowsVistaToolbar and any other style without a
		/// case fall back to the OfficeXP drawer, and the Office2003 family shares Draw2003Item.
		/// </summary>
		private void DrawItem( ToolStripItemRenderEventArgs e )
		{
			switch ( this.Style )
			{
				case MenuStyle.Standard:
					this.DrawStandardItem( e );
					break;
				case MenuStyle.Office2000:
					this.Draw2000Item( e );
					break;
				case MenuStyle.OfficeXP:
					this.DrawXPItem( e );
					break;
				case MenuStyle.Office2003:
				case MenuStyle.VisualStudio2005:
				case MenuStyle.Office2007:
				case MenuStyle.ScenicRibbon:
				case MenuStyle.Office2010:
				case MenuStyle.Office2013:
					this.Draw2003Item( e );
					break;
				case MenuStyle.VisualStudio2008:
					this.Draw2008Item( e );
					break;
				case MenuStyle.OwnerStyled:
					this.DrawOwnerStyledItem( e );
					break;
				default:
					this.DrawXPItem( e );
					break;
			}
		}

		#endregion	// DrawItem

		#region DrawStandardItem

		/// <summary>
		/// Draws a Standard item: system highlight or menu background, then the image or, with no
		/// image, a check mark when checked, then the text. Separators do not reach here because
		/// OnRenderSeparator hands Standard separators to the base renderer.
		/// </summary>
		private void DrawStandardItem( ToolStripItemRenderEventArgs e )
		{
			ItemDrawingInfo info = new ItemDrawingInfo( e.Item );
			Rectangle itemRect = info.ContentRectangle;
			Size imageSize = this.GetImageSize();
			Size imageAreaSize = this.GetImageAreaSize();
			
			// Fill the background
			//
			if ( info.Selected )
				FillRect(e.Graphics, itemRect, SystemColors.Highlight);
			else
			{
				FillRect(e.Graphics, itemRect, SystemColors.Menu);
			}

			imageAreaSize.Height = itemRect.Height;
			Pen pen = null;

			bool isRightToLeft = this.contextMenuManager.IsRightToLeft;

			// Get the image for the item
			//
			Image img = info.GetImage();
			Point imageLocation = itemRect.Location;

            if (isRightToLeft)
            {
                // In right-to-left the image location is mirrored within the item and moved left
                // by the image width plus 4 scaled pixels so the image sits inside the right edge.
                UIElementDrawParams.MirrorPoint(itemRect, ref imageLocation);
                imageLocation.X -= imageSize.Width;
                imageLocation.X -= DpiUtilities.ConvertToScaledDpi(info.Control, 4);
            }

            // Two scaled pixels of inset from the item corner; at 150 percent DPI this is 3.
            int imageOffset = DpiUtilities.ConvertToScaledDpi(info.Control, 2);

			Rectangle imageRect = new Rectangle(imageLocation.X + imageOffset, imageLocation.Y + imageOffset, imageSize.Width, imageSize.Height);
			if ( null != img )
			{
				Image imageToDraw = img;
				Image imageTemp = null;

				try
				{
					// Bitmaps are copied at the target size and optionally made transparent; other
					// image types are passed on unchanged and scaled by DrawImage.
					if ( imageToDraw is Bitmap )
					{
	                    imageTemp = CopyImageHelper(imageToDraw, imageSize, info.MakeImageTransparent);
	                    imageToDraw = imageTemp;
					}
					if (!info.Enabled)
					{
                        ContextMenuManagerToolStripRenderer.DrawDisabledImage(e.Graphics, imageToDraw, imageRect.Location, imageRect.Size); 
					}
					else
					{
                        e.Graphics.DrawImage(imageToDraw, imageRect.X, imageRect.Y, imageRect.Width, imageRect.Height);
					}
				}
				finally
				{
					if ( imageTemp != null )
					{
						imageTemp.Dispose();
					}
				}
			}
			else
			{
				// Without an image a checked item shows the system check mark, in the highlight
				// text color when selected.
				if (info.Checked)
				{
					Color clr = info.Selected ? SystemColors.HighlightText : SystemColors.MenuText;
					DrawMenuGlyph(e.Graphics, imageRect, MenuGlyph.Checkmark, clr);
				}
			}

			// Example: content (0, 0, 200, 22), a 20 pixel image area and a 16 pixel arrow area
			// give a left-to-right text rectangle at X 20, 164 wide; in right-to-left X stays 0
			// and the width is 180, leaving the image column on the right.
			itemRect.Width -= imageAreaSize.Width;

			if ( false == isRightToLeft )
			{
				itemRect.X += imageAreaSize.Width;
				itemRect.Width -= this.ArrowAreaWidth;
			}

			// Fill the text rect
			//
			if ( info.Selected )
				if ( info.Checked || img != null )
					FillRect(e.Graphics, itemRect, SystemColors.Highlight);

			// Draw the text
			//
			Color foreColor;
			// Disabled takes precedence over selected, so a disabled item that is still reported
			// selected draws gray text.
			if (!info.Enabled)
				foreColor = SystemColors.GrayText;
			else if (info.Selected)
				foreColor = SystemColors.HighlightText;
			else
				foreColor = SystemColors.MenuText;

			// A fresh StringFormat for each item because DrawText changes its Alignment; disposed
			// here in finally.
			StringFormat stringFormat = this.GetStringFormat( info.Selected );
			try
			{
				this.DrawText( e.Graphics, e.Item, foreColor, itemRect, stringFormat );
			}
			finally
			{
				if ( stringFormat != null )
					stringFormat.Dispose();
			}
			
			if (pen != null)
				pen.Dispose();
		}
		#endregion	// DrawStandardItem

		#region Draw2000Item
		
		/// <summary>
		/// Draws an Office2000 item: an etched separator line, or a row whose image or check mark
		/// sits in a raised or sunken frame, with a full-row highlight only for selected unchecked
		/// items without an image.
		/// </summary>
		private void Draw2000Item( ToolStripItemRenderEventArgs e )
		{
			ItemDrawingInfo info = new ItemDrawingInfo( e.Item );
			Rectangle itemRect = info.ContentRectangle;
			Size imageSize = this.GetImageSize();
			Size imageAreaSize = this.GetImageAreaSize();
			imageAreaSize.Height = itemRect.Height;
			Pen pen = null;

			bool isRightToLeft = this.contextMenuManager.IsRightToLeft;

			// Handle separators as a special case
			//
			if ( info.IsSeparator )
			{
				// Fill the background
				FillRect(e.Graphics, itemRect, SystemColors.Control);

				// The separator starts 12 scaled pixels in and is drawn as a dark line over a
				// light line one pixel lower.
				int leftOffset = DpiUtilities.ConvertToScaledDpi(info.Control, 12);

				itemRect.X += leftOffset;
				itemRect.Width -= leftOffset;

				// Example: top 40 and height 9 put the dark line at y 44 and the light line at y
				// 45.
				int midHeight = (itemRect.Top + itemRect.Height / 2);

				pen = CreatePen( pen, SystemColors.ControlDark, 1 );

				// In right-to-left the indented line rectangle is mirrored within the item's
				// content rectangle.
				if ( isRightToLeft )
					UIElementDrawParams.MirrorRect( e.Item.ContentRectangle, ref itemRect, false );

				e.Graphics.DrawLine( pen, itemRect.Left, midHeight, itemRect.Right, midHeight );
				midHeight += 1;
				
				pen = CreatePen( pen, SystemColors.ControlLightLight, 1 );
				e.Graphics.DrawLine( pen, itemRect.Left, midHeight, itemRect.Right, midHeight );

				// Disposed before the early return because the rest of the method is skipped.
				pen.Dispose();

				return;
			}

			// Get the image for the item
			//
			Image img = info.GetImage();
			
			// Fill the background
			//
			if ( info.Checked == false && info.Selected && img == null )
				FillRect(e.Graphics, itemRect, SystemColors.Highlight);
			else
				FillRect(e.Graphics, itemRect, SystemColors.Control);

			// In right-to-left the image is placed from the mirrored corner, moved left by its
			// width plus 4 scaled pixels.
			Point imageLocation = itemRect.Location;

			if ( isRightToLeft )
			{
				UIElementDrawParams.MirrorPoint( itemRect, ref imageLocation );
				imageLocation.X -= imageSize.Width;
                imageLocation.X -= DpiUtilities.ConvertToScaledDpi(info.Control, 4);
			}

			// If the control is selected we have to draw the border.
			//
			if ( info.Checked || ( info.Selected && img != null ) )
			{				
				// Frame one pixel larger than the image: 18x18 for a 16x16 image, drawn from the
				// image location with a line on each edge.
				Rectangle borderRect = new Rectangle( 
					imageLocation.X, 
					imageLocation.Y, 
					imageSize.Width + 2, 
					imageSize.Height + 2 );

				// Checked frames get a 50 percent hatch of the control and light colors behind the
				// image.
				if ( info.Checked )
				{
					using ( Brush brush = new HatchBrush(
						HatchStyle.Percent50,
						Utilities.GetNonSystemColor( SystemColors.Control ), 
						Utilities.GetNonSystemColor( SystemColors.ControlLightLight ) ) )
						e.Graphics.FillRectangle(brush, borderRect);
				}

				// Dark top-left and light bottom-right make a checked frame look pressed; selected
				// unchecked items get the reverse, a raised look.
				if (info.Checked)
					pen = CreatePen(pen, SystemColors.ControlDark, 1);
				else
					pen = CreatePen(pen, SystemColors.ControlLightLight, 1);
					 
				e.Graphics.DrawLine(pen, borderRect.Left, borderRect.Top, borderRect.Right-1, borderRect.Top);
				e.Graphics.DrawLine(pen, borderRect.Left, borderRect.Top, borderRect.Left, borderRect.Bottom-1);

				if (info.Checked)
					pen = CreatePen(pen, SystemColors.ControlLightLight, 1);
				else
					pen = CreatePen(pen, SystemColors.ControlDark, 1);

				e.Graphics.DrawLine(pen, borderRect.Right, borderRect.Top, borderRect.Right, borderRect.Bottom);
				e.Graphics.DrawLine(pen, borderRect.Left, borderRect.Bottom, borderRect.Right, borderRect.Bottom);
			}

			// The image sits one pixel inside the frame, and a checked image one more pixel down
			// and right, matching the pressed frame.
			Rectangle imageRect = new Rectangle( imageLocation.X + 1, imageLocation.Y + 1, imageSize.Width, imageSize.Height );

			if ( info.Checked )
				imageRect.Offset( 1, 1 );

			if ( null != img )
			{
				Image imageToDraw = img;
				Image imageTemp = null;

				try
				{
					if ( imageToDraw is Bitmap )
					{
	                    imageTemp = CopyImageHelper(imageToDraw, imageSize, info.MakeImageTransparent);
	                    imageToDraw = imageTemp;
					}
					if (!info.Enabled)
					{
                        ContextMenuManagerToolStripRenderer.DrawDisabledImage(e.Graphics, imageToDraw, imageRect.Location, imageRect.Size); 
					}
					else
					{
                        e.Graphics.DrawImage(imageToDraw, imageRect.X, imageRect.Y, imageRect.Width, imageRect.Height);
                    }
                }
				finally
				{
					if ( imageTemp != null )
					{
						imageTemp.Dispose();
					}
				}
			}
			else
			{
				if (info.Checked)
				{
					DrawMenuGlyph(e.Graphics, imageRect, MenuGlyph.Checkmark, SystemColors.MenuText);
				}				
			}

			// Text rectangle is derived as in DrawStandardItem: the image area width is removed,
			// and in left-to-right the rectangle moves right past it and also loses the arrow
			// area.
			itemRect.Width -= imageAreaSize.Width;

			if ( false == isRightToLeft )
			{
				itemRect.X += imageAreaSize.Width;
				itemRect.Width -= this.ArrowAreaWidth;
			}

			// Fill the text rect
			//
			if ( info.Selected )
				if ( info.Checked || img != null )
					FillRect(e.Graphics, itemRect, SystemColors.Highlight);

			// Draw the text
			//
			Color foreColor;

			// Same fore color rules as DrawStandardItem except that the normal color is
			// ControlText.
			if (!info.Enabled)
				foreColor = SystemColors.GrayText;
			else if (info.Selected)
				foreColor = SystemColors.HighlightText;
			else
				foreColor = SystemColors.ControlText;

			StringFormat stringFormat = this.GetStringFormat( info.Selected );
			try
			{
				this.DrawText( e.Graphics, e.Item, foreColor, itemRect, stringFormat );
			}
			finally
			{
				if ( stringFormat != null )
					stringFormat.Dispose();
			}
		}

		#endregion	// Draw2000Item

		#region Draw2003Item

		/// <summary>
		/// Draws items for the Office2003, VisualStudio2005, Office2007, ScenicRibbon, Office2010
		/// and Office2013 styles: a per-style selection highlight, then either a separator line or
		/// a framed check area, the image or check mark and text in per-style colors.
		/// </summary>
		private void Draw2003Item( ToolStripItemRenderEventArgs e )
		{
			ItemDrawingInfo info = new ItemDrawingInfo( e.Item );
			Rectangle itemRect = info.ContentRectangle;
			bool isBottomItem = this.IsBottomItem( e.Item );
			Size imageSize = this.GetImageSize();
			Size imageAreaSize = this.GetImageAreaSize();
			imageAreaSize.Height = itemRect.Height;
			Pen pen = null;

			bool isRightToLeft = this.contextMenuManager.IsRightToLeft;

			Control ctrl = info.Control;

			// One pixel is trimmed from each side so the highlight and its border stay inside the
			// item.
			itemRect.Width -= 2;
			itemRect.X += 1;

			// The highlight is drawn before the separator branch, and this condition keeps
			// separators out of it.
			if ( info.IsSeparator == false && info.Selected )
			{
				MenuStyle style = this.Style;

				// Office2007 and ScenicRibbon both take the highlight colors from the Office2007
				// table.
				if ( style == MenuStyle.Office2007 || style == MenuStyle.ScenicRibbon )
				{ 
	                float middle = 0.5f;

	                using ( LinearGradientBrush itemHighlightBrush = new LinearGradientBrush( itemRect,
						Office2007ColorTable.Colors.ButtonHighlightGradientDark,
						Office2007ColorTable.Colors.ButtonHighlightGradientLight, LinearGradientMode.Vertical ) )
					{
                    // Factors 0, 0, 1 at positions 0, 0.5, 1 keep the top half at the dark start
                    // color and blend to the light color over the bottom half.
                    Blend blend = new Blend(3);
                    blend.Positions = new float[3] { 0, middle, 1 };
                    blend.Factors = new float[3] { 0, 0, 1 };

					itemHighlightBrush.Blend = blend;
					
	                e.Graphics.FillRectangle( itemHighlightBrush, itemRect);
					}

	                // Example: a 22 pixel item gives an 11 pixel top half, overlaid with white
	                // fading from alpha 240 to 50 for a glossy top.
	                Rectangle topHalf = itemRect;
	                topHalf.Height = (int)(topHalf.Height * middle);

	                int innerAlpha = 240;
	                int innerDarkAlpha = 50;

	                Color inner = Color.FromArgb( innerAlpha, Color.White );
	                Color innerDark = Color.FromArgb( innerDarkAlpha, Color.White );

					using ( LinearGradientBrush topHighlightBrush = new LinearGradientBrush( topHalf, inner, innerDark, LinearGradientMode.Vertical ) )
					{
	                e.Graphics.FillRectangle( topHighlightBrush, topHalf );
					}

                    // Borders are drawn last so they sit over both fills.
                    DrawUtility.DrawOffice2007RibbonButtonBorders(e.Graphics, itemRect, itemRect, Corners.None,
                        Office2007ColorTable.Colors.ButtonHighlightBorderGradientDark,
                        Office2007ColorTable.Colors.ButtonHighlightBorderGradientLight,
                        Office2007ColorTable.Colors.ButtonHighlightBorderInner);
				}
				else if ( style == MenuStyle.Office2010 )
				{
					// Office2010 repeats the same gloss with its own table, then draws a single
					// border color with an inner border.
					float middle = 0.5f;

					using ( LinearGradientBrush itemHighlightBrush = new LinearGradientBrush( itemRect,
						Office2010ColorTable.Colors.ButtonHighlightGradientDark,
						Office2010ColorTable.Colors.ButtonHighlightGradientLight, LinearGradientMode.Vertical ) )
					{
						Blend blend = new Blend( 3 );
						blend.Positions = new float[3] { 0, middle, 1 };
						blend.Factors = new float[3] { 0, 0, 1 };

						itemHighlightBrush.Blend = blend;
						
						e.Graphics.FillRectangle( itemHighlightBrush, itemRect );
					}

					Rectangle topHalf = itemRect;
					topHalf.Height = (int)(topHalf.Height * middle);

					int innerAlpha = 240;
					int innerDarkAlpha = 50;

					Color inner = Color.FromArgb( innerAlpha, Color.White );
					Color innerDark = Color.FromArgb( innerDarkAlpha, Color.White );

					using ( LinearGradientBrush topHighlightBrush = new LinearGradientBrush( topHalf, inner, innerDark, LinearGradientMode.Vertical ) )
					{
						e.Graphics.FillRectangle( topHighlightBrush, topHalf );
					}

					DrawUtility.DrawOffice2010ButtonBorders(e.Graphics, itemRect, itemRect, Corners.None,
						Office2010ColorTable.Colors.ButtonHighlightBorderColor,
						Office2010ColorTable.Colors.ButtonHighlightBorderInner);
				}
				else if ( style == MenuStyle.Office2013 )
				{
					FillRect( e.Graphics, itemRect, Office2013ColorTable.Colors.MenuItemBackColor );
				}
				else
				{
					// Office2003 and VisualStudio2005 get a flat highlight outlined in the tool
					// border color; this pen is reused by later CreatePen calls and disposed at
					// the end.
					FillRect(e.Graphics, itemRect, MSColors.HighlightPopupMenuItem);

					pen = CreatePen( pen, MSColors.ToolBorder, 1 );

					e.Graphics.DrawRectangle(pen, itemRect);
				}
			}

			// Handle separators as a special case
			//
			if ( info.IsSeparator )
			{
				int xOffset = this.PreTextSpace + imageAreaSize.Width;

				itemRect.X += xOffset;
				itemRect.Width -= xOffset;
				itemRect.Y += 1;
				
				Point lineLeft = itemRect.Location;
				Point lineRight = lineLeft;
				lineRight.X += itemRect.Width;

				if ( isRightToLeft )
				{
					UIElementDrawParams.MirrorPoint( info.ContentRectangle, ref lineLeft );
					UIElementDrawParams.MirrorPoint( info.ContentRectangle, ref lineRight );
				}

				pen = CreatePen( pen, MSColors.SeparatorDark, 1 );

				e.Graphics.DrawLine( pen, lineLeft, lineRight );

				// Disposed before the early return because the disposal at the end of the method
				// is not reached.
				pen.Dispose();

				return;
			}

			Point imageLocation = itemRect.Location;

			if ( isRightToLeft )
			{
				UIElementDrawParams.MirrorPoint( itemRect, ref imageLocation );
				// Right-to-left moves the image start left by its width from the mirrored point;
				// the extra 4 scaled pixels are applied later, after the check frame has been
				// placed from this location.
				imageLocation.X -= imageSize.Width;
			}

			if ( info.Checked )
			{
				// The frame is 3 pixels larger than the image and shifted 1 right in left-to-right
				// or 3 left in right-to-left.
				int offset = isRightToLeft ? -3 : 1;
				Rectangle borderRect = new Rectangle(imageLocation.X + offset, imageLocation.Y + 1, imageSize.Width + 3, imageSize.Height + 3);

				if ( info.Enabled )
				{
					MenuStyle style = this.Style;

					// Selected checked items in Office2003 and VisualStudio2005 get the pressed
					// dark fill and unselected ones the pressed light fill; the other four styles
					// use their own image back color whether selected or not.
					if ( info.Selected && style != MenuStyle.Office2007 && style != MenuStyle.ScenicRibbon && style != MenuStyle.Office2010 && style != MenuStyle.Office2013 )
					{
						FillRect( e.Graphics, borderRect, MSColors.HighlightPressedGradientDark );
					}
					else if ( style == MenuStyle.Office2007)
					{
						FillRect( e.Graphics, borderRect, Office2007ColorTable.Colors.ContextMenuImageBackColor );
					}
					else if ( style == MenuStyle.ScenicRibbon )
					{
						FillRect( e.Graphics, borderRect, ScenicRibbonColorTable.Colors.ContextMenuImageBackColor );
					}
					else if ( style == MenuStyle.Office2010 )
					{
						FillRect( e.Graphics, borderRect, Office2010ColorTable.Colors.ContextMenuImageBackColor );
					}
					else if ( style == MenuStyle.Office2013 )
					{
						FillRect( e.Graphics, borderRect, Office2013ColorTable.Colors.ContextMenuImageBackColor );
					}
					else
					{
						FillRect( e.Graphics, borderRect, MSColors.HighlightPressedGradientLight );
					}

					if ( style == MenuStyle.Office2007 )
					{
						pen = CreatePen( pen, Office2007ColorTable.Colors.ColorBoxHotTrackedBorder1, 1 );
					}
					else if ( style == MenuStyle.ScenicRibbon )
					{
						pen = CreatePen( pen, ScenicRibbonColorTable.Colors.ContextMenuImageBorderColor, 1 );
					}
					else if ( style == MenuStyle.Office2010 )
					{
						pen = CreatePen( pen, Office2010ColorTable.Colors.ContextMenuImageBorderColor, 1 );
					}
					else if ( style == MenuStyle.Office2013 )
					{
						pen = CreatePen( pen, Office2013ColorTable.Colors.ContextMenuImageBorderColor, 1 );
					}
					else
					{
						pen = CreatePen( pen, MSColors.PopupMenuBorder, 1 );
					}
				}
				else
				{
					// Disabled checked items get only a gray outline with no fill.
					pen = CreatePen( pen, SystemColors.GrayText, 1 );
				}

				e.Graphics.DrawRectangle(pen, borderRect);
			}

			// Get the image for the item
			//
			itemRect.Inflate( -1, -1 );

			// itemRect has just been shrunk by one pixel on every side for the text; the image is
			// still placed from imageLocation, taken before that.
			Image img = info.GetImage();
            if (isRightToLeft)
                imageLocation.X -= DpiUtilities.ConvertToScaledDpi(ctrl, 4);
            // At 100 percent a 16x16 image inset 3 pixels lies inside the 19x19 check frame, which
            // starts 1 pixel in.
            int imageOffset = DpiUtilities.ConvertToScaledDpi(ctrl, 3);
            Rectangle imageRect = new Rectangle(imageLocation.X + imageOffset, imageLocation.Y + imageOffset, imageSize.Width, imageSize.Height);
			if ( null != img )
			{
				Image imageToDraw = img;
				Image imageTemp = null;

				try
				{
					if ( imageToDraw is Bitmap )
					{
	                    imageTemp = CopyImageHelper(imageToDraw, imageSize, info.MakeImageTransparent);
	                    imageToDraw = imageTemp;
					}
					if (!info.Enabled)
					{
                        ContextMenuManagerToolStripRenderer.DrawDisabledImage(e.Graphics, imageToDraw, imageRect.Location, imageRect.Size); 
					}
					else
					{
                        e.Graphics.DrawImage(imageToDraw, imageRect.X, imageRect.Y, imageRect.Width, imageRect.Height);
                    }
                }
				finally
				{
					if ( imageTemp != null )
					{
						imageTemp.Dispose();
					}
				}
			}
			else
			{
				if ( info.Checked )
				{
					MenuStyle style = this.Style;

					switch ( style )
					{
						case MenuStyle.Office2007:
						case MenuStyle.ScenicRibbon:
						case MenuStyle.Office2013:
						case MenuStyle.Office2010:
						{
							// These styles draw the cached check bitmap unscaled, 2 pixels in from
							// the image location, instead of the system glyph.
							Bitmap checkGlyph = this.Office2007CheckGlyph;
                            e.Graphics.DrawImageUnscaled(checkGlyph,
                                new Rectangle(imageLocation.X + 2, imageLocation.Y + 2, checkGlyph.Width, checkGlyph.Height));
							break;
						}
						default:
						{
							Color clr;

							if ( style == MenuStyle.Office2007 )
								clr = Office2007ColorTable.Colors.ContextMenuForeColor;
							else if ( style == MenuStyle.ScenicRibbon )
								clr = ScenicRibbonColorTable.Colors.MenuItemForeColor;
							else if ( style == MenuStyle.Office2010 )
								clr = Office2010ColorTable.Colors.MenuItemForeColor;
							else if ( style == MenuStyle.Office2013 )
								clr = Office2013ColorTable.Colors.MenuItemForeColor;
							else
								clr = SystemColors.MenuText;

	                        // Remaining styles draw the system check mark at the same 3 pixel
	                        // inset as an image.
	                        DrawMenuGlyph( e.Graphics, new Rectangle( imageLocation.X + 3, imageLocation.Y + 3, imageSize.Width, imageSize.Height), MenuGlyph.Checkmark, clr );
							break;
						}
					}
				}		
			}

			itemRect.Width -= imageAreaSize.Width;

			if ( false == isRightToLeft )
			{
				itemRect.X += imageAreaSize.Width;
				itemRect.Width -= this.ArrowAreaWidth;
			}

			// Draw the text
			//
			Color foreColor;

			// Office2007 has no disabled color of its own here and gets GrayText.
			if ( info.Enabled == false )
			{
				foreColor = Style == MenuStyle.ScenicRibbon
					? ScenicRibbonColorTable.Colors.MenuItemForeColorDisabled
					: Style == MenuStyle.Office2010
					? Office2010ColorTable.Colors.MenuItemForeColorDisabled
					: Style == MenuStyle.Office2013
					? Office2013ColorTable.Colors.MenuItemForeColorDisabled
					: SystemColors.GrayText;
			}
			else
			{
				foreColor = Style == MenuStyle.Office2007
						? Office2007ColorTable.Colors.ContextMenuForeColor
						: Style == MenuStyle.ScenicRibbon
						? ScenicRibbonColorTable.Colors.MenuItemForeColor
						: Style == MenuStyle.Office2010
						? Office2010ColorTable.Colors.MenuItemForeColor
						: Style == MenuStyle.Office2013
						? Office2013ColorTable.Colors.MenuItemForeColor
						: SystemColors.WindowText;
			}

			StringFormat stringFormat = this.GetStringFormat( info.Selected );
			try
			{
				this.DrawText( e.Graphics, e.Item, foreColor, itemRect, stringFormat );
			}
			finally
			{
				if ( stringFormat != null )
					stringFormat.Dispose();
			}
			
			if ( pen != null )
				pen.Dispose();
		}

		#endregion	// Draw2003Item

		#region Draw2008Item

		/// <summary>
		/// Draws VisualStudio2008 items: a rounded gradient highlight, a separator line, a checked
		/// frame in the style's check colors, and text whose rectangle gives back PreTextSpace of
		/// the image area.
		/// </summary>
		private void Draw2008Item( ToolStripItemRenderEventArgs e )
		{
			ItemDrawingInfo info = new ItemDrawingInfo( e.Item );

			// Need to know if this is the last visible item in the collection so we can determine
			// whether we need to paint the extra space (that bottomInset area) on the bottom
			//
			bool isBottomItem = this.IsBottomItem(e.Item);

			Rectangle itemRect = info.ContentRectangle;

			bool isSeparator = info.IsSeparator;
			bool isSelected = info.Selected;           

			// With the later trim, the item is inset 3 pixels on each side in total.
			itemRect.Size -= new Size(4, 0);
			itemRect.X += 2;

			// Items other than the bottom one lose one pixel of height, leaving a one pixel gap
			// above the next item.
			if( !isBottomItem)
			   itemRect.Height -= 1;


			Size imageSize = this.GetImageSize();
			Size imageAreaSize = this.GetImageAreaSize();
			imageAreaSize.Height = info.ContentRectangle.Height;

			Pen pen = null;

			bool isRightToLeft = this.contextMenuManager.IsRightToLeft;       
	        

			itemRect.Width -=2;
			itemRect.X +=1;      
	        
			// Styled rounded selection area
			if ( !isSeparator && isSelected )
			{
				float middle = 0.5f;

				using ( LinearGradientBrush itemHighlightBrush = new LinearGradientBrush( itemRect, VisualStudio2008ColorTable.Colors.MenuItemHighlightGradientLight, VisualStudio2008ColorTable.Colors.MenuItemHighlightGradientDark, LinearGradientMode.Vertical ) )
				{
					Blend blend = new Blend(3);
					blend.Positions = new float[3] { 0, middle, 1 };
					// Factors 0, 1, 1 blend from the light to the dark color over the top half and
					// keep the dark color for the bottom half; the fill is inset one pixel so the
					// rounded border drawn next frames it.
					blend.Factors = new float[3] { 0, 1, 1 };

					itemHighlightBrush.Blend = blend;
					
					e.Graphics.FillRectangle( itemHighlightBrush, Rectangle.Inflate(itemRect, -1, -1));
				}
					
				using ( TempDrawCache cache = new TempDrawCache( e.Graphics, ColorRenderMode.Color ) )
				{
					// A Rounded3 border in the highlight border color around the full item
					// rectangle.
					DrawUtility.DrawBorders(
						e.Graphics, UIElementBorderStyle.Rounded3, 
						Border3DSide.All, 
						VisualStudio2008ColorTable.Colors.MenuItemHighlightBorder, Color.Empty, Color.Empty,
						itemRect, itemRect, false, cache, false);
				}				
			}

			if (isSeparator)
			{
				// The line starts after PreTextSpace plus the image area and one pixel below the
				// item top.
				int leftOffset = PreTextSpace + imageAreaSize.Width;

				itemRect.X += leftOffset;
				itemRect.Width -= leftOffset;
				itemRect.Y += 1;
				Point itemLeft = itemRect.Location;
				Point itemRight = itemLeft;
				itemRight.X += itemRect.Width;

				pen = CreatePen(pen, MSColors.SeparatorDark, 1);
				e.Graphics.DrawLine(pen, itemLeft, itemRight);

				pen.Dispose();

				return;
			}

			Control ctrl = contextMenuManager.SourceControl;

			Point imageLocation = itemRect.Location;

            if (isRightToLeft)
            {
                UIElementDrawParams.MirrorPoint(itemRect, ref imageLocation);
                imageLocation.X -= imageSize.Width;
            }

			// Checked state
			if ( info.Checked )
			{
				int offset = isRightToLeft ? -3 : 1;

                Rectangle borderRect = new Rectangle(imageLocation.X + offset, imageLocation.Y + 1, imageSize.Width + 3, imageSize.Height + 3);

				// Image area checked selection styling
				if ( info.Enabled )
				{
					// Selected checked items use the highlight check colors and unselected ones
					// the plain check colors; disabled ones get only a gray outline.
					if ( isSelected )
					{
						FillRect( e.Graphics, borderRect, VisualStudio2008ColorTable.Colors.MenuItemCheckmarkHighlight );
						pen = CreatePen( pen, VisualStudio2008ColorTable.Colors.MenuItemCheckmarkHighlightBorder, 1 );
					}
					else
					{
						FillRect( e.Graphics, borderRect, VisualStudio2008ColorTable.Colors.MenuItemCheckmark );
						pen = CreatePen( pen, VisualStudio2008ColorTable.Colors.MenuItemCheckmarkBorder, 1 );
					}
				}
				else
				{
					pen = CreatePen( pen, SystemColors.GrayText, 1 );
				}

				e.Graphics.DrawRectangle(pen, borderRect);
			}

			itemRect.Inflate( -1, -1 );

			Image img = info.GetImage();
            if (isRightToLeft)
                imageLocation.X -= DpiUtilities.ConvertToScaledDpi(ctrl, 4);
            int imageOffset = DpiUtilities.ConvertToScaledDpi(ctrl, 3);
            Rectangle imageRect = new Rectangle(imageLocation.X + imageOffset, imageLocation.Y + imageOffset, imageSize.Width, imageSize.Height);
			if ( null != img )
			{
				Image imageToDraw = img;
				Image imageTemp = null;

				try
				{
					if ( imageToDraw is Bitmap )
					{
	                    imageTemp = CopyImageHelper(imageToDraw, imageSize, info.MakeImageTransparent);
	                    imageToDraw = imageTemp;
					}
					if (!info.Enabled)
					{
                        ContextMenuManagerToolStripRenderer.DrawDisabledImage(e.Graphics, imageToDraw, imageRect.Location, imageRect.Size); 
					}
					else
					{
                        e.Graphics.DrawImage(imageToDraw, imageRect.X, imageRect.Y, imageRect.Width, imageRect.Height);
                    }
                }
				finally
				{
					if ( imageTemp != null )
					{
						imageTemp.Dispose();
					}
				}
			}
			else
			{
				if ( info.Checked )
				{
					// Without an image the system check mark uses the same scaled inset an image
					// would.
					DrawMenuGlyph( e.Graphics, new Rectangle( imageLocation.X + imageOffset, imageLocation.Y + imageOffset, imageSize.Width, imageSize.Height), MenuGlyph.Checkmark, VisualStudio2008ColorTable.Colors.ContextMenuForeColor );
				}		
			}

			// Create the RowRect that will be used to draw the text
			// Subtracting the checked area width since we are drawing over the image area
			itemRect.Width -= imageAreaSize.Width - this.PreTextSpace;

			// Example: content width 200 becomes 194 after the insets, 192 after Inflate, then 177
			// after removing 23 minus 8; left-to-right then moves X 23 right and drops the 16
			// arrow pixels to 161, while right-to-left drops 4 to 173.
			if ( false == isRightToLeft )
			{
                itemRect.X += imageAreaSize.Width;
				itemRect.Width -= this.ArrowAreaWidth;
			}
			else
			{
				itemRect.Width -= 4;
			}

			// Draw the text
			Color foreColor;
			if (!info.Enabled)
			{
				foreColor = SystemColors.GrayText;
			}
			else if (isSelected)
			{
				foreColor = VisualStudio2008ColorTable.Colors.ContextMenuHighlightForeColor;
			}
			else
			{
				foreColor = VisualStudio2008ColorTable.Colors.ContextMenuForeColor;
			}

			StringFormat stringFormat = this.GetStringFormat( isSelected );
			try
			{
				this.DrawText( e.Graphics, e.Item, foreColor, itemRect, stringFormat );
			}
			finally
			{
				if ( stringFormat != null )
					stringFormat.Dispose();
			}

			if ( pen != null )
				pen.Dispose();
		}

		#endregion	// Draw2008Item

		#region DrawXPItem

		/// <summary>
		/// Draws OfficeXP items and, through DrawItem's fallback, those of styles without a drawer
		/// of their own, using the fixed XPItemColor colors rather than MSColors.
		/// </summary>
		private void DrawXPItem( ToolStripItemRenderEventArgs e )
		{
			ItemDrawingInfo info = new ItemDrawingInfo( e.Item );

			// Need to know if this is the last visible item in the collection so we can determine
			// whether we need to paint the extra space (that bottomInset area) on the bottom
			//
			bool isBottomItem = this.IsBottomItem(e.Item);

			Rectangle itemRect = info.ContentRectangle;

			bool isSeparator = info.IsSeparator;
			bool isSelected = info.Selected;           
			
			// One pixel comes off width and height, one more off height unless this is the bottom
			// item, then one pixel from each side.
			itemRect.Size -= new Size(1, 1);

			if( !isBottomItem)
			   itemRect.Height -= 1;

			Size imageSize = this.GetImageSize();
			Size imageAreaSize = this.GetImageAreaSize();
			imageAreaSize.Height = info.ContentRectangle.Height;

			Pen pen = null;

			bool isRightToLeft = this.contextMenuManager.IsRightToLeft;           
	        

			itemRect.Width -=2;
			itemRect.X +=1;

            if (!isSeparator && isSelected)
            {
                // Selected items get a flat fill outlined in the highlight border color; the pen
                // is reused below.
                FillRect(e.Graphics, itemRect, XPItemColor.HighlightMouseOver);

				pen = CreatePen( pen, XPItemColor.HighlightBorder, 1 );

                e.Graphics.DrawRectangle(pen, itemRect);
            }

			if (isSeparator)
			{
				// Separator placement is as in Draw2003Item, drawn in the XP separator color.
				int leftOffset = PreTextSpace + imageAreaSize.Width;

				itemRect.X += leftOffset;
				itemRect.Width -= leftOffset;
				itemRect.Y += 1;
				Point itemLeft = itemRect.Location;
				Point itemRight = itemLeft;
				itemRight.X += itemRect.Width;

				if ( isRightToLeft )
				{
					UIElementDrawParams.MirrorPoint( info.ContentRectangle, ref itemLeft );
					UIElementDrawParams.MirrorPoint( info.ContentRectangle, ref itemRight );
				}

				pen = CreatePen( pen, XPItemColor.ToolSeparator, 1 );

				e.Graphics.DrawLine( pen, itemLeft, itemRight );

				pen.Dispose();

				return;
			}

			Control ctrl = contextMenuManager.SourceControl;

			Point imageLocation = itemRect.Location;

            if (isRightToLeft)
            {
                UIElementDrawParams.MirrorPoint(itemRect, ref imageLocation);
                imageLocation.X -= imageSize.Width;
            }

			// Check frame as in Draw2003Item; it is filled only when selected, and its outline is
			// the highlight border color even when the item is disabled.
			if ( info.Checked )
			{
				int offset = isRightToLeft ? -3 : 1;
				Rectangle borderRect = new Rectangle( imageLocation.X + offset, imageLocation.Y + 1, imageSize.Width + 3, imageSize.Height + 3 );

				if ( isSelected )
				{
					FillRect( e.Graphics, borderRect, XPItemColor.HighlightMouseDown );
				}

				pen = CreatePen( pen, XPItemColor.HighlightBorder, 1 );

				e.Graphics.DrawRectangle(pen, borderRect);
			}

			// Get the image for the item
			//
			itemRect.Inflate( -1, -1 );

			Image img = info.GetImage();

            if (isRightToLeft)
                imageLocation.X -= DpiUtilities.ConvertToScaledDpi(ctrl, 4);

			// A scaled 3 pixel inset, reassigned below to a 1 pixel shadow distance for selected
			// images.
			int imageOffset = DpiUtilities.ConvertToScaledDpi(contextMenuManager.SourceControl, 3);
			Rectangle imageRect = new Rectangle( imageLocation.X + imageOffset, imageLocation.Y + imageOffset, imageSize.Width, imageSize.Height );


			if ( null != img )
			{
				Image imageToDraw = img;
				Image imageTemp = null;

				try
				{
					if ( imageToDraw is Bitmap )
					{
						imageTemp = CopyImageHelper(imageToDraw, imageSize, info.MakeImageTransparent);
						imageToDraw = imageTemp;
					}

					// From here imageOffset is the shadow distance; at 100 percent the disabled
					// copy lands 1 pixel down and right and the normal image 1 pixel up and left,
					// 2 pixels apart.
					imageOffset = DpiUtilities.ConvertToScaledDpi(contextMenuManager.SourceControl, 1);

					if ( isSelected )
					{
						// The image for whatever reason does not show when pressed so if it is selected
						// we need to draw the disabled image on the button.
						//
						ContextMenuManagerToolStripRenderer.DrawDisabledImage( e.Graphics, imageToDraw, new Point( imageRect.X + imageOffset, imageRect.Y + imageOffset ), imageSize);
						e.Graphics.DrawImage( imageToDraw, imageRect.X - imageOffset, imageRect.Y - imageOffset, imageSize.Width, imageSize.Height );
					}
					else if ( info.Enabled)
					{
						e.Graphics.DrawImage( imageToDraw, imageRect.X, imageRect.Y, imageRect.Width, imageRect.Height );
					}
					else
					{
						ContextMenuManagerToolStripRenderer.DrawDisabledImage( e.Graphics, imageToDraw, new Point( imageRect.X, imageRect.Y ), imageSize);
					}
				}
				finally
				{
					if ( imageTemp != null )
					{
						imageTemp.Dispose();
					}
				}
			}
			else
			{
				if ( info.Checked )
				{
					DrawMenuGlyph(e.Graphics, imageRect, MenuGlyph.Checkmark, SystemColors.MenuText);
				}		
			}

			// Create the RowRect that will be used to draw the text
			// Subtracting the checked area width since we are drawing over the image area
			itemRect.Width -= imageAreaSize.Width;

			if ( false == isRightToLeft )
			{
				itemRect.X += imageAreaSize.Width;
				itemRect.Width -= this.ArrowAreaWidth;
			}

			// Draw the text
			Color foreColor;
			if (!info.Enabled)
			{
				foreColor = SystemColors.GrayText;
			}
			else if (isSelected)
			{
				// Selected items use MenuText and others WindowText; disabled gray takes
				// precedence over both.
				foreColor = SystemColors.MenuText;
			}
			else
			{
				foreColor = SystemColors.WindowText;
			}

			StringFormat stringFormat = this.GetStringFormat( isSelected );
			try
			{
				this.DrawText( e.Graphics, e.Item, foreColor, itemRect, stringFormat );
			}
			finally
			{
				if ( stringFormat != null )
					stringFormat.Dispose();
			}
			
			if ( pen != null )
				pen.Dispose();
		}

		#endregion	// DrawXPItem

		#region DrawOwnerStyledItem

		/// <summary>
		/// Draws OwnerStyled items from an appearance the owner's handler resolves per item, then
		/// places the image, check bitmap and text with Office2013 table defaults where the
		/// appearance is unset.
		/// </summary>
		private void DrawOwnerStyledItem( ToolStripItemRenderEventArgs e )
		{
			ItemDrawingInfo info = new ItemDrawingInfo( e.Item );

			// Need to know if this is the last visible item in the collection so we can determine
			// whether we need to paint the extra space (that bottom inset area) on the bottom
			//
			bool isBottomItem = this.IsBottomItem(e.Item);

			Rectangle itemRect = info.ContentRectangle;

			bool isSeparator = info.IsSeparator;
			bool isSelected = info.Selected;           
			
			// Two pixels come off each side before the appearance is resolved, so the handler
			// receives this inset rectangle in DrawItemEventArgs.
			itemRect.Width -= 4;
			itemRect.X += 2;

			#region Fill the background

			UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;

			// The owner's handlers supply the item's appearance and border style. The back color
			// falls back to the menu background, and the image, separator and fore colors to the
			// defaults, where the handlers leave them unset.
			DrawItemState state = ( isSelected ? DrawItemState.Selected : DrawItemState.None ) | ( info.Enabled ? DrawItemState.None : DrawItemState.Disabled );
			// The event carries the item index from GetItemIndex and a state holding only the
			// Selected and Disabled flags.
			AppearanceData appData = this.contextMenuManager.FireResolveOwnerStyledMenuItemAppearanceEvent(
				new DrawItemEventArgs( e.Graphics, SystemInformation.MenuFont, itemRect, ContextMenuManager.GetItemIndex( e.Item ), state ), info.ContextMenuItem.View, ref borderStyle );
			if ( appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) == false )
				appData.BackColor = this.MSColors.MenuDroppedBackColor;

			// Borders are skipped when the appearance's border alpha is Transparent, and then the
			// background is also painted unclipped.
			bool drawBorders = appData.BorderAlpha != Alpha.Transparent;

			using ( Region regionClip = DrawUtility.CreateBorderRegion( itemRect, borderStyle ) )
			{
				// Graphics.Clip returns a copy of the current clip, so restoring it afterwards and
				// disposing that copy leaves the clipping as it was.
				Region prevRegion = e.Graphics.Clip;

				// Clipping to the border region keeps the background inside the border's shape,
				// such as rounded corners.
				if ( drawBorders )
					e.Graphics.Clip = regionClip;

				// The back color and any image background are painted with the clip in place;
				// borders are drawn after the clip is restored.
				DrawUtility.DrawBackColor( null, e.Graphics, ref appData, itemRect, itemRect, info.Enabled );

				if ( appData.HasPropertyBeenSet( AppearancePropFlags.ImageBackground ) )
					DrawUtility.DrawImageBackground( e.Graphics, ref appData, AlphaBlendMode.Optimized, itemRect, null, itemRect, null );

				e.Graphics.Clip = prevRegion;
				prevRegion.Dispose();
			}

			if ( drawBorders )
				DrawUtility.DrawBorders( e.Graphics, borderStyle, Border3DSide.All, ref appData, AlphaBlendMode.Standard, itemRect, itemRect, ColorRenderMode.Color );

			#endregion	// Fill the background

			
			// After the background the layout trims as in DrawXPItem: one pixel off width and
			// height, one more off height unless this is the bottom item.
			itemRect.Size -= new Size( 1, 1 );

			if ( false == isBottomItem )
			   itemRect.Height -= 1;
			Size imageSize = this.GetImageSize();
			Size imageAreaSize = this.GetImageAreaSize();
			imageAreaSize.Height = info.ContentRectangle.Height;

			bool isRightToLeft = this.contextMenuManager.IsRightToLeft;

			Rectangle zeroOffsetUnmirroredClientRect = new Rectangle( itemRect.Location, imageAreaSize );

			if ( isRightToLeft )
				UIElementDrawParams.MirrorRect( itemRect, ref zeroOffsetUnmirroredClientRect, false );

			Control ctrl = contextMenuManager.SourceControl;

			if ( isSeparator )
			{
				int imageXOffset = this.PreTextSpace + imageAreaSize.Width;

				itemRect.X += imageXOffset;
				itemRect.Width -= imageXOffset;
				// The separator sits one pixel below the vertical middle; a height of 20 puts it
				// at Y plus 11.
				itemRect.Y += itemRect.Height / 2 + 1;
				Point itemLeft = itemRect.Location;
				Point itemRight = itemLeft;
				itemRight.X += itemRect.Width;

				if ( isRightToLeft )
				{
					UIElementDrawParams.MirrorPoint( info.ContentRectangle, ref itemLeft );
					UIElementDrawParams.MirrorPoint( info.ContentRectangle, ref itemRight );
				}

				// Pen color precedence: BorderColor3DBase, then ForeColor, then the table's
				// SeparatorDark.
				Color penColor = MSColors.SeparatorDark;
				if ( appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
					penColor = appData.BorderColor3DBase;
				else if ( appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
					penColor = appData.ForeColor;

				using ( Pen pen = CreatePen( null, penColor, 1 ) )
				{
					e.Graphics.DrawLine( pen, itemLeft, itemRight );
				}

				return;
			}

			
			
			Point imageLocation = itemRect.Location;

			if ( isRightToLeft )
			{
				UIElementDrawParams.MirrorPoint( itemRect, ref imageLocation );
				imageLocation.X -= imageSize.Width;
			}

			// Get the image for the item
			//
			itemRect.Inflate( -1, -1 );

			Image img;

			// An image set on the appearance replaces the item's own image.
			if ( false == appData.HasPropertyBeenSet( AppearancePropFlags.Image ) )
				img = info.GetImage();
			else
				img = appData.GetImage( null );

			if ( isRightToLeft )
                imageLocation.X -= DpiUtilities.ConvertToScaledDpi(ctrl, 4);

			int imageOffset = DpiUtilities.ConvertToScaledDpi(ctrl, 3);
			Rectangle imageRect = new Rectangle( imageLocation.X + imageOffset, imageLocation.Y + imageOffset, imageSize.Width, imageSize.Height);

		
			if ( null != img )
			{
				Image imageToDraw = img;
				Image imageTemp = null;

				try
				{
					if ( imageToDraw is Bitmap )
					{
						imageTemp = CopyImageHelper(imageToDraw, imageSize, info.MakeImageTransparent);
						imageToDraw = imageTemp;
					}

					// Unlike DrawXPItem, selection adds no shadowed image; only the enabled state
					// chooses normal or disabled drawing.
					if ( info.Enabled)
					{
						e.Graphics.DrawImage( imageToDraw, imageRect.X, imageRect.Y, imageRect.Width, imageRect.Height );
					}
					else
					{
						ContextMenuManagerToolStripRenderer.DrawDisabledImage( e.Graphics, imageToDraw, new Point( imageRect.X, imageRect.Y ), imageSize);
					}
				}
				finally
				{
					if ( imageTemp != null )
					{
						imageTemp.Dispose();
					}
				}
			}
			else
			{
				// Checked items without an image use the cached check bitmap, 2 pixels in from the
				// image location.
				if ( info.Checked )
				{
					Bitmap checkGlyph = this.Office2007CheckGlyph;
					e.Graphics.DrawImageUnscaled( checkGlyph, new Rectangle( imageLocation.X + 2, imageLocation.Y + 2, checkGlyph.Width, checkGlyph.Height ) );
				}		
			}

			// Create the RowRect that will be used to draw the text
			// Subtracting the checked area width since we are drawing over the image area
			itemRect.Width -= imageAreaSize.Width;

			if ( false == isRightToLeft )
			{
				itemRect.X += imageAreaSize.Width;
				itemRect.Width -= this.ArrowAreaWidth;
			}

			// Draw the text
			Color foreColor;
			// Fore colors come from the appearance when set, otherwise from the Office2013 table.
			if ( false == info.Enabled )
			{
				foreColor = 
					appData.HasPropertyBeenSet( AppearancePropFlags.ForeColorDisabled )
					? appData.ForeColorDisabled
					: Office2013ColorTable.Colors.MenuItemForeColorDisabled;
			}
			else
			{
				foreColor = 
					appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor )
					? appData.ForeColor
					: Office2013ColorTable.Colors.MenuItemForeColor;
			}

			StringFormat stringFormat = this.GetStringFormat( isSelected );
			try
			{
				this.DrawText( e.Graphics, e.Item, foreColor, itemRect, stringFormat );
			}
			finally
			{
				if ( stringFormat != null )
					stringFormat.Dispose();
			}

		}

		#endregion	// DrawOwnerStyledItem

		#region FillRect
		
		/// <summary>
		/// Solid fill through a brush from Utilities.CreateSolidBrush, disposed right after the
		/// fill.
		/// </summary>
		private static void FillRect( Graphics g, Rectangle rect, Color color )
		{
			Brush brush = Utilities.CreateSolidBrush( color );
			g.FillRectangle(brush, rect);
			brush.Dispose();
		}

		#endregion	// FillRect

		#region GetCombinedZoomFactorAndDpiScalingFactorResolved

		/// <summary>
		/// Multiplies the manager's zoom factor by the source control's DPI factor: zoom 1.5 at 125
		/// percent DPI gives 1.875. With no zoom set the DPI factor alone is returned, and only a
		/// missing manager yields null.
		/// </summary>
		private float? GetCombinedZoomFactorAndDpiScalingFactorResolved()
		{
			ContextMenuManager contextMenuManager = this.contextMenuManager;

			if ( contextMenuManager == null )
				return null;

			float? zoomFactor = contextMenuManager.ZoomFactor;
			
			float controlDpiScalingFactor = DpiUtilities.GetControlDpiScalingFactor(contextMenuManager.SourceControl);

			if ( zoomFactor.HasValue )
				return zoomFactor.Value * controlDpiScalingFactor;
			else
				return controlDpiScalingFactor;
		}

		#endregion  // GetCombinedZoomFactorAndDpiScalingFactorResolved

		#region GetImageAreaSize

		/// <summary>
		/// Image size plus ImageAreaPadding: a 16x16 image with OfficeXP padding 7x4 at 100 percent
		/// gives a 23x20 column. The drawers then replace the height with the item height and use
		/// the width to offset the text and separators.
		/// </summary>
		protected virtual Size GetImageAreaSize()
		{
			Size retValue = this.GetImageSize();
			retValue = retValue + this.ImageAreaPadding;
			return retValue;
		}

		#endregion	// GetImageAreaSize

		#region GetImageSize

		/// <summary>
		/// Starts from the manager's ImageSize, or 16x16 without a manager, and becomes a square
		/// when the image plus vertical padding would be shorter than the menu font.
		/// </summary>
		protected Size GetImageSize()
		{
			Size retValue = ContextMenuManagerToolStripRenderer.ImageSizeDefault;

			if ( this.contextMenuManager != null )
				retValue = this.contextMenuManager.ImageSize;

			Size padding = this.ImageAreaPadding;

			// Example: padding height 4 and a menu font 22 high give 16 + 4 = 20 < 22, so the size
			// becomes 18x18; the width is replaced as well, even if it was larger.
			if ( retValue.Height + padding.Height < SystemInformation.MenuFont.Height )
			{
				int menuItemSize = SystemInformation.MenuFont.Height - padding.Height;
				retValue = new Size( menuItemSize, menuItemSize );
			}

			return retValue;
		}

		#endregion	// GetImageSize

		#region GetItemState

		/// <summary>
		/// Combines Checked, Disabled and Selected into one DrawItemState: a checked, selected,
		/// enabled item gives Checked | Selected, and a plain enabled item gives None. Selected
		/// follows ItemDrawingInfo's rules.
		/// </summary>
		internal static DrawItemState GetItemState( ToolStripItem item )
		{
			ItemDrawingInfo info = new ItemDrawingInfo( item );

			DrawItemState state = DrawItemState.None;

			if ( info.Checked )
				state |= DrawItemState.Checked;

			if ( info.Enabled == false )
				state |= DrawItemState.Disabled;
			
			if ( info.Selected )
				state |= DrawItemState.Selected;

			return state;
		}

		#endregion	// GetItemState
    
		#region GetStringFormat

		/// <summary>
		/// Builds a new StringFormat that the caller must dispose: no wrapping, right-to-left
		/// direction when the manager is right-to-left, near alignment and vertical centering.
		/// </summary>
		protected StringFormat GetStringFormat( bool selected )
		{
			bool isRightToLeft = this.contextMenuManager.IsRightToLeft;

			StringFormat retValue = new StringFormat( StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap );

			if ( isRightToLeft )
				retValue.FormatFlags |= StringFormatFlags.DirectionRightToLeft;

			// HotkeyPrefix.Show hides an ampersand and underlines the character after it.
			retValue.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			retValue.Alignment = StringAlignment.Near;
			retValue.LineAlignment = StringAlignment.Center;

			return retValue;
		}

		#endregion	// GetStringFormat

		#region ImageAreaPadding

		/// <summary>
		/// Padding added to the image size to form the image column. Before scaling, Office2000
		/// gives 4x3, OfficeXP and the office-like styles 7x4, and Standard and every other style
		/// 4x4.
		/// </summary>
		protected virtual Size ImageAreaPadding
		{
			get 
			{
				Size retValue = Size.Empty;

				switch ( this.Style )
				{
					case MenuStyle.Office2000:
						retValue += new Size( 2, 2 );
						retValue += new Size( 1, 1 );
						retValue.Width++;
						break;
					case MenuStyle.OfficeXP:
					case MenuStyle.Office2003:
					case MenuStyle.VisualStudio2005:
					case MenuStyle.Office2007:
					case MenuStyle.VisualStudio2008:
					case MenuStyle.ScenicRibbon:
					case MenuStyle.Office2010:
					case MenuStyle.Office2013:
						retValue += new Size( 2, 2 );
						retValue += new Size( 2, 2 );
						retValue.Width += 3;
						break;
					case MenuStyle.Standard:
					default:
						retValue += new Size( 4, 4 );

						break;
				}

				Control ctrl = this.contextMenuManager.SourceControl;
				// Scaled for the source control's DPI, so 7x4 at 200 percent becomes 14x8.
				retValue = DpiUtilities.ConvertToScaledDpi(ctrl, retValue);

				return retValue;
			}
		}

		#endregion	// ImageAreaPadding

		#region IsBottomItem
		// This method is used to determine if the last visible menu item is the bottom item in the collection.
		// It's used to determine when to add the extra offset at the bottom of the menu.
		protected bool IsBottomItem( ToolStripItem item )
		{
			// Example: in a collection of five items index 4 is a bottom item, and so is index 2
			// when item 3 is a separator; index 1 followed by a normal item is not. An item that
			// cannot be found, or that has no owner or parent collection, is never treated as
			// bottom.
			int itemIndex = ContextMenuManager.GetItemIndex( item );

			// If the item couldn't be found, we can't determine whether we're at the bottom.
			if ( 0 > itemIndex )
				return false;

			// Get the ContextMenuItem associated with the given ToolStripItem 
			ContextMenuItem contextMenuItem = ContextMenuManager.GetContextMenuItemFromToolStripItem( item );

			if ( null == contextMenuItem.Owner )
				return false;

			ContextMenuItemCollection owningCollection = contextMenuItem.ParentCollection;

			if ( null == owningCollection )
				return false;

			int lastIndex = owningCollection.Count - 1;

			if ( lastIndex <= itemIndex )
				return true;

			ContextMenuItem followingItem = owningCollection[itemIndex + 1];

			if ( followingItem.IsSeparator )
				return true;



			return false;
		}

		#endregion // IsBottomItem

		#region RequiresArrowArea

		/// <summary>
		/// True whenever the manager has at least one menu item, which reserves ArrowAreaWidth in
		/// every item's text rectangle, not just for items with submenus.
		/// </summary>
		protected bool RequiresArrowArea
		{
			get { return ( 0 < this.contextMenuManager.MenuItems.Count ); }
		}

		#endregion	// RequiresArrowArea

		#endregion	// Private Methods

		#endregion	// Methods

		#region ItemDrawingInfo class

		/// <summary>
		/// Wraps one ToolStripItem for a single draw call and lazily caches the context menu item,
		/// its manager and the selected, checked and transparency flags, so repeated reads in a
		/// drawer cost one lookup each. Enabled, ContentRectangle and the image are read fresh on
		/// every access.
		/// </summary>
		internal class ItemDrawingInfo
		{
			private ToolStripItem item;

			/// <summary>
			/// Stays null until ContextMenuItem is first read.
			/// </summary>
			private ContextMenuItem contextMenuItem = null;
			private ContextMenuManager manager = null;
			/// <summary>
			/// Nullable so a value not yet computed is distinct from a computed false.
			/// </summary>
			private bool? selected = null;
			private bool? isChecked = null;
			private bool? makeImageTransparent = null;

			internal ItemDrawingInfo(ToolStripItem item)
			{
				this.item = item;
			}

			internal ContextMenuItem ContextMenuItem
			{
				get
				{
					if (null == contextMenuItem)
						contextMenuItem = ContextMenuManager.GetContextMenuItemFromToolStripItem(item);
					return contextMenuItem;
				}
			}
			/// <summary>
			/// Resolved through the item's context menu item rather than taken from the renderer.
			/// </summary>
			internal ContextMenuManager Manager
			{
				get
				{
					if (null == manager)
						manager = this.ContextMenuItem.Manager;
					return manager;
				}
			}

			/// <summary>
			/// Used by the drawers that read info.Control for DPI scaling.
			/// </summary>
			internal System.Windows.Forms.Control Control
			{
				get { return this.Manager.SourceControl; }
			}

			internal bool Selected
			{
				get 
				{
					if (!this.selected.HasValue)
					{
						// Example: a disabled item under the mouse is drawn selected unless
						// HighlightDisableItemsResolved is False, and an item that cannot be
						// selected is never drawn selected.
						bool selected = this.item.Selected;

						if (false == this.item.CanSelect)
							selected = false;

						if (false == this.Enabled && DefaultableBoolean.False == this.Manager.HighlightDisableItemsResolved)
							selected = false;

						this.selected = selected;
					}

					return this.selected.Value;
				}
			}

			internal bool Enabled
			{
				get { return this.item.Enabled; }
			}

			internal bool Checked
			{
				get 
				{
					if (!this.isChecked.HasValue)
						this.isChecked = ContextMenuManager.IsItemChecked(this.item);

					return this.isChecked.Value;
				}
			}

			/// <summary>
			/// Separator status comes from the context menu item, not from the ToolStripItem's
			/// type.
			/// </summary>
			internal bool IsSeparator
			{
				get { return this.ContextMenuItem.IsSeparator; }
			}

			internal bool MakeImageTransparent
			{
				get 
				{
					if (!this.makeImageTransparent.HasValue)
						this.makeImageTransparent = ContextMenuManager.GetMakeTransparent(this.item);

					return this.makeImageTransparent.Value;
				}
			}

			internal Rectangle ContentRectangle
			{
				get { return this.item.ContentRectangle; }
			}

			/// <summary>
			/// Asks the manager on every call without caching; a null result makes the drawers fall
			/// back to a check mark when the item is checked.
			/// </summary>
			internal Image GetImage()
			{
				return this.Manager.GetImage(item);
			}
		}		
		#endregion	// ItemDrawingInfo class
	}
}
