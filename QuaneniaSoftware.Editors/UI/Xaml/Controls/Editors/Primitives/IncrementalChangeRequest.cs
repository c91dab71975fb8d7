/*
 * Carries one spin step: the current Value, which parts overwrite in place, plus step sizes,
 * limits and a Kind that starts as Increase.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
  public class IncrementalChangeRequest<T> {
    public IncrementalChangeRequest(){
      this.Kind = IncrementalChangeRequestKind.Increase;
    }

    public T LargeChange { get; set; }

    public IncrementalChangeRequestKind Kind { get; set; }

    public T Maximum { get; set; }

    public T Minimum { get; set; }

    public T SmallChange { get; set; }

    public T Value { get; set; }
  }
}
