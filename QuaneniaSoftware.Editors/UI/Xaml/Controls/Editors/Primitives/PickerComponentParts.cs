using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Joins the <see cref="DoubleEditBox"/> template parts of a structure picker (point, size, rect, thickness, corner radius)
	/// to the components of its value: each box edits one component within that component's minimum and maximum.
	/// </summary>
	/// <typeparam name="T">The structure type.</typeparam>
	internal class PickerComponentParts<T> where T : struct {

		/// <summary>
		/// Describes one component of the value.
		/// </summary>
		private class Component {
			public string PartName;
			public Func<T, double> Get;
			public Func<T, double, T> Set;
			public DoubleEditBox EditBox;
		}

		private readonly List<Component> components = new List<Component>();
		private readonly Func<T> getMaximum;
		private readonly Func<T> getMinimum;
		private readonly Func<T> getSmallChange;
		private readonly Func<T> getValue;
		private readonly Action<T> setValue;
		private bool isUpdating;

		/// <summary>
		/// Initializes a new instance of the <see cref="PickerComponentParts{T}"/> class.
		/// </summary>
		/// <param name="getValue">Reads the picker's value.</param>
		/// <param name="setValue">Writes the picker's value.</param>
		/// <param name="getMinimum">Reads the picker's minimum.</param>
		/// <param name="getMaximum">Reads the picker's maximum.</param>
		/// <param name="getSmallChange">Reads the picker's small change.</param>
		public PickerComponentParts(Func<T> getValue, Action<T> setValue, Func<T> getMinimum, Func<T> getMaximum, Func<T> getSmallChange) {
			this.getValue = getValue;
			this.setValue = setValue;
			this.getMinimum = getMinimum;
			this.getMaximum = getMaximum;
			this.getSmallChange = getSmallChange;
		}

		/// <summary>
		/// Adds a component edited by the template part of the given name.
		/// </summary>
		/// <param name="partName">The name of the <see cref="DoubleEditBox"/> template part.</param>
		/// <param name="get">Reads the component from a value.</param>
		/// <param name="set">Returns a value with the component replaced.</param>
		/// <returns>This object.</returns>
		public PickerComponentParts<T> Add(string partName, Func<T, double> get, Func<T, double, T> set) {
			this.components.Add(new Component() { PartName = partName, Get = get, Set = set });
			return this;
		}

		/// <summary>
		/// Takes the edit boxes from an applied template and shows the value in them.
		/// </summary>
		/// <param name="getTemplateChild">Finds a template part by name.</param>
		public void Attach(Func<string, object> getTemplateChild) {
			foreach (var component in this.components) {
				if (component.EditBox != null)
					component.EditBox.ValueChanged -= this.OnEditBoxValueChanged;
				component.EditBox = getTemplateChild(component.PartName) as DoubleEditBox;
				if (component.EditBox != null)
					component.EditBox.ValueChanged += this.OnEditBoxValueChanged;
			}
			this.Update();
		}

		/// <summary>
		/// Writes a component typed into its edit box back into the picker's value.
		/// </summary>
		private void OnEditBoxValueChanged(object sender, EventArgs e) {
			if (this.isUpdating)
				return;

			T value = this.getValue();
			foreach (var component in this.components) {
				if ((component.EditBox == sender) && (component.EditBox.Value != null))
					value = component.Set(value, component.EditBox.Value.Value);
			}
			this.setValue(value);
		}

		/// <summary>
		/// Shows the value, limits and small change of each component in its edit box.
		/// </summary>
		public void Update() {
			this.isUpdating = true;
			try {
				T value = this.getValue();
				T minimum = this.getMinimum();
				T maximum = this.getMaximum();
				T smallChange = this.getSmallChange();
				foreach (var component in this.components) {
					var editBox = component.EditBox;
					if (editBox == null)
						continue;
					editBox.Minimum = component.Get(minimum);
					editBox.Maximum = component.Get(maximum);
					editBox.SmallChange = component.Get(smallChange);
					editBox.Value = component.Get(value);
				}
			}
			finally {
				this.isUpdating = false;
			}
		}
	}
}
