namespace Windows.UI.Xaml.Media.TextFormatting {
	using global::System;
	using Windows.UI.Xaml;

	/// <summary>
	/// Exposes the line properties defined for a <see cref="TextParagraph" /> instance.
	/// </summary>
	internal abstract class TextParagraphProperties {

		/// <summary>
		/// Initializes a new instance of the <see cref="TextParagraphProperties" /> class.
		/// </summary>
		protected TextParagraphProperties() {}

		/// <summary>
		/// Gets the physical distance from the paragraph flow margin to the parent element's content. 
		/// </summary>
		/// <value>The physical distance from the paragraph flow margin to the parent element's content.</value>
		public abstract Double DefaultIncrementalTab { get; }

		/// <summary>
		/// Gets the default character properties of the paragraph. 
		/// </summary>
		/// <value>The default character properties of the paragraph.</value>
		public abstract TextRunProperties DefaultTextRunProperties { get; }

		/// <summary>
		/// Gets whether the line is the first line in its paragraph. 
		/// </summary>
		/// <value><see langword="true" /> if the line is the first line in its paragraph; otherwise, <see langword="false" />.</value>
		public abstract Boolean FirstLineInParagraph { get; }

		/// <summary>
		/// Gets the additional distance in the inline progression direction at which the first line of the paragraph begins.
		/// </summary>
		/// <value>The additional distance in the inline progression direction at which the first line of the paragraph begins.</value>
		public abstract Double Indent { get; }

		/// <summary>
		/// Gets the height of the line. 
		/// </summary>
		/// <value>The height of the line.</value>
		public abstract Double LineHeight { get; }

		/// <summary>
		/// Gets the horizontal alignment of the text in its containing area.
		/// </summary>
		/// <value>A <see cref="TextAlignment" /> value.</value>
		public abstract TextAlignment TextAlignment { get; }

		/// <summary>
		/// Gets a value that controls the behavior of text wrapping when text reaches the end of the line.
		/// </summary>
		/// <value>A <see cref="TextWrapping" /> value.</value>
		public abstract TextWrapping TextWrapping { get; }
	}
}
