using System;
using System.Windows;
using System.Windows.Input;

namespace ControlCenter
{
    /// <summary>
    /// Helpers the suite's windows share
    /// </summary>
    public static class InfraTools
    {
        // The suite starts the tutorial with /area for an area sensor; without it the sensor is a
        // swipe sensor. Index 0 is the program itself.
        public static bool IsAreaSensorExtCall
        {
            get { return Array.IndexOf(Environment.GetCommandLineArgs(), "/area") > 0; }
        }

        public static void ShowError(Window owner, Exception ex)
        {
            if (owner != null)
                MessageBox.Show(owner, ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            else
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        // A window without a title bar is moved by dragging it with the left mouse button.
        public static void PrepareForDragging(Window window)
        {
            window.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object sender, MouseButtonEventArgs e)
            {
                window.DragMove();
            });
        }
    }
}
