/*
 * Keeps an editable list of base colors and lazily expands it into a larger read-only list of
 * derived colors. Any edit to the base list clears the derived list and raises Changed. The next
 * read of Colors rebuilds the derived list, first filling an empty base list from a built-in set
 * chosen by the kind. When shading is on, the rebuild appends extra passes of darker or lighter
 * variants of every base color. A flag records whether the base colors are still the built-in set,
 * and Kind can only swap sets while that flag is true.
 */
using QuaneniaSoftware.UI.Xaml.Media;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Windows.UI;
using Windows.UI.Xaml.Markup;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes {

	/// <summary>
	/// Defines a collection of <see cref="Color"/> values for use in themable controls.
	/// </summary>
	[ContentProperty(Name = nameof(BaseColors))]
	public class Palette {

		/// <summary>
		/// Source colors for the palette. The constructor subscribes to its CollectionChanged event
		/// so that every edit empties the derived list.
		/// </summary>
		private ObservableCollection<Color> baseColors;
        /// <summary>
        /// Mutable backing list for the derived colors. It is emptied to mark them stale and
        /// refilled by InitializeColors, and callers only reach it through the read-only wrapper.
        /// </summary>
        private ObservableCollection<Color> colorsCore;
        /// <summary>
        /// Built once over colorsCore, so clearing and refilling colorsCore shows through it
        /// without the Colors property ever returning a different object.
        /// </summary>
        private ReadOnlyObservableCollection<Color> colors;
        /// <summary>
        /// Null until assigned, and GetColorSelectionHint substitutes UniformDistribution for null.
        /// </summary>
        private ColorSelectionHint? colorSelectionHint;
        private PaletteKind kind;
        /// <summary>
        /// True while the base colors are the built-in set. Each base-collection change clears it,
        /// and the built-in fill and the Kind setter set it back.
        /// </summary>
        private bool isDefaultColors = true;
        /// <summary>
        /// Decides whether InitializeColors runs the extra shading passes after copying the base
        /// colors.
        /// </summary>
        private bool isShadeGenerationEnabled = true;

		/// <summary>
		/// Occurs when this palette has changed.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// Initializes a new instance of the <see cref="Palette"/> class.
		/// </summary>
		public Palette() : this(null) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="Palette"/> class.
		/// </summary>
		/// <param name="kind">
		/// A <see cref="PaletteKind"/> specifying the type of palette.
		/// </param>
		public Palette(PaletteKind kind) : this(null) {
			// Chains to the array constructor with null, so the base list starts empty and this
			// kind's built-in set fills it on the first read of Colors.
			this.kind = kind;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Palette"/> class.
		/// </summary>
		/// <param name="paletteBaseColors">An array of starting <see cref="Color"/> values.</param>
		public Palette(params Color[] paletteBaseColors) {
			this.baseColors = new DeferrableObservableCollection<Color>();
			// The other constructors pass null here, which leaves the base list empty.
			if (paletteBaseColors != null) {
				foreach(var color in paletteBaseColors)
					this.baseColors.Add(color);
			}
			// The handler is attached only after the initial adds, so constructor colors raise no
			// Changed event and leave isDefaultColors true.
			this.baseColors.CollectionChanged += this.OnColorsCollectionChanged;

			this.colorsCore = new ObservableCollection<Color>();
			// Wraps the same list that InitializeColors and InvalidateColors modify.
			this.colors = new ReadOnlyObservableCollection<Color>(this.colorsCore);
		}

		/// <summary>
		/// Gets the color selection hint.
		/// </summary>
		private ColorSelectionHint GetColorSelectionHint() {
			// Returns the stored hint only if one was assigned, and UniformDistribution otherwise.
			if (this.colorSelectionHint != null)
				return this.colorSelectionHint.Value;

            return ColorSelectionHint.UniformDistribution;
		}

		/// <summary>
		/// Initializes the <see cref="colors"/> collection.
		/// </summary>
		private void InitializeColors() {
            // Only an empty base list is filled, so colors a caller put there are kept whatever
            // the kind. Each Add below fires OnColorsCollectionChanged, which clears colorsCore,
            // clears isDefaultColors and raises Changed once per added color.
            if (this.baseColors.Count == 0) {
                // Kinds without their own case fall through to the default set.
                switch(this.kind) {
                    case PaletteKind.Autumn:
                        this.baseColors.Add(UIColor.FromWebColor("#da4d38").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#e07b3d").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#d79c36").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#e0cc2e").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#c3d92e").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#90bc0b").ToColor());
                        break;
                    case PaletteKind.Beach:
                        this.baseColors.Add(UIColor.FromWebColor("#568ebf").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#24c4dc").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#e7de4e").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#d7d7d9").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#9da697").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#92a02c").ToColor());
                        break;
                    case PaletteKind.Earth:
                        this.baseColors.Add(UIColor.FromWebColor("#591902").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#7b4f36").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#a6592d").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#d96b2b").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f2a74b").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f2cd5c").ToColor());
                        break;
                    case PaletteKind.Fishbowl:
                        this.baseColors.Add(UIColor.FromWebColor("#4297d2").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#69b3e7").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#67d2e7").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#a2d8d5").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#e4e2ca").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f28a38").ToColor());
                        break;
                    case PaletteKind.Forest:
                        this.baseColors.Add(UIColor.FromWebColor("#718830").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#5b6519").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#d5d44a").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#69b3e7").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#a87142").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#7f4c2f").ToColor());
                        break;
                    case PaletteKind.IceCream:
                        this.baseColors.Add(UIColor.FromWebColor("#a59a8b").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#eee4c4").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f0b9b8").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#eda2a2").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#d43d72").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#6b5344").ToColor());
                        break;
                    case PaletteKind.Melon:
                        this.baseColors.Add(UIColor.FromWebColor("#d1f2a5").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#effab4").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#ffc48c").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#fc9c7e").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f56991").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#fe5151").ToColor());
                        break;
                    case PaletteKind.Mesa:
                        this.baseColors.Add(UIColor.FromWebColor("#1d5950").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#67a875").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#ddc2a2").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#e2a06a").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#d86e2e").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#df400b").ToColor());
                        break;
                    case PaletteKind.Plum:
                        this.baseColors.Add(UIColor.FromWebColor("#5f447c").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#9e5aac").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#5d317a").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#7643aa").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#a48fd1").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#8a5aac").ToColor());
                        break;
                    case PaletteKind.Rainbow:
                        this.baseColors.Add(UIColor.FromWebColor("#d00000").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#fb6900").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#efed00").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#58ad14").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#1471ad").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#6018a9").ToColor());
                        break;
                    case PaletteKind.Retro:
                        this.baseColors.Add(UIColor.FromWebColor("#500943").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#96114b").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#c9323c").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#ea8004").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f8ca00").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#8a9b0f").ToColor());
                        break;
                    case PaletteKind.Roman:
                        this.baseColors.Add(UIColor.FromWebColor("#bf2c47").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#852f2f").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#d9b959").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#c3c6ae").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#66c4d9").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#3698bf").ToColor());
                        break;
                    case PaletteKind.Rose:
                        this.baseColors.Add(UIColor.FromWebColor("#571753").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#883585").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#a7233c").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#e34c50").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#c80036").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#41b741").ToColor());
                        break;
                    case PaletteKind.Sand:
                        this.baseColors.Add(UIColor.FromWebColor("#47666d").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#84a7cc").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#c3b96a").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#fff37f").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#fac973").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#d29b3a").ToColor());
                        break;
                    case PaletteKind.Sea:
                        this.baseColors.Add(UIColor.FromWebColor("#203968").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#044c6d").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#3b8686").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#75bb97").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#a1d8a1").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#cff09e").ToColor());
                        break;
                    case PaletteKind.Tulip:
                        this.baseColors.Add(UIColor.FromWebColor("#d92949").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f2c849").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#668c4a").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#90385e").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f23e2e").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#f26d3d").ToColor());
                        break;
                    case PaletteKind.Vibrant:
                        this.baseColors.Add(UIColor.FromWebColor("#d218c2").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#c56ce4").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#004eff").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#0ec9d5").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#10b41f").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#bbdd30").ToColor());
                        break;
                    default:
                        this.baseColors.Add(UIColor.FromWebColor("#4978b1").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#b34a47").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#91af53").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#775d97").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#46a1b9").ToColor());
                        this.baseColors.Add(UIColor.FromWebColor("#e78c41").ToColor());
                        break;
                }
                // Restores the flag that the per-Add handler cleared, so a later Kind assignment
                // can still replace this built-in set.
                this.isDefaultColors = true;
            }

			// An empty derived list means it is stale or was never built. A non-empty list is the
			// cached result and is returned untouched.
			if (this.colors.Count == 0) {
				// First array applies to bright colors (W3C brightness above 178), second to all others
				var decrementAmounts = new[] { -10, -25 };
				var incrementAmounts = new[] { -16, 29 };
				// With shading off, only pass 0 runs and the derived list equals the base list.
				// With shading on, there is one extra pass per array entry, so 6 base colors give
				// 18 derived colors.
				var loopCount = this.isShadeGenerationEnabled ? decrementAmounts.Length : 0;
				// Pass 0 copies the base colors unchanged. Pass n picks its amount from index n-1
				// of the two arrays.
				for (int counter = 0; counter < loopCount + 1; counter++) {
					for (int colorCounter = 0; colorCounter < this.baseColors.Count; colorCounter++) {
						// Each pass starts again from the base color, so shades are not compounded
						// across passes.
						var color = UIColor.FromColor(this.baseColors[colorCounter]);
						if (counter > 0) {
							// Brightness is measured on the unmodified base color, so a color uses
							// the same array in every pass.
							var isBright = (color.W3CBrightness > 178);
							var amount = ((isBright ? decrementAmounts[counter - 1] : incrementAmounts[counter - 1]));
							// A negative amount scales lightness down by that percentage. A
							// positive amount moves lightness toward 1 by that percentage of the
							// remaining gap. For a non-bright color at 0.4, pass 1 (-16) gives
							// 0.4×84/100 = 0.336 and pass 2 (+29) gives 0.4 + 0.6×29/100 = 0.574.
							// For a bright color at 0.8, the passes give 0.72 and 0.6.
							if (amount < 0)
								color.HlsLightness = (color.HlsLightness * (100 + amount)) / 100d;
							else
								color.HlsLightness = color.HlsLightness + ((1d - color.HlsLightness) * amount) / 100d;
						}
						// Output order is all base colors, then all first shades, then all second
						// shades. Index i modulo the base count therefore maps back to base color
						// i.
						this.colorsCore.Add(color.ToColor());
					}
				}
			}
		}

		/// <summary>
		/// Invalidates the color collection values.
		/// </summary>
		private void InvalidateColors() {
			// Emptying the list is what makes the next read of Colors rebuild it, through the
			// Count check in InitializeColors.
			this.colorsCore.Clear();
		}

		/// <summary>
		/// Called when the colors collection has changed.
		/// </summary>
		private void OnColorsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // Runs for every base-list change, including the built-in fill and the Clear in the
            // Kind setter. Those callers set the flag back to true afterwards.
            this.isDefaultColors = false;
			this.InvalidateColors();
            // Listeners learn that the palette changed, but the derived colors are rebuilt only
            // when Colors is next read.
            this.OnChanged(EventArgs.Empty);
		}

        /// <summary>
        /// Gets the collection of base colors from which the full palette is derived.
        /// </summary>
        public ObservableCollection<Color> BaseColors {
			get {
				// Callers edit this list directly, and each edit goes through
				// OnColorsCollectionChanged.
				return this.baseColors;
			}
		}

		/// <summary>
		/// Gets the <see cref="Color"/> values.
		/// </summary>
		public ReadOnlyObservableCollection<Color> Colors {
			get {
				// Reading this property can fill the base list and rebuild the derived list. Each
				// such built-in fill raises Changed once per added color before the property
				// returns.
				this.InitializeColors();
				return this.colors;
			}
		}

		/// <summary>
		/// Gets or sets the color selection hint.
		/// </summary>
		public ColorSelectionHint ColorSelectionHint {
			get {
				// Never returns null to callers, because an unset hint reads as
				// UniformDistribution.
				return this.GetColorSelectionHint();
			}
			set {
				// The comparison is against the nullable field, so while the field is unset even
				// UniformDistribution differs. The first assignment is always stored and raises
				// Changed.
				if (this.colorSelectionHint == value)
					return;

				this.colorSelectionHint = value;
				this.OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets whether shades of the base colors are generated to create a larger palette.
        /// This value will take effect after the first time the <see cref="Colors"/> collection is accessed.
		/// </summary>
		public bool IsShadeGenerationEnabled {
			get {
				return this.isShadeGenerationEnabled;
			}
			set {
				// Assigning the current value does nothing, so the derived list is not cleared
				// needlessly.
				if (this.isShadeGenerationEnabled == value)
					return;

                this.isShadeGenerationEnabled = value;
				// Clearing makes the next read of Colors rebuild the list with or without shades,
				// using the new setting.
				this.InvalidateColors();
				this.OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the palette kind.
        /// This value is ignored if the <see cref="BaseColors"/> collection has been modified.
        /// This value will take effect after the first time the <see cref="Colors"/> collection is accessed.
		/// </summary>
		public PaletteKind Kind {
			get { return this.kind; }
			set {
				// Once the base list holds anything other than the built-in set, the new kind is
				// not even stored, so the getter keeps returning the old kind.
				if (this.kind == value || !this.isDefaultColors)
					return;

				this.kind = value;
				// Clearing the base colors makes the next read of Colors refill them from the new
				// kind. Clear also raises CollectionChanged, which clears isDefaultColors and the
				// derived colors, so isDefaultColors is set back to true right after it.
				this.baseColors.Clear();
				this.isDefaultColors = true;
				this.OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Raises the <see cref="Changed"/> event.
		/// </summary>
		protected virtual void OnChanged(EventArgs e) {
			// Does nothing when there are no subscribers.
			if (this.Changed != null)
				this.Changed(this, e);
		}
	}
}
