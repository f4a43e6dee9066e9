/*
 * Wraps a picker, a fallout checkbox and labels in one Grid and exposes them as bindable
 * properties. Changes flow both ways: the event handlers copy user changes on the inner controls
 * into SelectedItem and IsFallout, and the static property-changed callbacks push new property
 * values back into pickerPlume, chkFallout and lblCheck. Label, Title and SelectedIndex pass
 * straight through to the inner controls without being stored. The constructor wires the handlers
 * and picks colour names for the running platform.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NumberPicker : Grid
	{
		
		/// <summary>
		/// A cleared selection (SelectedItem null, index -1) returns early, so SelectedItem keeps
		/// its last value rather than becoming null.
		/// </summary>
		private void OnSelectedIndexChanged(object sender, EventArgs eventArgs)
		{
			var picker = (Picker)sender;

			if (picker.SelectedItem == null)
			{
				return;
			}

            // The unboxing cast needs the picker's items to be boxed ints; its property callback
            // then reselects the same index.
            SelectedItem = (int?) picker.SelectedItem;
		}

		/// <summary>
		/// The IsFallout callback writes IsChecked back to the value the checkbox already has.
		/// </summary>
		private void OnCheckedChanged(object sender, EventArgs eventArgs)
		{
			var chk = (CheckBox)sender;
			IsFallout = chk.IsChecked;
		}

        public static BindableProperty IsFalloutVisibleProperty = BindableProperty.Create ("IsFalloutVisible", typeof(bool?), typeof(NumberPicker),null, BindingMode.OneWay, null, isFalloutVisiblePropertyChanged);

        public static BindableProperty IsFalloutProperty = BindableProperty.Create("IsFallout", typeof(bool), typeof(NumberPicker),false, BindingMode.OneWay,null,isFalloutPropertyChanged);

        public static BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(int?), typeof(NumberPicker), null, BindingMode.OneWay,null, selectedItemPropertyChanged);

        public string DarkBackground { get; set; }
        public string LightBackground { get; set; }

        public string DarkText { get; set; }
        public string LightText { get; set; }


        public string Label
        {
			get => lblPlume.Text;
			set => lblPlume.Text = value;
        }

        /// <summary>
        /// Setting this raises SelectedIndexChanged, which updates SelectedItem through
        /// OnSelectedIndexChanged.
        /// </summary>
        public int SelectedIndex
        {
			get => pickerPlume.SelectedIndex;
			set => pickerPlume.SelectedIndex = value;
        }

        public bool? IsFalloutVisible
        {
			get => (bool?)this.GetValue(IsFalloutVisibleProperty);
			set
            {
                // An ArgumentException from SetValue is caught, so this setter does not throw and
                // the stored value stays as it was.
                try
				{
                    SetValue(IsFalloutVisibleProperty, value);
                }
                catch (System.ArgumentException)
                {
                    // swallow the error
                }
			}
        }

        public int? SelectedItem
        {
			get => (int?)this.GetValue(SelectedItemProperty);
			set
            {
                try
                {
					SetValue(SelectedItemProperty, value);
				}
                catch (System.ArgumentException)
                {
                    // swallow the error
                }
            }
        }

        public bool IsFallout
        {
			get => (bool)this.GetValue(IsFalloutProperty);
			set
            {
                try
                {
                    SetValue(IsFalloutProperty, value);
                }
                catch (System.ArgumentException)
                {
                    // swallow the error
                }
			}
        }

        public string Title
        {
		    get => pickerPlume.Title;
		    set => pickerPlume.Title = value;
        }

        /// <summary>
        /// Looks the new value up in ItemsSource by equality; e.g. items [0, 5, 10] with
        /// SelectedItem 5 select index 1. A value not in the list, including null, clears the
        /// selection with -1, and the picker handler then returns early, so the update does not
        /// cycle.
        /// </summary>
        private static void selectedItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var _this = bindable as NumberPicker;
            if (_this != null)
            {
                if (_this.pickerPlume.ItemsSource.Contains(_this.SelectedItem))
                {
                    _this.pickerPlume.SelectedIndex = _this.pickerPlume.ItemsSource.IndexOf(_this.SelectedItem);
                }
                else
                {
                    _this.pickerPlume.SelectedIndex = -1;
                }
            }
        }

        private static void isFalloutPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {

            var _this = bindable as NumberPicker;
            if (_this != null)
            {
				// The stored value is the new one here, so this mirrors it onto the checkbox.
				_this.chkFallout.IsChecked = (bool)newValue;
            }

        }

        private static void isFalloutVisiblePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {

            var _this = bindable as NumberPicker;
            if (_this != null)
            {
                // A null IsFalloutVisible (not set) shows the checkbox, as before any value was set.
                _this.chkFallout.IsVisible = (bool?)newValue ?? true;
                _this.lblCheck.IsVisible = (bool?)newValue ?? true;
            }

        }

        public NumberPicker ()
		{
			InitializeComponent ();

            // Handlers are attached after InitializeComponent because the named controls exist
            // only from then on.
            this.pickerPlume.SelectedIndexChanged += OnSelectedIndexChanged;
		    this.chkFallout.CheckedChanged += OnCheckedChanged;

            // Platforms other than Android and iOS leave all four colour strings null.
            switch (Device.RuntimePlatform)
			{
                case Device.Android:
                    this.DarkBackground = "White";
                    this.LightBackground = "White";
                    this.DarkText = "Black";
                    this.LightText = "Black";
                    break;
                case Device.iOS:
                    this.DarkBackground = "Black";
                    this.LightBackground = "White";
                    this.DarkText = "White";
                    this.LightText = "Black";
                    break;
            }
		}
	}
}
