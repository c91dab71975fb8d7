using System;
using QuaneniaSoftware.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives
{
    /// <summary>
    /// Represents the base class for a data point segment in the visual tree.
    /// </summary>
    public abstract class MicroDataPointBase : ObservableObjectBase
    {
        #region Fields

        private Int32 index;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the index in the parent series.
        /// </summary>
        public Int32 Index
        {
            get { return this.index; }
            internal set
            {
                // The change notification is raised only when the value actually differs, so
                // setting the same index again causes no event.
                if (this.index != value)
                {
                    this.index = value;
                    this.NotifyPropertyChanged("Index");
                }
            }
        }

        #endregion
    }
}
