/*
 * Stores six visibility strings for the sensor pictures and raises PropertyChanged with the
 * property's name on every set, so WPF bindings re-read the value. Each setter first stores the
 * value and then notifies, so a handler reading the property sees the new value.
 */
using System.ComponentModel;

namespace velraVio
{
    /// <summary>
    /// Visibility names ("Visible" or "Collapsed") that window1.xaml binds the sensor pictures to
    /// </summary>
    public class SensorDependentProperties : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until something, such as a WPF binding, subscribes to it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string Photo_swipe_visibility
        {
            get { return photo_swipe_visibility; }
            // There is no equality check, so assigning the same string again still raises
            // PropertyChanged.
            set { photo_swipe_visibility = value; OnPropertyChanged("Photo_swipe_visibility"); }
        }

        public string Photo_area_visibility
        {
            get { return photo_area_visibility; }
            set { photo_area_visibility = value; OnPropertyChanged("Photo_area_visibility"); }
        }

        public string Area_finger_visibility
        {
            get { return area_finger_visibility; }
            set { area_finger_visibility = value; OnPropertyChanged("Area_finger_visibility"); }
        }

        public string Area_finger_shadow_visibility
        {
            get { return area_finger_shadow_visibility; }
            set { area_finger_shadow_visibility = value; OnPropertyChanged("Area_finger_shadow_visibility"); }
        }

        public string Laptop_area_detail_visibility
        {
            get { return laptop_area_detail_visibility; }
            set { laptop_area_detail_visibility = value; OnPropertyChanged("Laptop_area_detail_visibility"); }
        }

        public string Area_sensor_visibility
        {
            get { return area_sensor_visibility; }
            set { area_sensor_visibility = value; OnPropertyChanged("Area_sensor_visibility"); }
        }

        // The DataContext is set before the values, so the bindings must be told of each change.
        private void OnPropertyChanged(string name)
        {
            // With no subscriber the event is null, and invoking it would throw a
            // NullReferenceException, so the check skips notification.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// All six fields start as null until their setters run.
        /// </summary>
        private string photo_swipe_visibility;
        private string photo_area_visibility;
        private string area_finger_visibility;
        private string area_finger_shadow_visibility;
        private string laptop_area_detail_visibility;
        private string area_sensor_visibility;
    }
}
