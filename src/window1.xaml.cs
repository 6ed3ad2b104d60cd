using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using ControlCenter;

namespace velraVio
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
		private bool is_area_sensor;

        public static readonly ICommand CloseCmd = new RoutedCommand("Close", typeof(Window1));
        public Window1()
        {
            Topmost = true;
            InitializeComponent();

            CommandBindings.Add(new CommandBinding(CloseCmd,
                new ExecutedRoutedEventHandler(delegate(object sender, ExecutedRoutedEventArgs e)
                {
                    Application.Current.Shutdown();
                })));

            // A skin load failure is reported but does not stop the window from being built.
            try
            {
                Skin.LoadDefault();
            }
            catch (Exception ex)
            {
                InfraTools.ShowError(null, ex);
            }
            InfraTools.PrepareForDragging(this);
            bralazoLink.Click += new System.Windows.RoutedEventHandler(delegate(Object o, RoutedEventArgs a)
            {
                OnBralazoLink();
            });

            is_area_sensor = InfraTools.IsAreaSensorExtCall;

            // Set if we are running sweep or area sensor application
            sensor_dependent_properties = new SensorDependentProperties();
            LayoutRoot.DataContext = sensor_dependent_properties;

            // Swipe and area pictures use opposite results, so exactly one sensor variant is
            // visible.
            sensor_dependent_properties.Photo_swipe_visibility	= GetSwipeSensorVisibility();
            sensor_dependent_properties.Photo_area_visibility	= GetAreaSensorVisibility();

            sensor_dependent_properties.Area_finger_visibility  = GetAreaSensorVisibility();
            sensor_dependent_properties.Area_finger_shadow_visibility = GetAreaSensorVisibility();
            sensor_dependent_properties.Laptop_area_detail_visibility = GetAreaSensorVisibility();

            sensor_dependent_properties.Area_sensor_visibility  = GetAreaSensorVisibility();

            // Storyboard keys in window1.xaml must match these strings. "part1", "complock" and
            // "ending" always play; the other scenes play only when their module file is found.
            // With no modules installed the order is part1, complock, ending.
            animation_order = new List<string>();
            animation_order.Add("part1");
            if(! IsDisabledAssembly("PwBank"))
                animation_order.Add("pwbank");
            if(! IsDisabledAssembly("Ewallet"))
                animation_order.Add("ewallet");
            if(! IsDisabledAssembly("AppLauncher"))
                animation_order.Add("applauncher");
            animation_order.Add("complock");
            if(! IsDisabledAssembly("FileSafe"))
                animation_order.Add("filesafe");
            animation_order.Add("ending");
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            animation_position = 0;
            Storyboard s = (Storyboard)this.FindResource(animation_order[animation_position]);
            // Begin with isControllable true is required so the pause, resume and stop buttons can
            // later control this storyboard through this window.
            s.Begin(this, true);
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            Skin.Unload();
            // Application.Current may be null during shutdown, so it is checked before the call.
            if (Application.Current != null)
                Application.Current.Shutdown();
        }

        private void OnClose(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnDeactivated(object sender, EventArgs e)
        {
            // Topmost is dropped when the window loses activation and nothing here sets it back.
            Topmost = false;
        }

        private void OnBralazoLink()
        {
            Process.Start("http://www.fingerprint-vendor.example");
        }

		private void buttonPause_Click(object sender, RoutedEventArgs e)
        {
            // Pause and resume act only on the scene at animation_position.
            Storyboard s = (Storyboard)this.FindResource(animation_order[animation_position]);
            s.Pause(this);
        }

        private void buttonResume_Click(object sender, RoutedEventArgs e)
        {
            Storyboard s = (Storyboard)this.FindResource(animation_order[animation_position]);
            s.Resume(this);
        }

        private void buttonBack_Click(object sender, RoutedEventArgs e)
        {
            // The current scene is stopped before another begins, so two scenes never animate at
            // once.
            Storyboard s = (Storyboard)this.FindResource(animation_order[animation_position]);
            s.Stop(this);

            // At the first scene the index stays 0 and the first scene restarts.
            if (animation_position > 0)
                --animation_position;
            Storyboard s2 = (Storyboard)this.FindResource(animation_order[animation_position]);
            s2.Begin(this, true);
        }

        private void buttonRestart_Click(object sender, RoutedEventArgs e)
        {
            Storyboard s = (Storyboard)this.FindResource(animation_order[animation_position]);
            s.Stop(this);

            animation_position = 0;
            Storyboard s2 = (Storyboard)this.FindResource(animation_order[animation_position]);
            s2.Begin(this, true);
        }

        private void part1Completed(object sender, EventArgs e)
        {
            animation_next();
        }

        private void pwbankCompleted(object sender, EventArgs e)
        {
            animation_next();
        }

        private void ewalletCompleted(object sender, EventArgs e)
        {
            animation_next();
        }

        private void applauncherCompleted(object sender, EventArgs e)
        {
            animation_next();
        }

        private void complockCompleted(object sender, EventArgs e)
        {
            animation_next();
        }

        private void filesafeCompleted(object sender, EventArgs e)
        {
            animation_next();
        }
                
        private void animation_next()
        {
            animation_position++;
            // Only storyboards with a Completed handler call this, and "ending" has none and is
            // always last in animation_order, so the index never passes the final entry.
            Storyboard s = (Storyboard)this.FindResource(animation_order[animation_position]);
            s.Begin(this, true);
        }                

        public string GetAreaSensorVisibility()
        {
            // These strings go to properties bound to Visibility in XAML, so they must be valid
            // Visibility names.
            if (is_area_sensor)
                return "Visible";
            return "Collapsed";
        }

        public string GetSwipeSensorVisibility()
        {
            if (is_area_sensor)
                return "Collapsed";
            return "Visible";
        }

        private List<string> animation_order;
        private int animation_position;
        private SensorDependentProperties sensor_dependent_properties;

        // Check, if assembly is disabled;
        // uses simple approach that checks if assembly file is present
        private bool IsDisabledAssembly(string assemblyName)
        {
           switch (assemblyName)
           {
                case "PwBank":
                    return !File.Exists("apwdbank.dll");
                case "AppLauncher":
                    return !File.Exists("aalaunch.dll");
                case "FileSafe":
                    return !File.Exists("asafe.dll");
                case "Ewallet":
                    return !File.Exists("aewallet.dll");
           }
           // by default assmebly is defined as disabled
           return true;
        }
    }
}
