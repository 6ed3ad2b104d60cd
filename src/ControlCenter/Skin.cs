using System;
using System.Windows;

namespace ControlCenter
{
    /// <summary>
    /// Loads and unloads the suite's default skin in the application's resources
    /// </summary>
    public static class Skin
    {
        private static ResourceDictionary loaded_skin;

        public static void LoadDefault()
        {
            ResourceDictionary skin = new ResourceDictionary();
            skin.Source = new Uri("pack://application:,,,/ControlCenter/DefaultSkin.xaml");
            Application.Current.Resources.MergedDictionaries.Add(skin);
            loaded_skin = skin;
        }

        public static void Unload()
        {
            // Application.Current may be null during shutdown.
            if (loaded_skin != null && Application.Current != null)
                Application.Current.Resources.MergedDictionaries.Remove(loaded_skin);
            loaded_skin = null;
        }
    }
}
