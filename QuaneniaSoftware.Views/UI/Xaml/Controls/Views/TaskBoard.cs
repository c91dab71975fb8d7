using QuaneniaSoftware.Products;
using QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives;
using QuaneniaSoftware.UI.Xaml.Extensions;
using QuaneniaSoftware.UI.Xaml.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views
{
	/// <summary>Represents an items control that displays tasks in columns similar to Trello or JIRA.</summary>
	[TemplatePart(Name = TaskBoard.AdornmentCanvasPartName, Type = typeof(Canvas))]
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	public class TaskBoard : ItemsControl
	{
		internal const double DefaultCardCornerRadius = 3d;
		internal const double DefaultCardSpacing = 7d;
		internal const double DefaultColumnCornerRadius = 3d;
		internal const double DefaultColumnSpacing = 10d;

		/// <summary>Identifies the <see cref="CanCardsDrag"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CanCardsDrag"/> dependency property.</returns>
		public static readonly DependencyProperty CanCardsDragProperty =
			DependencyProperty.Register(nameof(CanCardsDrag), typeof(bool), typeof(TaskBoard), new PropertyMetadata(true));

		/// <summary>Identifies the <see cref="CanColumnsDrag"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CanColumnsDrag"/> dependency property.</returns>
		public static readonly DependencyProperty CanColumnsDragProperty =
			DependencyProperty.Register(nameof(CanColumnsDrag), typeof(bool), typeof(TaskBoard), new PropertyMetadata(true));

		/// <summary>Identifies the <see cref="CardSpacing"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CardSpacing"/> dependency property.</returns>
		public static readonly DependencyProperty CardSpacingProperty =
			DependencyProperty.Register(nameof(CardSpacing), typeof(double), typeof(TaskBoard), new PropertyMetadata(DefaultCardSpacing));

		/// <summary>Identifies the <see cref="CardContainerStyle"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CardContainerStyle"/> dependency property.</returns>
		public static readonly DependencyProperty CardContainerStyleProperty =
			DependencyProperty.Register(nameof(CardContainerStyle), typeof(Style), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="CardContainerStyleSelector"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CardContainerStyleSelector"/> dependency property.</returns>
		public static readonly DependencyProperty CardContainerStyleSelectorProperty =
			DependencyProperty.Register(nameof(CardContainerStyleSelector), typeof(StyleSelector), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="CardCornerRadius"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CardCornerRadius"/> dependency property.</returns>
		public static readonly DependencyProperty CardCornerRadiusProperty =
			DependencyProperty.Register(nameof(CardCornerRadius), typeof(CornerRadius), typeof(TaskBoard), new PropertyMetadata(new CornerRadius(DefaultCardCornerRadius)));

		/// <summary>Identifies the <see cref="CardDragRotationAngle"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CardDragRotationAngle"/> dependency property.</returns>
		public static readonly DependencyProperty CardDragRotationAngleProperty =
			DependencyProperty.Register(nameof(CardDragRotationAngle), typeof(double), typeof(TaskBoard), new PropertyMetadata(3d));

		/// <summary>Identifies the <see cref="CardTemplate"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CardTemplate"/> dependency property.</returns>
		public static readonly DependencyProperty CardTemplateProperty =
			DependencyProperty.Register(nameof(CardTemplate), typeof(DataTemplate), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="CardTemplateSelector"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="CardTemplateSelector"/> dependency property.</returns>
		public static readonly DependencyProperty CardTemplateSelectorProperty =
			DependencyProperty.Register(nameof(CardTemplateSelector), typeof(DataTemplateSelector), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="ColumnCornerRadius"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ColumnCornerRadius"/> dependency property.</returns>
		public static readonly DependencyProperty ColumnCornerRadiusProperty =
			DependencyProperty.Register(nameof(ColumnCornerRadius), typeof(CornerRadius), typeof(TaskBoard), new PropertyMetadata(new CornerRadius(DefaultColumnCornerRadius)));

		/// <summary>Identifies the <see cref="ColumnDragRotationAngle"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ColumnDragRotationAngle"/> dependency property.</returns>
		public static readonly DependencyProperty ColumnDragRotationAngleProperty =
			DependencyProperty.Register(nameof(ColumnDragRotationAngle), typeof(double), typeof(TaskBoard), new PropertyMetadata(3d));

		/// <summary>Identifies the <see cref="ColumnItemsSourcePath"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ColumnItemsSourcePath"/> dependency property.</returns>
		public static readonly DependencyProperty ColumnItemsSourcePathProperty =
			DependencyProperty.Register(nameof(ColumnItemsSourcePath), typeof(string), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="ColumnPadding"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ColumnPadding"/> dependency property.</returns>
		public static readonly DependencyProperty ColumnPaddingProperty =
			DependencyProperty.Register(nameof(ColumnPadding), typeof(Thickness), typeof(TaskBoard), new PropertyMetadata(new Thickness(7d)));

		/// <summary>Identifies the <see cref="ColumnSpacing"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ColumnSpacing"/> dependency property.</returns>
		public static readonly DependencyProperty ColumnSpacingProperty =
			DependencyProperty.Register(nameof(ColumnSpacing), typeof(double), typeof(TaskBoard), new PropertyMetadata(DefaultColumnSpacing, OnColumnSpacingPropertyChanged));

		/// <summary>Identifies the <see cref="FooterTemplate"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="FooterTemplate"/> dependency property.</returns>
		public static readonly DependencyProperty FooterTemplateProperty =
			DependencyProperty.Register(nameof(FooterTemplate), typeof(DataTemplate), typeof(TaskBoard), new PropertyMetadata(null, OnFooterPropertyChanged));

		/// <summary>Identifies the <see cref="ItemFooterTemplate"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ItemFooterTemplate"/> dependency property.</returns>
		public static readonly DependencyProperty ItemFooterTemplateProperty =
			DependencyProperty.Register(nameof(ItemFooterTemplate), typeof(DataTemplate), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="ItemFooterTemplateSelector"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ItemFooterTemplateSelector"/> dependency property.</returns>
		public static readonly DependencyProperty ItemFooterTemplateSelectorProperty =
			DependencyProperty.Register(nameof(ItemFooterTemplateSelector), typeof(DataTemplateSelector), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="ItemHeaderTemplate"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ItemHeaderTemplate"/> dependency property.</returns>
		public static readonly DependencyProperty ItemHeaderTemplateProperty =
			DependencyProperty.Register(nameof(ItemHeaderTemplate), typeof(DataTemplate), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="ItemHeaderTemplateSelector"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="ItemHeaderTemplateSelector"/> dependency property.</returns>
		public static readonly DependencyProperty ItemHeaderTemplateSelectorProperty =
			DependencyProperty.Register(nameof(ItemHeaderTemplateSelector), typeof(DataTemplateSelector), typeof(TaskBoard), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="HasFooter"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="HasFooter"/> dependency property.</returns>
		public static readonly DependencyProperty HasFooterProperty =
			DependencyProperty.Register(nameof(HasFooter), typeof(bool), typeof(TaskBoard), new PropertyMetadata(false));

		private void InvalidatePanelArrange()
		{
			if (this.ColumnPanel != null)
				this.ColumnPanel.InvalidateArrange();
		}
		private void InvalidatePanelMeasure()
		{
			if (this.ColumnPanel != null)
				this.ColumnPanel.InvalidateMeasure();
		}

		/// <summary>Adapts an input manager to react to card drag and drop.</summary>
		internal class TaskCardDragProcessor
		{
			private InputAdapter adapter;
			private FrameworkElement dragAdornment;
			private Point dragChildRelativeStartLocation;
			private TaskCard draggedChild;
			private double draggedChildOffset;
			private Point dragStartLocation;
			private bool isDragging;
			private TaskBoard ownerBoard;
			private TaskBoardDragScrollManager scrollManager;
			private TaskColumn sourceColumn;
			private TaskCardPanel sourcePanel;
			private TaskColumn targetColumn;
			private TaskCardPanel targetPanel;

			private TaskCardDragProcessor()
			{
			}

			/// <summary>
			/// Gets the dragged child.
			/// </summary>
			/// <value>The dragged child.</value>
			public TaskCard DraggedChild
			{
				get
				{
					if (this.IsDragging)
						return this.draggedChild;
					return null;
				}
			}

			/// <summary>
			/// Gets the dragged child offset.
			/// </summary>
			/// <value>The dragged child offset.</value>
			public double DraggedChildOffset => this.draggedChildOffset;

			/// <summary>
			/// Gets the size of the dragged child.
			/// </summary>
			/// <value>The size of the dragged child.</value>
			public Size DraggedChildSize => this.dragAdornment?.RenderSize ?? default;

			/// <summary>
			/// Gets a value indicating whether this instance is dragging.
			/// </summary>
			/// <value><c>true</c> if this instance is dragging; otherwise, <c>false</c>.</value>
			public bool IsDragging => this.isDragging;

			/// <summary>
			/// Starts the possible child drag.
			/// </summary>
			/// <param name="child">The child.</param>
			/// <param name="e">The e.</param>
			/// <returns>The resulting Boolean.
			/// </returns>
			public static bool StartPossibleChildDrag(TaskCard child, InputPointerButtonEventArgs e)
			{
				if (child == null) throw new ArgumentNullException(nameof(child));
				if (e == null) throw new ArgumentNullException(nameof(e));

				// Get variables, verify there isn't another drag in progress
				var ownerColumn = child.OwnerColumn;
				var ownerBoard = ownerColumn?.OwnerBoard;
				// A new drag is refused while any card or column drag is in progress on the same
				// board.
				if (ownerBoard == null || ownerBoard.IsDragging)
					return false;
				var sourcePanel = ownerColumn.CardPanel;
				if (sourcePanel == null)
					return false;

				var processor = new TaskCardDragProcessor
				{
					draggedChild = child,
					ownerBoard = ownerBoard,
					sourceColumn = ownerColumn,
					sourcePanel = sourcePanel,
					targetColumn = ownerColumn,
					targetPanel = sourcePanel,
					dragStartLocation = e.GetPosition(sourcePanel),
					dragChildRelativeStartLocation = e.GetPosition(child),
				};
				// The card is rejected when the column's ItemsSource is neither null nor an IList,
				// because the commit step can only reorder through IList or Items.
				if (!processor.CanChildrenDragResolved)
					return false;
				// The scroll manager calls back with pointer events while auto-scrolling, so the
				// drag keeps updating even when the pointer itself is still.
				processor.scrollManager = new TaskBoardDragScrollManager(sourcePanel, sourcePanel.Orientation, ownerBoard.ColumnPanel, ownerBoard.ColumnPanel?.Orientation ?? Orientation.Horizontal,
					async (e2) =>
					{
						await processor.StartOrContinueChildDragIfApplicableAsync(e2);
					});

				// Start the drag
				processor.AttachToInputAdapter();
				// The pointer is captured only after the processor is fully attached, so every
				// later move and release reaches this processor.
				processor.adapter.CapturePointer(e);
				// Storing the processor on the board makes ownerBoard.IsDragging true once the
				// threshold is passed, which blocks a second drag from starting. Destroy clears it
				// again.
				ownerBoard.cardDragProcessor = processor;
				return true;
			}

			/// <summary>
			/// Gets the target column.
			/// </summary>
			/// <value>The target column.</value>
			public TaskColumn TargetColumn
			{
				get
				{
					if (!this.IsDragging)
						return null;
					return this.targetColumn;
				}
			}

			/// <summary>
			/// Gets or sets the target column drop index.
			/// </summary>
			/// <value>The target column drop index.</value>
			public int TargetColumnDropIndex { get; set; }

			/// <summary>
			/// Attaches to input adapter.
			/// </summary>
			private void AttachToInputAdapter()
			{
				this.adapter = new InputAdapter(this.ownerBoard);
				// Losing capture is handled like a release, so a cancelled gesture still ends the
				// drag and cleans up.
				this.adapter.PointerCaptureLost += this.OnPointerReleased;
				this.adapter.PointerMoved += this.OnPointerMoved;
				this.adapter.PointerReleased += this.OnPointerReleased;
				// Preview events are used so that the board sees the pointer before its children
				// handle it.
				this.adapter.AttachedEventKinds = InputAdapterEventKinds.PointerPreview;
			}

			/// <summary>
			/// Gets a value indicating whether children can drag (resolved).
			/// </summary>
			/// <value><c>True</c> if children can drag (resolved); otherwise, <c>false</c>.</value>
			private bool CanChildrenDragResolved
			{
				get
				{
					return (
					   this.sourceColumn != null
						  && this.ownerBoard != null
						  && this.ownerBoard.CanCardsDrag
						  && (this.sourceColumn.ItemsSource == null || this.sourceColumn.ItemsSource is IList)
					);
				}
			}

			/// <summary>
			/// Checks for target panel change.
			/// </summary>
			/// <param name="location">The location.</param>
			private void CheckForTargetPanelChange(Point location)
			{
				if (this.targetPanel == null)
					return;

				// Only horizontal exits are considered. A pointer still within the panel's width
				// keeps the current target, even if it is above or below the panel.
				var locationOutsideWest = location.X < 0;
				if (!locationOutsideWest && location.X <= this.targetPanel.ActualWidth)
					return;

				var targetColumnIndex = this.ownerBoard.IndexFromContainer(this.targetColumn);
				if (targetColumnIndex == -1)
					return;

				// Calculate the location relative to the board
				location = this.targetPanel.TransformToVisual(this.ownerBoard)
					.TransformPoint(location);

				// Find a new column
				TaskColumn newColumn = null;
				if (locationOutsideWest)
				{
					// Find a viable column to the west
					for (int i = targetColumnIndex - 1; i >= 0; i--)
					{
						var t = this.ownerBoard.ContainerFromIndex(i) as TaskColumn;
						if (t == null || t.CardPanel == null)
							continue;

						var locationRelativeToTarget = this.ownerBoard.TransformToVisual(t)
							.TransformPoint(location);
						if (new Rect(0, 0, t.ActualWidth, t.ActualHeight)
							.Contains(locationRelativeToTarget))
						{
							newColumn = t;
							break;
						}
					}
				}
				else
				{
					// Find a viable column to the east
					for (int i = targetColumnIndex + 1, count = this.ownerBoard.Items.Count; i < count; i++)
					{
						var t = this.ownerBoard.ContainerFromIndex(i) as TaskColumn;
						if (t == null || t.CardPanel == null)
							continue;

						var locationRelativeToTarget = this.ownerBoard.TransformToVisual(t)
							.TransformPoint(location);
						if (new Rect(0, 0, t.ActualWidth, t.ActualHeight)
							.Contains(locationRelativeToTarget))
						{
							newColumn = t;
							break;
						}
					}
				}

				// If we found a new panel
				if (newColumn != null)
				{
					var old = this.targetColumn;
					this.targetColumn = newColumn;
					this.targetPanel = newColumn.CardPanel;

					// Invalidate measure on both old and new panels
					old.InvalidatePanelMeasure();
					this.targetColumn.InvalidatePanelMeasure();

					// Notify the scroll manager
					if (this.scrollManager != null)
						this.scrollManager.NotifyPanelChange(this.targetPanel);
				}
			}

			/// <summary>
			/// Commits the child reorder.
			/// </summary>
			/// <param name="sourceAllChildren">The source all children.</param>
			/// <param name="targetAllChildren">The target all children.</param>
			/// <param name="isDroppedOnSourcePanel">if set to <c>true</c> the card is dropped on a panel that is the same as the panel on drag start.</param>
			/// <param name="child">The child.</param>
			/// <returns>The card which should be brought into <c>View</c>.</returns>
			private TaskCard CommitChildReorder(IList<TaskCard> sourceAllChildren, IList<TaskCard> targetAllChildren, bool isDroppedOnSourcePanel, TaskCard child)
			{
				var oldIndex = sourceAllChildren.IndexOf(child);

				if (isDroppedOnSourcePanel)
				{
					// Card has been dropped on its initial panel ...

					// Clamp the TargetColumnDropIndex
					var newIndex = Math.Max(0, Math.Min(targetAllChildren.Count - 1, this.TargetColumnDropIndex));
					if (oldIndex != -1 && oldIndex != newIndex)
					{
						// The card's index has been changed since it has been dragged (user moves it)...

						if (this.targetColumn.ItemsSource != null)
						{
							// targetColumn.ItemsSource is set, move data in ItemsSource and then update target panel, UNLESS CollectionChange to Replace is implemented wrongly in binding source
							var itemsSourceList = this.targetColumn.ItemsSource as IList;
							if (itemsSourceList != null)
							{
								TypeInfo typeInfo = itemsSourceList.GetType().GetTypeInfo();

								var isObservableCollection = typeInfo.IsGenericType
										&& !typeInfo.IsGenericTypeDefinition
										&& typeInfo.GetGenericTypeDefinition() == typeof(System.Collections.ObjectModel.ObservableCollection<>);

								// Raise event to allow user code to provide custom reordering
								var e = new TaskCardEventArgs(child, this.sourceColumn, oldIndex, this.targetColumn, newIndex);
								this.ownerBoard.RaiseCardDroppedEvent(e);

								if (!e.Cancel)
								{
									if (isObservableCollection)
									{
										// Source is ObservableCollection that we can use Move() for
										dynamic o = itemsSourceList;
										// The flag is raised only for the duration of Move, so
										// that the container clear and prepare triggered by the
										// collection change leave this card's values alone.
										child.IsDropReordering = true;
										// "Move" unfortunately isn't an event-based method, so we have to mark the child
										// so that we don't react incorrectly in the container clear/prepare
										o.Move(oldIndex, newIndex);
										child.IsDropReordering = false;
									}
									else
									{
										// Some other IList implementation we'll have to do it manually, which takes an extra step ... thanks WinRT!
										var item = itemsSourceList[oldIndex];
										itemsSourceList.RemoveAt(oldIndex);
										itemsSourceList.Insert(newIndex, item);
										return this.targetColumn.ContainerFromItem(item) as TaskCard;
									}
								}
							}
						}
						else if (this.targetColumn.Items.Count > 0)
						{
							// Raise event to allow user code to provide custom reordering
							var e = new TaskCardEventArgs(child, this.sourceColumn, oldIndex, this.targetColumn, newIndex);
							this.ownerBoard.RaiseCardDroppedEvent(e);

							if (!e.Cancel)
							{
								// Target column's ItemsSource is null, and it has items; the items are within the ItemsControl, move within it and containers will take care of themselves
								child.IsDropReordering = true;
								var item = this.targetColumn.Items[oldIndex];
								this.targetColumn.Items.RemoveAt(oldIndex);
								this.targetColumn.Items.Insert(newIndex, item);
								child.IsDropReordering = false;
							}
						}
					}
					else
					{
						// The card's index has not been changed, user moves to some change to their card, just invoke the user event chances and we are good with it
						// Raise event to allow user code to provide custom reordering
						var e = new TaskCardEventArgs(child, this.sourceColumn, oldIndex, this.sourceColumn, oldIndex)
						{
							Cancel = true // We don't want to change the index anyway!
						};
						this.ownerBoard.RaiseCardDroppedEvent(e);
					}
				}
				else if (oldIndex != -1)
				{
					// Card has been dropped on a new panel...
					if (this.sourceColumn.ItemsSource != null && this.targetColumn.ItemsSource != null)
					{
						//move from one columns to another
						var sourceItemsSourceList = this.sourceColumn.ItemsSource as IList;
						if (sourceItemsSourceList != null)
						{
							// When the card moves to another panel, the target does not yet
							// contain the card, so Count itself is a valid index (append). For
							// example, with 4 cards, a drop index of 9 becomes 4.
							var newIndex = Math.Max(0, Math.Min(targetAllChildren.Count, this.TargetColumnDropIndex));

							var targetItemsSourceList = this.targetColumn.ItemsSource as IList;
							if (targetItemsSourceList != null)
							{
								// Raise event to allow user code to provide custom reordering
								var e = new TaskCardEventArgs(child, this.sourceColumn, oldIndex, this.targetColumn, newIndex);
								this.ownerBoard.RaiseCardDroppedEvent(e);

								if (!e.Cancel)
								{
									var item = sourceItemsSourceList[oldIndex];
									sourceItemsSourceList.RemoveAt(oldIndex);
									targetItemsSourceList.Insert(newIndex, item);
									return this.targetColumn.ContainerFromItem(item) as TaskCard;
								}
							}
						}
					}
					else if (this.sourceColumn.ItemsSource == null
						  && this.targetColumn.ItemsSource == null
						  && this.sourceColumn.Items.Count > 0)
					{
						// Move through Items collection
						var newIndex = Math.Max(0, Math.Min(targetAllChildren.Count, this.TargetColumnDropIndex));

						// Raise event to allow user code to provide custom reordering
						var e = new TaskCardEventArgs(child, this.sourceColumn, oldIndex, this.targetColumn, newIndex);
						this.ownerBoard.RaiseCardDroppedEvent(e);

						if (!e.Cancel)
						{
							var item = this.sourceColumn.Items[oldIndex];
							this.sourceColumn.Items.RemoveAt(oldIndex);
							this.targetColumn.Items.Insert(newIndex, item);
						}
					}
				}
				return child;
			}

			/// <summary>
			/// Creates the drag adornment async.
			/// </summary>
			/// <param name="renderTransformOrigin">The render transform origin.</param>
			private async Task CreateDragAdornmentAsync(Point renderTransformOrigin)
			{
				if (this.dragAdornment == null && this.ownerBoard != null && this.draggedChild != null)
				{
					var rtb = new Windows.UI.Xaml.Media.Imaging.RenderTargetBitmap();
					try
					{
						// This sometimes fails, and WinRT offers no way to validate if RenderAsync is possible so we don't crash
						await rtb.RenderAsync(this.draggedChild);
					}
					catch (ArgumentException) { }

					// draggedChild is rechecked after the await, because the pointer may have been
					// released while rendering. In that case StopChildDrag has already cleared it,
					// and no adornment should be added.
					if (this.draggedChild != null)
					{
						this.dragAdornment = new Grid
						{
							Children =
						{
							new Border
							{
								Background = new ImageBrush
								{
									ImageSource = rtb,
									Stretch = Stretch.None,
								}
							}
						},
							RenderTransform = new RotateTransform(),
							RenderTransformOrigin = renderTransformOrigin,
							Width = this.draggedChild.ActualWidth,
							Height = this.draggedChild.ActualHeight,
						};
						this.ownerBoard.AdornmentCanvas.Children.Add(this.dragAdornment);
					}
				}
			}

			/// <summary>
			/// Detaches from input adapter.
			/// </summary>
			private void DetachFromInputAdapter()
			{
				if (this.adapter == null)
					return;

				this.adapter.PointerCaptureLost -= this.OnPointerReleased;
				this.adapter.PointerMoved -= this.OnPointerMoved;
				this.adapter.PointerReleased -= this.OnPointerReleased;
				this.adapter.AttachedEventKinds = InputAdapterEventKinds.None;
				this.adapter = null;
			}

			/// <summary>
			/// Destroys this instance.
			/// </summary>
			private void Destroy()
			{
				this.DetachFromInputAdapter();
				this.DestroyDragAdornment();
				this.ownerBoard.cardDragProcessor = null;
			}

			/// <summary>
			/// Destroys the drag adornment.
			/// </summary>
			private void DestroyDragAdornment()
			{
				if (this.ownerBoard.AdornmentCanvas != null)
				{
					// The whole canvas is cleared, not just this adornment, so any other children
					// placed there are removed as well.
					this.ownerBoard.AdornmentCanvas.Children.Clear();
				}
				this.dragAdornment = null;
			}

			/// <summary>
			/// Hides the dragged child.
			/// </summary>
			private void HideDraggedChild()
			{
				if (this.draggedChild != null)
				{
					// The card stays in the panel, so layout still reserves its slot, but it is
					// translated far off screen. ShowDraggedChild undoes this by clearing the
					// transform.
					this.draggedChild.RenderTransform = new TranslateTransform { X = -20000 };
				}
			}

			/// <summary>
			/// Called when the cursor is moved.
			/// </summary>
			/// <param name="sender">The sender.</param>
			/// <param name="e">An <see cref="QuaneniaSoftware.UI.Xaml.Input.InputPointerEventArgs" /> that contains the event data.</param>
			private async void OnPointerMoved(object sender, InputPointerEventArgs e)
			{
				await this.StartOrContinueChildDragIfApplicableAsync(e);
			}

			/// <summary>
			/// Called when the pointer button is released.
			/// </summary>
			/// <param name="sender">The sender.</param>
			/// <param name="e">An <see cref="QuaneniaSoftware.UI.Xaml.Input.InputPointerEventArgs" /> that contains the event data.</param>
			private void OnPointerReleased(object sender, InputPointerEventArgs e)
			{
				this.StopChildDrag();
			}

			/// <summary>
			/// Shows the dragged child.
			/// </summary>
			/// <param name="child">The child.</param>
			private static void ShowDraggedChild(UIElement child)
			{
				if (child != null)
				{
					child.RenderTransform = null;
				}
			}

			/// <summary>
			/// Starts or continues the child drag if applicable.
			/// </summary>
			/// <param name="e">The <see cref="QuaneniaSoftware.UI.Xaml.Input.InputPointerEventArgs"/> instance containing the event data.</param>
			private async Task StartOrContinueChildDragIfApplicableAsync(InputPointerEventArgs e)
			{
				if (this.draggedChild != null)
				{
					if (!this.isDragging)
					{
						var startLocation = e.GetPosition(this.targetPanel);
						// The start threshold reuses the default column spacing (10 pixels) on
						// either axis. Small jitters during a press therefore still count as a tap
						// rather than a drag.
						if (Math.Abs(startLocation.X - this.dragStartLocation.X) > DefaultColumnSpacing
							 || Math.Abs(startLocation.Y - this.dragStartLocation.Y) > DefaultColumnSpacing
						)
						{
							var sourceColumnIndex = this.sourceColumn.IndexOfCard(this.draggedChild);
							var eventArgs = new TaskCardEventArgs(this.draggedChild, this.sourceColumn, sourceColumnIndex, this.sourceColumn, sourceColumnIndex);
							this.ownerBoard.RaiseCardDraggingEvent(eventArgs);
							if (eventArgs.Cancel)
							{
								this.StopChildDrag();
								return;
							}

							this.isDragging = true;

							// Calculate the relative render origin of the dragged child
							startLocation = e.GetPosition(draggedChild);
							// The pointer's position inside the card is converted to a 0..1 origin
							// so that the rotated adornment pivots under the finger. It is clamped
							// in case the pointer is already outside the card.
							var renderTransformOriginX = Math.Max(0, Math.Min(1, startLocation.X / this.draggedChild.ActualWidth));
							var renderTransformOriginY = Math.Max(0, Math.Min(1, startLocation.Y / this.draggedChild.ActualHeight));

							// Create the adornment which will be rendered in the transparent layer
							await this.CreateDragAdornmentAsync(new Point(renderTransformOriginX, renderTransformOriginY));
							this.HideDraggedChild();
						}
					}

					if (this.isDragging && this.ownerBoard != null && this.dragAdornment != null)
					{
						// Calculate the top left corner of the drag adornment
						var adornmentLocation = e.GetPosition(this.ownerBoard.AdornmentCanvas);
						Canvas.SetLeft(this.dragAdornment, adornmentLocation.X - this.dragChildRelativeStartLocation.X);
						Canvas.SetTop(this.dragAdornment, adornmentLocation.Y - this.dragChildRelativeStartLocation.Y);

						// Verify the panel still is valid
						var locationRelativeToPanel = e.GetPosition(this.targetPanel);
						// This may switch targetPanel and targetColumn, so both are read again
						// after the call.
						this.CheckForTargetPanelChange(locationRelativeToPanel);

						var locationRelativeToTarget = e.GetPosition(this.targetColumn);
						if (new Rect(0, 0, this.targetColumn.ActualWidth, this.targetColumn.ActualHeight)
							.Contains(locationRelativeToTarget))
						{
							// Calculate the move offset
							var orientation = this.sourcePanel.Orientation;
							if (orientation == Orientation.Vertical)
								this.draggedChildOffset = locationRelativeToPanel.Y - this.dragChildRelativeStartLocation.Y;
							else
								this.draggedChildOffset = locationRelativeToPanel.X - this.dragChildRelativeStartLocation.X;

							// Clamp the move offset within the panel bounds
							var boundaries = this.targetPanel.GetDragOffsetRange();
							// The offset is clamped so that the whole card stays within the
							// panel's drag range: the lower bound applies to the near edge, and
							// the upper bound is reduced by the card's extent on the panel axis.
							this.draggedChildOffset = Math.Max(boundaries.Item1, Math.Min(boundaries.Item2 - (orientation == Orientation.Horizontal ? this.draggedChild.ActualWidth : this.draggedChild.ActualHeight), this.draggedChildOffset));

							// Everything is arranged, invalidate arrange for the target panel
							this.targetColumn.InvalidatePanelArrange();
						}

						this.draggedChild.NotifyDragging(this.dragAdornment, locationRelativeToPanel);

						this.scrollManager.NotifyMove(e);
					}
				}
			}

			/// <summary>
			/// Stops the child drag.
			/// </summary>
			private void StopChildDrag()
			{
				if (this.draggedChild != null)
				{
					var droppedChild = this.draggedChild;
					var wasDragging = this.isDragging;

					// Both child lists are snapshotted before any collection change, because
					// CommitChildReorder needs the order at drop time to find the card's old
					// index.
					var sourceChildren = this.sourcePanel.GetChildElements()
						.ToArray();
					var targetChildren = this.targetPanel.GetChildElements()
						.ToArray();

					var isDroppedOnSourcePanel = this.sourcePanel == this.targetPanel;

					ScrollViewer primaryScrollViewer = null;
					if (this.scrollManager != null)
					{
						// Remember primary scroll before everything else, so we know how to bring the card to View.
						primaryScrollViewer = this.scrollManager.PrimaryScrollViewer;
						this.scrollManager.NotifyComplete();
						this.scrollManager = null;
					}

					// The state is cleared before the drop events run, so DraggedChild and
					// IsDragging already read null and false inside CardDropped and CardTapped
					// handlers. A reentrant pointer event also cannot restart this drag.
					this.draggedChild = null;
					this.dragStartLocation = default(Point);
					this.isDragging = false;

					if (droppedChild != null)
					{
						droppedChild.NotifyDropped();

						ShowDraggedChild(droppedChild);

						// Do commit and scrolling only when the panel is in drag mode
						if (wasDragging)
						{
							// double.MaxValue marks "no scroll viewer" so the reset below can be
							// skipped. The offset is captured before CommitChildReorder, because
							// the collection change may scroll the viewer.
							var scrollOffset = primaryScrollViewer?.VerticalOffset ?? double.MaxValue;

							// Let's CommitChildReorder first as this is where e.cancel can happen to verify whether user has blocked this action.  
							// If e.Cancel is false, then the BringIntoView is called within the OnColumnDropped
							var cardForBringIntoView = this.CommitChildReorder(sourceChildren, targetChildren, isDroppedOnSourcePanel, droppedChild);

							// Need to call InvalidatePanelArrange() after GetArrangeRect(true) of all children of the panel,
							// because of the aggregated changes to the ArrangeRect of the children (can occur when user drags 
							// a card to a position that would extend the panel size)
							this.sourceColumn.InvalidatePanelMeasure();
							this.targetColumn.InvalidatePanelMeasure();

							if (cardForBringIntoView != null)
							{
								// Bring the heading into view
								if (cardForBringIntoView != droppedChild)
								{
									// We must reset the scroll immediately because the ItemsControl has no awaitable API for when layout is complete
									if (scrollOffset != double.MaxValue)
									{
										primaryScrollViewer.ChangeView(null, scrollOffset, null);
									}

									// HACK FIX: For issue with not being able to scroll with a second catch of dragged item in TaskBoard
									// as we added UpdateLayout to clear the virtual panel prior to call BringIntoView
									cardForBringIntoView.UpdateLayout();
								}
								cardForBringIntoView.BringIntoView();
							}
						}
						else
						{
							// A release without passing the drag threshold counts as a tap. The
							// indices are -1 because no position is reported.
							var e = new TaskCardEventArgs(droppedChild, this.sourceColumn, -1, this.sourceColumn, -1);
							this.ownerBoard.RaiseCardTappedEvent(e);
						}
					}

					// adapter is still set at this point because Destroy, which nulls it, runs
					// afterwards.
					this.adapter.ReleasePointerCaptures();
				}

				this.Destroy();
			}
		}


		/// <summary>
		/// Adapts an input manager to react to column drag and drop.
		/// </summary>
		internal class TaskColumnDragProcessor
		{
			private InputAdapter adapter;
			private Point dragChildRelativeStartLocation;
			private TaskColumn draggedChild;
			private double draggedChildOffset;
			private Point dragStartLocation;
			private bool isDragging;
			private TaskBoard owner;
			private TaskColumnPanel ownerPanel;
			private TaskBoardDragScrollManager scrollManager;

			private TaskColumnDragProcessor()
			{
			}

			/// <summary>
			/// Gets the dragged child.
			/// </summary>
			/// <value>The dragged child.</value>
			public TaskColumn DraggedChild
			{
				get
				{
					if (this.IsDragging)
						return this.draggedChild;
					return null;
				}
			}

			/// <summary>
			/// Gets the dragged child offset.
			/// </summary>
			/// <value>The dragged child offset.</value>
			public double DraggedChildOffset
			{
				get { return this.draggedChildOffset; }
			}

			/// <summary>
			/// Gets a value indicating whether this instance is dragging.
			/// </summary>
			/// <value><c>true</c> if this instance is dragging; otherwise, <c>false</c>.</value>
			public bool IsDragging
			{
				get { return this.isDragging; }
			}

			/// <summary>
			/// Starts the possible child drag.
			/// </summary>
			/// <param name="child">The child.</param>
			/// <param name="e">The e.</param>
			public static bool StartPossibleChildDrag(TaskColumn child, InputPointerButtonEventArgs e)
			{
				if (child is null)
					throw new ArgumentNullException(nameof(child));
				if (e is null)
					throw new ArgumentNullException(nameof(e));

				// Get variables, verify there isn't another drag in progress
				var ownerBoard = child.OwnerBoard;
				if (ownerBoard == null || ownerBoard.IsDragging)
					return false;
				var ownerPanel = ownerBoard.ColumnPanel;
				if (ownerPanel == null)
					return false;

				var processor = new TaskColumnDragProcessor
				{
					draggedChild = child,
					owner = ownerBoard,
					ownerPanel = ownerPanel,
					dragStartLocation = e.GetPosition(ownerPanel),
					dragChildRelativeStartLocation = e.GetPosition(child),
				};
				if (!processor.CanChildrenDragResolved)
					return false;
				processor.scrollManager = new TaskBoardDragScrollManager(ownerPanel, ownerPanel.Orientation, null, Orientation.Horizontal,
					(e2) =>
					{
						processor.StartOrContinueChildDragIfApplicable(e2);
					}
				);

				// Start the drag
				processor.AttachToInputAdapter();
				processor.adapter.CapturePointer(e);
				ownerBoard.columnDragProcessor = processor;
				return true;
			}

			/// <summary>
			/// Attaches to input adapter.
			/// </summary>
			private void AttachToInputAdapter()
			{
				this.adapter = new InputAdapter(this.owner);
				this.adapter.PointerCaptureLost += this.OnPointerReleased;
				this.adapter.PointerMoved += this.OnPointerMoved;
				this.adapter.PointerReleased += this.OnPointerReleased;
				this.adapter.AttachedEventKinds = InputAdapterEventKinds.PointerPreview;
			}

			/// <summary>
			/// Gets a value indicating whether children can drag (resolved).
			/// </summary>
			/// <value><c>True</c> if children can drag (resolved); otherwise, <c>false</c>.</value>
			private bool CanChildrenDragResolved
			{
				get
				{
					return (
					this.owner.CanColumnsDrag
					&& (this.owner.ItemsSource == null || this.owner.ItemsSource is IList)
					);
				}
			}

			/// <summary>
			/// Commits the child reorder.
			/// </summary>
			/// <param name="allChildren">All children.</param>
			/// <param name="child">The child.</param>
			private TaskColumn CommitChildReorder(IList<TaskColumn> allChildren, TaskColumn child)
			{
				var index = allChildren.IndexOf(child);
				if (index != -1)
				{
					if (this.owner.ItemsSource != null)
					{
						// Source is ItemsSource, which means we need to manipulate both it and the ItemsControl to keep in sync
						var itemsSourceList = this.owner.ItemsSource as IList;
						if (itemsSourceList != null)
						{
							// Get the item locations before the move
							var previousItem = (index > 0 ? this.owner.ItemFromContainer(allChildren[index - 1]) : null);

							var item = this.owner.ItemFromContainer(child);
							if (item != null)
							{
								var oldIndex = itemsSourceList.IndexOf(item);
								// The target position is taken from the column that now sits
								// before the dragged one in panel order, so it no longer depends
								// on the dragged column's own index. A null neighbour means the
								// column goes first, at index 0.
								var newIndex = (previousItem != null ? itemsSourceList.IndexOf(previousItem) + 1 : 0);
								if (oldIndex != -1
									 && newIndex != -1
									 && oldIndex != newIndex)
								{
									TypeInfo typeInfo = itemsSourceList.GetType().GetTypeInfo();
									var isObservableCollection = typeInfo.IsGenericType
											&& !typeInfo.IsGenericTypeDefinition
											&& typeInfo.GetGenericTypeDefinition() == typeof(System.Collections.ObjectModel.ObservableCollection<>);

									// Account for the column (which hasn't yet be reordered) taking up space
									newIndex += (newIndex > oldIndex ? -1 : 0);

									// Raise event to allow user code to provide custom reordering
									var e = new TaskColumnEventArgs(child, oldIndex, newIndex);
									this.owner.RaiseColumnDroppedEvent(e);
									if (!e.Cancel)
									{
										if (isObservableCollection)
										{
											// Source is ObservableCollection that we can use Move() for
											dynamic o = itemsSourceList;
											child.IsDropReordering = true;
											// "Move" unfortunately isn't an event-based method, so we have to mark the child
											// so that we don't react incorrectly in the container clear/prepare
											o.Move(oldIndex, newIndex);
											child.IsDropReordering = false;
										}
										else
										{
											// Some other IList implementation we'll have to do it manually, which takes an extra step
											// ... thanks WinRT!

											itemsSourceList.RemoveAt(oldIndex);
											itemsSourceList.Insert(newIndex, item);
											return this.owner.ContainerFromItem(item) as TaskColumn;
										}
									}
								}
								else
								{
									// Raise event to allow user code to provide custom reordering
									var e = new TaskColumnEventArgs(child, oldIndex, oldIndex)
									{
										Cancel = true
									};
									this.owner.RaiseColumnDroppedEvent(e);
								}
							}
						}
					}
					else if (this.owner.Items.Count > 0)
					{
						// Get the item locations before the move
						var previousItem = (index > 0 ? this.owner.ItemFromContainer(allChildren[index - 1]) : null);

						var item = this.owner.ItemFromContainer(child);
						if (item != null)
						{
							var oldIndex = this.owner.Items.IndexOf(item);
							var newIndex = (previousItem != null ? this.owner.Items.IndexOf(previousItem) + 1 : 0);
							if (oldIndex != -1
								 && newIndex != -1
								 && oldIndex != newIndex)
							{
								// Account for the column (which hasn't yet be reordered) taking up space
								newIndex += (newIndex > oldIndex ? -1 : 0);

								// Raise event to allow user code to provide custom reordering
								var e = new TaskColumnEventArgs(child, oldIndex, newIndex);
								this.owner.RaiseColumnDroppedEvent(e);

								if (!e.Cancel)
								{
									// IsDropReordering makes ClearContainerForItemOverride and
									// PrepareContainerForItemOverride skip clearing and rebinding
									// a column that is its own item, because the same container is
									// about to be reinserted. It must be reset afterwards, or
									// later genuine clears would be skipped too.
									child.IsDropReordering = true;
									this.owner.Items.RemoveAt(oldIndex);
									this.owner.Items.Insert(newIndex, item);
									child.IsDropReordering = false;
									// Now that we have moved it, we need to manually force the re-arrange to avoid the horrible "pop" back issue
									Rect rect = child.GetArrangeRectAnimated();

									if (ownerPanel.Orientation == Orientation.Horizontal)
									{
										rect.X += 0.01;
									}
									else
									{
										rect.Y += 0.01;
									}

									TaskColumnPanel.SetArrangeRect(child, rect);
								}
							}
							else
							{
								// Raise event to allow user code to provide custom reordering
								var e = new TaskColumnEventArgs(child, oldIndex, oldIndex)
								{
									Cancel = true
								};
								this.owner.RaiseColumnDroppedEvent(e);
							}
						}
					}
				}
				return child;
			}

			/// <summary>
			/// Detaches from input adapter.
			/// </summary>
			private void DetachFromInputAdapter()
			{
				if (this.adapter == null)
					return;

				this.adapter.PointerCaptureLost -= this.OnPointerReleased;
				this.adapter.PointerMoved -= this.OnPointerMoved;
				this.adapter.PointerReleased -= this.OnPointerReleased;
				this.adapter.AttachedEventKinds = InputAdapterEventKinds.None;
				this.adapter = null;
			}

			/// <summary>
			/// Destroys this instance.
			/// </summary>
			private void Destroy()
			{
				this.DetachFromInputAdapter();
				this.owner.columnDragProcessor = null;
			}

			/// <summary>
			/// Called when the cursor is moved.
			/// </summary>
			/// <param name="sender">The sender.</param>
			/// <param name="e">An <see cref="QuaneniaSoftware.UI.Xaml.Input.InputPointerEventArgs" /> that contains the event data.</param>
			private void OnPointerMoved(object sender, InputPointerEventArgs e)
			{
				this.StartOrContinueChildDragIfApplicable(e);
			}

			/// <summary>
			/// Called when the pointer button is released.
			/// </summary>
			/// <param name="sender">The sender.</param>
			/// <param name="e">An <see cref="QuaneniaSoftware.UI.Xaml.Input.InputPointerEventArgs" /> that contains the event data.</param>
			private void OnPointerReleased(object sender, InputPointerEventArgs e)
			{
				this.StopChildDrag();
			}

			/// <summary>
			/// Starts or continues the child drag if applicable.
			/// </summary>
			/// <param name="e">The <see cref="QuaneniaSoftware.UI.Xaml.Input.InputPointerEventArgs"/> instance containing the event data.</param>
			private void StartOrContinueChildDragIfApplicable(InputPointerEventArgs e)
			{
				if (this.draggedChild != null)
				{
					if (!this.isDragging)
					{
						var startLocation = e.GetPosition(this.ownerPanel);
						// Columns start dragging only on horizontal movement beyond 10 pixels,
						// whatever the panel orientation.
						if (Math.Abs(startLocation.X - this.dragStartLocation.X) > DefaultColumnSpacing)
						{
							var index = this.owner.IndexOfColumn(this.draggedChild);
							var eventArgs = new TaskColumnEventArgs(this.draggedChild, index, index);
							this.owner.RaiseColumnDraggingEvent(eventArgs);
							if (eventArgs.Cancel)
							{
								this.StopChildDrag();
								return;
							}

							this.isDragging = true;

							// Calculate the relative render origin of the dragged child
							startLocation = e.GetPosition(this.draggedChild);
							var renderTransformOriginX = Math.Max(0, Math.Min(1, startLocation.X / this.draggedChild.ActualWidth));
							var renderTransformOriginY = Math.Max(0, Math.Min(1, startLocation.Y / this.draggedChild.ActualHeight));
							this.draggedChild.RenderTransformOrigin = new Point(renderTransformOriginX, renderTransformOriginY);
						}
					}

					if (this.isDragging && this.ownerPanel != null)
					{
						var locationRelativeToPanel = e.GetPosition(this.ownerPanel);

						// Calculate the top left corner of the dragged child regardless of panel orientation
						var orientation = this.ownerPanel.Orientation;
						if (orientation == Orientation.Horizontal)
							this.draggedChildOffset = locationRelativeToPanel.X - this.dragChildRelativeStartLocation.X;
						else
							this.draggedChildOffset = locationRelativeToPanel.Y - this.dragChildRelativeStartLocation.Y;

						// Clamp the move offset within the panel bounds
						var boundaries = this.ownerPanel.GetDragOffsetRange();
						this.draggedChildOffset = Math.Max(boundaries.Item1, Math.Min(boundaries.Item2 - (orientation == Orientation.Horizontal ? this.draggedChild.ActualWidth : this.draggedChild.ActualHeight), this.draggedChildOffset));

						// Tell the child everything is arranged
						this.draggedChild.NotifyDragging(orientation == Orientation.Horizontal ? new Point(this.draggedChildOffset, locationRelativeToPanel.Y) : new Point(locationRelativeToPanel.X, this.draggedChildOffset));

						this.scrollManager.NotifyMove(e);

						// Look through all the children to see if the location is over
						// one of the children; if so, start moving things around
						TaskColumn[] allChildren = ownerPanel.GetChildElements()
							.ToArray();
						foreach (var child in allChildren)
						{
							if (child == this.draggedChild)
								continue;

							var arrangeRect = TaskColumnPanel.GetArrangeRect(child);
							bool withinBounds;
							bool isBeforeCenter;
							if (orientation == Orientation.Horizontal)
							{
								// When moving toward higher orders, the leading edge is the far
								// edge of the dragged column (offset + width). When moving toward
								// lower orders, it is the near edge. This asymmetry, together with
								// the 0.6/0.4 split, leaves a dead band so the columns do not flip
								// back and forth while the pointer rests on a boundary.
								if (this.draggedChild.DragSortOrder < child.DragSortOrder)
								{
									locationRelativeToPanel.X = this.draggedChildOffset + this.draggedChild.ActualWidth;
									withinBounds = locationRelativeToPanel.X >= arrangeRect.Left
																&& locationRelativeToPanel.X < arrangeRect.Right;
									isBeforeCenter = locationRelativeToPanel.X < arrangeRect.Left + arrangeRect.Width * 0.6;
								}
								else
								{
									locationRelativeToPanel.X = this.draggedChildOffset;
									withinBounds = locationRelativeToPanel.X >= arrangeRect.Left
															  && locationRelativeToPanel.X < arrangeRect.Right;
									isBeforeCenter = locationRelativeToPanel.X < arrangeRect.Left + arrangeRect.Width * 0.4;
								}
							}
							else
							{
								if (this.draggedChild.DragSortOrder < child.DragSortOrder)
								{
									locationRelativeToPanel.Y = this.draggedChildOffset + this.draggedChild.ActualHeight;
									withinBounds = locationRelativeToPanel.Y >= arrangeRect.Top
															  && locationRelativeToPanel.Y < arrangeRect.Bottom;
									isBeforeCenter = locationRelativeToPanel.Y < arrangeRect.Top + arrangeRect.Height * 0.6;
								}
								else
								{
									locationRelativeToPanel.Y = this.draggedChildOffset;
									withinBounds = locationRelativeToPanel.Y >= arrangeRect.Top
																  && locationRelativeToPanel.Y < arrangeRect.Bottom;
									isBeforeCenter = locationRelativeToPanel.Y < arrangeRect.Top + arrangeRect.Height * 0.4;
								}
							}

							if (withinBounds)
							{
								// Found a child within the bounds of the location
								var oldSortOrder = this.draggedChild.DragSortOrder;
								var goingUp = oldSortOrder < child.DragSortOrder;
								// Going up (toward higher orders), the dragged column takes the
								// target's slot only once its leading edge passes 60% of the
								// target. Otherwise it stops just before the target. Going down,
								// it passes the target only when its leading edge is before 40%.
								// For example, with old order 1 and target order 3, being before
								// the center gives 2 and being past it gives 3.
								var newSortOrder = child.DragSortOrder + (goingUp ? (isBeforeCenter ? -1 : 0) : (isBeforeCenter ? 0 : 1));
								if (oldSortOrder != newSortOrder)
								{
									// We need to shift the Z-order of each child here, to prevent leapfrogging when used with article layout
									for (var i = 0; i < allChildren.Length; i++)
									{
										// The loop index doubles as a sort order, so this relies
										// on the array from GetChildElements being in the same
										// order as the DragSortOrder values. The dragged child
										// takes the new order directly. Every child between the
										// old and new orders shifts one step toward the gap, so
										// the orders stay a permutation of 0..n-1. For example,
										// dragging order 1 to order 3 gives the children at 2 and
										// 3 the orders 1 and 2.
										if (i == oldSortOrder)
										{
											// The dragged item will always change, no exception
											allChildren[i].DragSortOrder = newSortOrder;
										}
										else
										{
											// Handle when the target's new sort order is greater than the dragged child's old sort order
											if (goingUp)
											{
												if (i > oldSortOrder && i <= newSortOrder)
												{
													allChildren[i].DragSortOrder--;
													continue;
												}
											}
											else
											{
												// Handle when the target's new sort order is less than the dragged child's old sort order
												if (i >= newSortOrder && i < oldSortOrder)
												{
													allChildren[i].DragSortOrder++;
													continue;
												}
											}
										}
									}
									// Only one reorder step is applied per pointer move. Stopping
									// here keeps later children from being tested against orders
									// that were just renumbered.
									break;
								}
							}
						}

						// The board panel is re-arranged after every move so that the changed
						// DragSortOrder values take effect immediately.
						this.owner.InvalidatePanelArrange();
					}
				}
			}

			/// <summary>
			/// Stops the child drag.
			/// </summary>
			private void StopChildDrag()
			{
				if (this.draggedChild != null)
				{
					var droppedChild = this.draggedChild;
					var wasDragging = this.isDragging;

					var allChildren = ownerPanel.GetChildElements()
							.ToArray();

					if (this.scrollManager != null)
					{
						this.scrollManager.NotifyComplete();
						this.scrollManager = null;
					}

					this.draggedChild = null;
					this.dragStartLocation = default(Point);
					this.isDragging = false;

					if (droppedChild != null)
					{
						droppedChild.NotifyDropped();

						// Do commit and scrolling only when the panel is in drag mode
						if (wasDragging)
						{
							// allChildren was captured before the state was cleared, in its final
							// drag order. CommitChildReorder relies on this order to find the new
							// neighbour.
							var cardForBringIntoView = this.CommitChildReorder(allChildren, droppedChild);

							this.owner.InvalidatePanelArrange();
							if (cardForBringIntoView != null)
							{
								// Bring the heading into view
								cardForBringIntoView.BringIntoView();
							}
						}
					}

					this.adapter.ReleasePointerCaptures();
				}

				this.Destroy();
			}
		}

		private Canvas adornmentCanvas;
		private const string AdornmentCanvasPartName = "PART_AdornmentCanvas";
		private TaskCardDragProcessor cardDragProcessor;
		private TaskColumnDragProcessor columnDragProcessor;
		private TaskColumnPanel columnPanel;
		internal static System.Nullable<AssemblyLicenseType> licenseType;

		/// <summary>Occurs while a card is dragging.</summary>
		/// <remarks>This event is raised even if <see cref="CanCardsDrag"/> is <c >false</c>.</remarks>
		public event EventHandler<TaskCardEventArgs> CardDragging;

		/// <summary>Occurs when a card is dropped.</summary>
		/// <remarks>This event is raised even if <see cref="CanCardsDrag"/> is <c >false</c>.</remarks>
		public event EventHandler<TaskCardEventArgs> CardDropped;

		/// <summary>Occurs when a card is tapped.</summary>
		public event EventHandler<TaskCardEventArgs> CardTapped;

		/// <summary>Occurs while a column is dragging.</summary>
		/// <remarks>This event is raised even if <see cref="CanColumnsDrag"/> is <c >false</c>.</remarks>
		public event EventHandler<TaskColumnEventArgs> ColumnDragging;

		/// <summary>Occurs when a column is dropped.</summary>
		/// <remarks>This event is raised even if <see cref="CanColumnsDrag"/> is <c >false</c>.</remarks>
		public event EventHandler<TaskColumnEventArgs> ColumnDropped;

		/// <summary>Initializes a new instance of the <see cref="TaskBoard" /> class.</summary>
		public TaskBoard()
		{
			this.DefaultStyleKey = typeof(TaskBoard);

			// The license is validated only once per process, because licenseType is static and is
			// set after the first check.
			if (licenseType is null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.Views.AssemblyInfo.Instance, this.GetType());
		}

		/// <summary>Gets the <see cref="Canvas"/> where <c>TaskColumn</c>s rendered adornments are hosted.</summary>
		/// <returns>The adornment <see cref="Canvas"/>.</returns>
		internal Canvas AdornmentCanvas
		{
			get { return this.adornmentCanvas; }
			private set
			{
				if (this.adornmentCanvas == value)
					return;
				this.adornmentCanvas = value;
			}
		}

		/// <summary>Gets the <see cref="TaskCardDragProcessor" />.</summary>
		/// <returns>The <see cref="TaskCardDragProcessor" />.</returns>
		internal TaskCardDragProcessor CardDragProcessor
		{
			get { return this.cardDragProcessor; }
		}

		/// <summary>Gets the <see cref="TaskColumnDragProcessor" />.</summary>
		/// <returns>The <see cref="TaskColumnDragProcessor" />.</returns>
		internal TaskColumnDragProcessor ColumnDragProcessor
		{
			get { return this.columnDragProcessor; }
		}

		/// <summary>Gets the panel which contains the task columns.</summary>
		/// <returns>The panel which contains the task columns.</returns>
		internal TaskColumnPanel ColumnPanel
		{
			get { return this.columnPanel; }
			set
			{
				if (this.columnPanel == value)
					return;
				this.columnPanel = value;
			}
		}

		/// <summary>Gets the index of the specified <see cref="TaskColumn"/> relative to all other <see cref="TaskColumn"/> instances.</summary>
		/// <param name="column">A TaskColumn instance.</param>
		/// <returns>The index of the specified <see cref="TaskColumn"/>, or -1 if the instance was not found in the collection.</returns>
		private int IndexOfColumn(TaskColumn column)
		{
			return this.IndexFromContainer(column);
		}

		/// <summary>Gets a value indicating whether this instance is dragging.</summary>
		/// <value><c>true</c> if this instance is dragging; otherwise, <c>false</c>.</value>
		private bool IsDragging
		{
			get
			{
				// The board counts as dragging only after a processor has passed its threshold. A
				// processor that is only waiting for movement does not block anything.
				return (this.cardDragProcessor != null && this.cardDragProcessor.IsDragging)
				    || (this.columnDragProcessor != null && this.columnDragProcessor.IsDragging);
			}
		}

		/// <summary>Notifies the owner that a <see cref="TaskColumn"/>'s child received a pointer button pressed event, which could initiate a column drag operation.</summary>
		/// <param name="child">The <see cref="TaskColumn"/> whose received the event.</param>
		/// <param name="e">A <see cref="InputPointerButtonEventArgs"/> that contains the event data.</param>
		/// <returns>A value indicating whether the notification was handled by a processor.</returns>
		internal static bool NotifyColumnPointerPressed(TaskColumn child, InputPointerButtonEventArgs e)
		{
			return TaskColumnDragProcessor.StartPossibleChildDrag(child, e);
		}

		/// <summary>Called when the value of the <see cref="ColumnSpacing"/> property has changed.</summary>
		/// <param name="sender">The object where the property value is set.</param>
		/// <param name="e">The event data.</param>
		private static void OnColumnSpacingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var control = (TaskBoard)sender;

			// A spacing change alters the panel's desired size, which is why the panel is
			// re-measured and not just re-arranged.
			control.InvalidatePanelMeasure();
		}

		/// <summary>Called when the <see cref="FooterTemplate"/> property changes.</summary>
		/// <param name="sender">The object where the property value is set.</param>
		/// <param name="e">The event data.</param>
		private static void OnFooterPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var control = (TaskBoard)sender;
			// HasFooter follows FooterTemplate only, so a footer needs a template to be shown.
			control.HasFooter = (control.FooterTemplate != null);
		}

		/// <summary>Raises the <see cref="CardDragging"/> event.</summary>
		/// <param name="e">The event arguments.</param>
		private void RaiseCardDraggingEvent(TaskCardEventArgs e)
		{
			var eh = this.CardDragging;
			if (eh != null)
				eh(this, e);
		}

		/// <summary>Raises the <see cref="CardDropped"/> event.</summary>
		/// <param name="e">The event arguments.</param>
		private void RaiseCardDroppedEvent(TaskCardEventArgs e)
		{
			var eh = this.CardDropped;
			if (eh != null)
				eh(this, e);
		}

		/// <summary>Raises the <see cref="CardTapped"/> event.</summary>
		/// <param name="e">The event arguments.</param>
		private void RaiseCardTappedEvent(TaskCardEventArgs e)
		{
			var eh = this.CardTapped;
			if (eh != null)
				eh(this, e);
		}

		/// <summary>Raises the <see cref="ColumnDragging"/> event.</summary>
		/// <param name="e">The event arguments.</param>
		private void RaiseColumnDraggingEvent(TaskColumnEventArgs e)
		{
			var eh = this.ColumnDragging;
			if (eh != null)
				eh(this, e);
		}

		/// <summary>Raises the <see cref="ColumnDropped"/> event.</summary>
		/// <param name="e">The event arguments.</param>
		private void RaiseColumnDroppedEvent(TaskColumnEventArgs e)
		{
			var eh = this.ColumnDropped;
			if (eh != null)
				eh(this, e);
		}

		/// <summary>Gets or sets a value indicating whether cards can be dragged.</summary>
		/// <returns>
		/// <c>true</c> if cards can be dragged; otherwise, <c>false</c>. The default is <c>true</c>.
		/// </returns>
		public bool CanCardsDrag
		{
			get { return (bool)this.GetValue(CanCardsDragProperty); }
			set { this.SetValue(CanCardsDragProperty, value); }
		}

		/// <summary>Gets or sets a value indicating whether columns can be dragged.</summary>
		/// <returns>
		/// <c>true</c> if columns can be dragged; otherwise, <c>false</c>. The default is <c>true</c>.
		/// </returns>
		public bool CanColumnsDrag
		{
			get { return (bool)this.GetValue(CanColumnsDragProperty); }
			set { this.SetValue(CanColumnsDragProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="Style"/> that is applied to the container element generated for each item within columns.</summary>
		/// <returns>
		/// The <see cref="Style"/> applied to the container element generated for each item.
		/// </returns>
		public Style CardContainerStyle
		{
			get { return (Style)this.GetValue(CardContainerStyleProperty); }
			set { this.SetValue(CardContainerStyleProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="StyleSelector"/> custom style-selection logic for a style that can be applied to columns item containers.</summary>
		/// <returns>
		/// The default is <c>null</c>.
		/// </returns>
		public StyleSelector CardContainerStyleSelector
		{
			get { return (StyleSelector)this.GetValue(CardContainerStyleSelectorProperty); }
			set { this.SetValue(CardContainerStyleSelectorProperty, value); }
		}

		/// <summary>Gets or sets the corner radius for the edges of cards.</summary>
		/// <returns>A <see cref="CornerRadius"/> for the edges of cards.</returns>
		public CornerRadius CardCornerRadius
		{
			get { return (CornerRadius)this.GetValue(CardCornerRadiusProperty); }
			set { this.SetValue(CardCornerRadiusProperty, value); }
		}

		/// <summary>Gets or sets the rotation angle to use when a card is dragged.</summary>
		/// <returns>The rotation angle to use when a card is dragged.</returns>
		public double CardDragRotationAngle
		{
			get { return (double)this.GetValue(CardDragRotationAngleProperty); }
			set { this.SetValue(CardDragRotationAngleProperty, value); }
		}

		/// <summary>Gets or sets the spacing between cards in a column.</summary>
		/// <returns>The spacing between cards in a column.</returns>
		public double CardSpacing
		{
			get { return (double)this.GetValue(CardSpacingProperty); }
			set { this.SetValue(CardSpacingProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="DataTemplate"/> used to display each card.</summary>
		/// <returns>The template that is used to display each item. The default value is <c>null</c>.</returns>
		public DataTemplate CardTemplate
		{
			get { return (DataTemplate)this.GetValue(CardTemplateProperty); }
			set { this.SetValue(CardTemplateProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="DataTemplateSelector"/> that modifies the templated item based on custom logic.</summary>
		/// <returns>The template selection logic for whole column.</returns>
		public DataTemplateSelector CardTemplateSelector
		{
			get { return (DataTemplateSelector)this.GetValue(CardTemplateSelectorProperty); }
			set { this.SetValue(CardTemplateSelectorProperty, value); }
		}

		/// <summary>Releases all resources used by the specified <see cref="DependencyObject"/>.</summary>
		/// <param name="element">The container element to release.</param>
		/// <param name="item">The item to release.</param>
		protected override void ClearContainerForItemOverride(DependencyObject element, object item)
		{
			base.ClearContainerForItemOverride(element, item);

			var column = element as TaskColumn;
			if (column != null)
			{
				// Column is dropping in place, we don't need to clear anything since we're about to re-add it
				if (column == item && column.IsDropReordering)
					return;

				column.ClearValue(TaskColumn.CardCornerRadiusProperty);
				column.ClearValue(TaskColumn.CardSpacingProperty);
				column.ClearValue(TaskColumn.CornerRadiusProperty);
				column.ClearValue(TaskColumn.FooterTemplateProperty);
				column.ClearValue(TaskColumn.FooterTemplateSelectorProperty);
				column.ClearValue(TaskColumn.HeaderTemplateProperty);
				column.ClearValue(TaskColumn.HeaderTemplateSelectorProperty);
				column.ClearValue(TaskColumn.ItemContainerStyleProperty);
				column.ClearValue(TaskColumn.ItemContainerStyleSelectorProperty);
				// ItemsSource is cleared unconditionally, even though it is bound only when
				// ColumnItemsSourcePath is set.
				column.ClearValue(TaskColumn.ItemsSourceProperty);
				column.ClearValue(TaskColumn.ItemTemplateProperty);
				column.ClearValue(TaskColumn.ItemTemplateSelectorProperty);
				column.ClearValue(TaskColumn.PaddingProperty);
			}
		}

		/// <summary>Gets or sets the corner radius for the edges of columns.</summary>
		/// <returns>A <see cref="CornerRadius"/> for the edges of columns.</returns>
		public CornerRadius ColumnCornerRadius
		{
			get { return (CornerRadius)this.GetValue(ColumnCornerRadiusProperty); }
			set { this.SetValue(ColumnCornerRadiusProperty, value); }
		}

		/// <summary>Gets or sets the rotation angle to use when a column is dragged.</summary>
		/// <returns>The rotation angle to use when a column is dragged.</returns>
		public double ColumnDragRotationAngle
		{
			get { return (double)this.GetValue(ColumnDragRotationAngleProperty); }
			set { this.SetValue(ColumnDragRotationAngleProperty, value); }
		}

		/// <summary>Gets or sets the path of a sub items source property that will be automatically bound for each column.</summary>
		/// <returns>The path of a sub items source property that will be automatically bound for each column.</returns>
		public string ColumnItemsSourcePath
		{
			get { return (string)this.GetValue(ColumnItemsSourcePathProperty); }
			set { this.SetValue(ColumnItemsSourcePathProperty, value); }
		}

		/// <summary>Gets or sets the padding inside of columns.</summary>
		/// <returns>The padding inside of columns.</returns>
		public Thickness ColumnPadding
		{
			get { return (Thickness)this.GetValue(ColumnPaddingProperty); }
			set { this.SetValue(ColumnPaddingProperty, value); }
		}

		/// <summary>Gets or sets the spacing between columns.</summary>
		/// <returns>The spacing between columns.</returns>
		public double ColumnSpacing
		{
			get { return (double)this.GetValue(ColumnSpacingProperty); }
			set { this.SetValue(ColumnSpacingProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="DataTemplate"/> used to display footers.</summary>
		/// <returns>The template that is used to display footers. The default value is <c>null</c>.</returns>
		public DataTemplate FooterTemplate
		{
			get { return (DataTemplate)this.GetValue(FooterTemplateProperty); }
			set { this.SetValue(FooterTemplateProperty, value); }
		}

		/// <summary>Creates the element that is used to display a column.</summary>
		/// <returns>A new <see cref="TaskColumn"/>.</returns>
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new TaskColumn();
		}

		/// <summary>Gets or sets whether the footer is present and visible.</summary>
		/// <returns>
		/// <c>true</c> if the footer is present and visible; otherwise, <c>false</c>. The default is <c>false</c>.
		/// </returns>
		public bool HasFooter
		{
			get { return (bool)this.GetValue(HasFooterProperty); }
			private set { this.SetValue(HasFooterProperty, value); }
		}

		/// <summary>Returns the <see cref="TaskColumn"/> found at the specified location, if any.</summary>
		/// <param name="location">The location to test.</param>
		/// <returns>The <see cref="TaskColumn"/> at the location; otherwise, <c>null</c>.</returns>
		public TaskColumn HitTestForColumn(Point location)
		{
			var coupon = (Window.Current == null)
				? null
				: Window.Current.Content;
			// When the window has no content, there is nothing to hit-test against, so null is
			// returned. The location is in host (window) coordinates, and only this board's
			// subtree is searched.
			return (coupon == null)
				? null
				: VisualTreeHelper
					.FindElementsInHostCoordinates(location, this)
					.FirstOrDefault(e => e is TaskColumn) as TaskColumn;
		}

		/// <summary>Gets a value that indicates whether the item is (or is eligible to be) its own container.</summary>
		/// <param name="item">The info to use as the item.</param>
		/// <returns>A value indicating whether the item is a container.</returns>
		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return (item is TaskColumn);
		}

		/// <summary>Gets or sets the <see cref="DataTemplate"/> used to display column footers.</summary>
		/// <returns>
		/// The <c>DataTemplate</c> used to display column footers.
		/// </returns>
		public DataTemplate ItemFooterTemplate
		{
			get { return (DataTemplate)this.GetValue(ItemFooterTemplateProperty); }
			set { this.SetValue(ItemFooterTemplateProperty, value); }
		}

		/// <summary>Gets or sets the template-selection logic to use to generate the <see cref="DataTemplate"/> objects that represent each item. Each template is explicitly applied to a footer.</summary>
		/// <returns>
		/// An object derived from <see cref="DataTemplateSelector"/>, or <c>null</c> to use no selection logic.
		/// </returns>
		public DataTemplateSelector ItemFooterTemplateSelector
		{
			get { return (DataTemplateSelector)this.GetValue(ItemFooterTemplateSelectorProperty); }
			set { this.SetValue(ItemFooterTemplateSelectorProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="DataTemplate" /> that is used to display the content for each item within a column.</summary>
		/// <returns>
		/// The <see cref="DataTemplate" /> that is used to display the item. The default is <c>null</c>.
		/// </returns>
		public DataTemplate ItemHeaderTemplate
		{
			get { return (DataTemplate)this.GetValue(ItemHeaderTemplateProperty); }
			set { this.SetValue(ItemHeaderTemplateProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="DataTemplateSelector" /> that is used to determine which template to use for the presentation of content within a column item.</summary>
		/// <returns>
		/// A <see cref="DataTemplateSelector" /> which is used to determine which template to use for the presentation of content within a column item. The default is <c>null</c>.
		/// </returns>
		public DataTemplateSelector ItemHeaderTemplateSelector
		{
			get { return (DataTemplateSelector)this.GetValue(ItemHeaderTemplateSelectorProperty); }
			set { this.SetValue(ItemHeaderTemplateSelectorProperty, value); }
		}

		/// <summary>
		/// Invoked when the control template is applied.
		/// </summary>
		protected override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			this.AdornmentCanvas = this.GetTemplateChild(AdornmentCanvasPartName) as Canvas;
		}

		/// <summary>Prepares the specified element to display the specified item.</summary>
		/// <param name="element">The element used to display the specified item.</param>
		/// <param name="item">The item to display.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			base.PrepareContainerForItemOverride(element, item);

			var column = element as TaskColumn;
			if (column != null)
			{
				// Column is dropping in place, we don't need to set anything since we didn't clear anything
				if (column == item && column.IsDropReordering)
					return;

				// Style
				column.Style = (this.ItemContainerStyleSelector != null)
									? this.ItemContainerStyleSelector.SelectStyle(item, element)
									: null;
				if (column.Style == null)
					column.Style = this.ItemContainerStyle;

				// A column made for a data item shows that item as its header, which the header templates display
				if (column != item)
					column.Header = item;

				// Properties on the board to forward to columns
				column.BindToProperty(TaskColumn.CardCornerRadiusProperty, this, nameof(TaskBoard.CardCornerRadius));
				column.BindToProperty(TaskColumn.CardSpacingProperty, this, nameof(TaskBoard.CardSpacing));
				column.BindToProperty(TaskColumn.CornerRadiusProperty, this, nameof(TaskBoard.ColumnCornerRadius));
				column.BindToProperty(TaskColumn.FooterTemplateProperty, this, nameof(TaskBoard.ItemFooterTemplate));
				column.BindToProperty(TaskColumn.FooterTemplateSelectorProperty, this, nameof(TaskBoard.ItemFooterTemplateSelector));
				column.BindToProperty(TaskColumn.HeaderTemplateProperty, this, nameof(TaskBoard.ItemHeaderTemplate));
				column.BindToProperty(TaskColumn.HeaderTemplateSelectorProperty, this, nameof(TaskBoard.ItemHeaderTemplateSelector));
				column.BindToProperty(TaskColumn.ItemContainerStyleProperty, this, nameof(TaskBoard.CardContainerStyle));
				column.BindToProperty(TaskColumn.ItemContainerStyleSelectorProperty, this, nameof(TaskBoard.CardContainerStyleSelector));
				// The column's ItemsSource binds to the data item, not to the board. It is skipped
				// when the path is null or empty, leaving the column's items under manual control.
				if (!string.IsNullOrEmpty(this.ColumnItemsSourcePath))
					column.BindToProperty(TaskColumn.ItemsSourceProperty, item, this.ColumnItemsSourcePath);
				column.BindToProperty(TaskColumn.ItemTemplateProperty, this, nameof(TaskBoard.CardTemplate));
				column.BindToProperty(TaskColumn.ItemTemplateSelectorProperty, this, nameof(TaskBoard.CardTemplateSelector));
				column.BindToProperty(TaskColumn.PaddingProperty, this, nameof(TaskBoard.ColumnPadding));
			}
		}
	}
}
