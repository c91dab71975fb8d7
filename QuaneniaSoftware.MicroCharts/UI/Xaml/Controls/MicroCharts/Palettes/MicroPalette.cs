using QuaneniaSoftware.UI.Xaml.Media;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml.Markup;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes {
	/// <summary>
	/// Represents a palette of colors for MicroCharts.
	/// </summary>
	[ContentProperty(Name = "BaseColors")]// In XAML, any child elements belong to the BaseColors property
	public class MicroPalette {

		private ObservableCollection<Color> baseColors;
		private ObservableCollection<Color> colorsCore;
		private ReadOnlyObservableCollection<Color> colors;
		private MicroColorSelectionHint? colorSelectionHint;
		private bool isDefaultColors = true;
		private bool isShadeGenerationEnabled = true;
		private MicroPaletteKind kind;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroPalette"/> class.
		/// </summary>
		public MicroPalette() : this(null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroPalette"/> class.
		/// </summary>
		/// <param name="kind">The <see cref="MicroPaletteKind" />.</param>
		public MicroPalette(MicroPaletteKind kind) : this(null) {
			// The base colors are still empty at this point. The kind only takes effect when
			// Colors is first read.
			this.kind = kind;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroPalette"/> class.
		/// </summary>
		/// <param name="paletteBaseColors">An array of base colors to initialize the palette with.</param>
		public MicroPalette(params Color[] paletteBaseColors) {
			baseColors = new DeferrableObservableCollection<Color>();
			// The parameterless and kind constructors pass null here, which leaves BaseColors
			// empty until Colors is first read.
			if (paletteBaseColors != null) {
				foreach (Color color in paletteBaseColors) baseColors.Add(color);
			}
			// The handler is attached after the constructor's own adds. Those adds therefore
			// neither raise Changed nor clear isDefaultColors.
			baseColors.CollectionChanged += this.OnColorsCollectionChanged;// This allows derived colors to be re-calculated
			colorsCore = new ObservableCollection<Color>();
			// Callers receive a read-only view over colorsCore. Only this class adds to or clears
			// the derived list, and callers see those changes live.
			colors = new ReadOnlyObservableCollection<Color>(colorsCore);
		}

		/// <summary>
		/// Returns the <see cref="MicroColorSelectionHint" /> used when accessing colors in the <see cref="MicroPalette" />.
		/// </summary>
		/// <returns>The <see cref="MicroColorSelectionHint" />.</returns>
		private MicroColorSelectionHint GetColorSelectionHint() {

			// An unset hint reads as UniformDistribution. Because the field is nullable, "never
			// set" and "set to UniformDistribution" stay distinct internally.
			if (this.colorSelectionHint.HasValue)
				return this.colorSelectionHint.Value;

			return MicroColorSelectionHint.UniformDistribution;
		}

		/// <summary>
		/// Initializes palette colors from the current <see cref="Kind" />.
		/// </summary>
		private void InitializeColors() {
			// This also runs when a caller has removed every base color. The palette then falls
			// back to the current kind's colors and counts as default again.
			if (this.baseColors.Count == 0) {
				switch (this.kind) {
					case MicroPaletteKind.Autumn:
						this.baseColors.Add(UIColor.FromWebColor("#da4d38").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#e07b3d").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#d79c36").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#e0cc2e").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#c3d92e").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#90bc0b").ToColor());
						break;
					case MicroPaletteKind.Beach:
						this.baseColors.Add(UIColor.FromWebColor("#568ebf").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#24c4dc").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#e7de4e").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#d7d7d9").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#9da697").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#92a02c").ToColor());
						break;
					case MicroPaletteKind.Earth:
						this.baseColors.Add(UIColor.FromWebColor("#591902").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#7b4f36").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#a6592d").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#d96b2b").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f2a74b").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f2cd5c").ToColor());
						break;
					case MicroPaletteKind.Fishbowl:
						this.baseColors.Add(UIColor.FromWebColor("#4297d2").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#69b3e7").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#67d2e7").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#a2d8d5").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#e4e2ca").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f28a38").ToColor());
						break;
					case MicroPaletteKind.Forest:
						this.baseColors.Add(UIColor.FromWebColor("#718830").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#5b6519").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#d5d44a").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#69b3e7").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#a87142").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#7f4c2f").ToColor());
						break;
					case MicroPaletteKind.IceCream:
						this.baseColors.Add(UIColor.FromWebColor("#a59a8b").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#eee4c4").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f0b9b8").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#eda2a2").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#d43d72").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#6b5344").ToColor());
						break;
					case MicroPaletteKind.Melon:
						this.baseColors.Add(UIColor.FromWebColor("#d1f2a5").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#effab4").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#ffc48c").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#fc9c7e").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f56991").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#fe5151").ToColor());
						break;
					case MicroPaletteKind.Mesa:
						this.baseColors.Add(UIColor.FromWebColor("#1d5950").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#67a875").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#ddc2a2").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#e2a06a").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#d86e2e").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#df400b").ToColor());
						break;
					case MicroPaletteKind.Plum:
						this.baseColors.Add(UIColor.FromWebColor("#5f447c").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#9e5aac").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#5d317a").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#7643aa").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#a48fd1").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#8a5aac").ToColor());
						break;
					case MicroPaletteKind.Rainbow:
						this.baseColors.Add(UIColor.FromWebColor("#d00000").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#fb6900").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#efed00").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#58ad14").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#1471ad").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#6018a9").ToColor());
						break;
					case MicroPaletteKind.Retro:
						this.baseColors.Add(UIColor.FromWebColor("#500943").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#96114b").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#c9323c").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#ea8004").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f8ca00").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#8a9b0f").ToColor());
						break;
					case MicroPaletteKind.Roman:
						this.baseColors.Add(UIColor.FromWebColor("#bf2c47").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#852f2f").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#d9b959").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#c3c6ae").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#66c4d9").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#3698bf").ToColor());
						break;
					case MicroPaletteKind.Rose:
						this.baseColors.Add(UIColor.FromWebColor("#571753").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#883585").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#a7233c").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#e34c50").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#c80036").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#41b741").ToColor());
						break;
					case MicroPaletteKind.Sand:
						this.baseColors.Add(UIColor.FromWebColor("#47666d").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#84a7cc").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#c3b96a").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#fff37f").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#fac973").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#d29b3a").ToColor());
						break;
					case MicroPaletteKind.Sea:
						this.baseColors.Add(UIColor.FromWebColor("#203968").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#044c6d").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#3b8686").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#75bb97").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#a1d8a1").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#cff09e").ToColor());
						break;
					case MicroPaletteKind.Tulip:
						this.baseColors.Add(UIColor.FromWebColor("#d92949").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f2c849").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#668c4a").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#90385e").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f23e2e").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#f26d3d").ToColor());
						break;
					case MicroPaletteKind.Vibrant:
						this.baseColors.Add(UIColor.FromWebColor("#d218c2").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#c56ce4").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#004eff").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#0ec9d5").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#10b41f").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#bbdd30").ToColor());
						break;
					default: // Standard
						this.baseColors.Add(UIColor.FromWebColor("#4978b1").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#b34a47").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#91af53").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#775d97").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#46a1b9").ToColor());
						this.baseColors.Add(UIColor.FromWebColor("#e78c41").ToColor());
						break;
				}

				// Each Add above raised CollectionChanged, which set isDefaultColors to false.
				// This line restores it so that built-in colors still count as defaults and Kind
				// stays changeable.
				this.isDefaultColors = true;
			}

			// An empty list means the colors were never built or were invalidated. Any change to
			// the base colors or to shading empties it, so it is rebuilt whole and never patched.
			if (this.colors.Count == 0) {

				int[] darkShadeAdjustments = new int[] { -10, -25 };
				int[] lightShadeAdjustments = new int[] { -16, 29 };
				// With shading on there are 3 passes (the base colors, then one pass per
				// adjustment); with it off there is 1. Six base colors give 18 or 6 entries.
				int shadeCount = (this.isShadeGenerationEnabled ? darkShadeAdjustments.Length : 0) + 1;
				// Shade is the outer loop, so Colors holds every base color first, then every
				// first shade, then every second shade. Index i and i + BaseColors.Count refer to
				// the same base color.
				for (int shadeIndex = 0; shadeIndex < shadeCount; shadeIndex++) {
					for (int colorIndex = 0; colorIndex < this.baseColors.Count; colorIndex++) {

						UIColor color = UIColor.FromColor(this.baseColors[colorIndex]);
						if (shadeIndex > 0) {
							// Colors with W3C brightness above 178 use the dark table; all others
							// use the light table. Both tables darken on the first shade pass.
							// Only the light table's second pass lightens.
							int adjustment = (color.W3CBrightness > 178 ? darkShadeAdjustments[shadeIndex - 1] : lightShadeAdjustments[shadeIndex - 1]);
							// A negative value scales lightness down, so -25 turns 0.6 into 0.45.
							// A positive value moves lightness toward 1, so 29 turns 0.4 into 0.4
							// + 0.6 × 0.29 = 0.574.
							if (adjustment < 0)
								color.HlsLightness = color.HlsLightness * (100 + adjustment) / 100d;
							else
								color.HlsLightness = color.HlsLightness + ((1d - color.HlsLightness) * adjustment / 100d);
						}

						this.colorsCore.Add(color.ToColor());
					}
				}
			}
		}

		/// <summary>
		/// Invokes the <see cref="Changed" /> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains event data.</param>
		protected virtual void OnChanged(EventArgs e) {
			// Without this check, raising Changed with no subscribers would throw a
			// NullReferenceException.
			if (this.Changed != null)
				this.Changed(this, e);
		}

		/// <summary>
		/// Called when any of the collections are changed.
		/// </summary>
		private void OnColorsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {

			//Consider this to no longer be the default colors
			this.isDefaultColors = false;

			//Establish new colors
			this.InvalidateColors();

			//Invoke this object's Changed event
			this.OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Invalidates the current palette colors, forcing them to be re-initialized when next accessed via <see cref="Colors" />.
		/// </summary>
		private void InvalidateColors() {
			// Only the derived list is cleared here; the base colors stay. Rebuilding waits until
			// Colors is read, so several changes in a row cost one rebuild.
			this.colorsCore.Clear();
		}

		/// <summary>
		/// Occurs when the palette changes.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// Gets the base colors in the <see cref="MicroPalette" />.
		/// </summary>
		/// <value>The base colors in the <see cref="MicroPalette" />.</value>
		/// <remarks>The base colors are used to automatically generate a list of derivate colors that are exposed through the <see cref="Colors" /> collection.</remarks>
		public ObservableCollection<Color> BaseColors {
			get { return this.baseColors; }
		}

		/// <summary>
		/// Gets a collection of all available colors in the <see cref="MicroPalette" />.
		/// </summary>
		/// <value>A collection of all available colors in the <see cref="MicroPalette" />.</value>
		/// <remarks>Shader versions of the primary colors are added to this collection when <see cref="IsShadeGenerationEnabled" /> is <c>true</c>.</remarks>
		public ReadOnlyObservableCollection<Color> Colors {
			get {

				// Reading Colors can fill BaseColors and rebuild the derived list. When BaseColors
				// is empty, that fill raises Changed from inside this getter.
				this.InitializeColors();
				return this.colors;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="MicroColorSelectionHint" /> used when accessing colors in the <see cref="MicroPalette" />.
		/// </summary>
		/// <value>The <see cref="MicroColorSelectionHint" />.</value>
		public MicroColorSelectionHint ColorSelectionHint {
			get { return this.GetColorSelectionHint(); }
			set {
				// A nullable field compared with a value is never equal while the field is null.
				// The first assignment therefore always stores the hint and raises Changed, even
				// when it matches the default.
				if (this.colorSelectionHint == value)
					return;

				this.colorSelectionHint = value;
				// The hint does not affect which colors are derived, so the colors are not
				// invalidated here.
				this.OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets whether a shaded color is generated for each base color.
		/// </summary>
		/// <value>
		/// <c>true</c> if the shaded color is generated for each base color; otherwise, <c>false</c>.
		/// </value>
		public bool IsShadeGenerationEnabled {
			get { return this.isShadeGenerationEnabled; }
			set {
				if (this.isShadeGenerationEnabled == value)
					return;

				this.isShadeGenerationEnabled = value;
				// Shade count decides the length of the derived list, so it is emptied and rebuilt
				// on the next Colors access.
				this.InvalidateColors();
				this.OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="MicroPaletteKind" />.
		/// </summary>
		/// <value>The <see cref="MicroPaletteKind" />.</value>
		/// <remarks>
		/// The <see cref="MicroPaletteKind" /> is effective when the palette colors are internally initialized.
		/// Changing this property only has an effect provided that <see cref="BaseColors" /> has not been
		/// specifically manipulated.
		/// </remarks>
		public MicroPaletteKind Kind {
			get { return this.kind; }
			set {
				// Once the caller has edited BaseColors, a new Kind is ignored and is not even
				// stored, so Kind keeps its old value.
				if ((this.kind == value) || !this.isDefaultColors)
					return;

				this.kind = value;
				// Clearing raises CollectionChanged, which clears the derived colors, sets
				// isDefaultColors to false and raises Changed. The flag is set back to true right
				// after, and the next Colors access refills from the new kind. Changed is then
				// raised once more below.
				this.baseColors.Clear();
				this.isDefaultColors = true;
				this.OnChanged(EventArgs.Empty);
			}
		}
	}
}
