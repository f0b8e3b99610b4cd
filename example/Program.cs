using System;
using NorlaLix;
using NorlaLix.Models;
using NorlaLix.Views;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Xamarin.Forms;

namespace Example
{
    /// <summary>
    /// Does the phone head's part: starts the platform, answers the lens calculator's orientation
    /// messages on the device and loads the app. Main then prints what the browse page lists.
    /// </summary>
    public static class Program
    {
        public static App Start()
        {
            Forms.Init();
            // The app's activity is declared portrait.
            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
            var app = new App();
            MessagingCenter.Subscribe<LensCalculatorPage>(app, "AllowLandscape", sender => CrossDeviceOrientation.Current.UnlockOrientation());
            MessagingCenter.Subscribe<LensCalculatorPage>(app, "PreventLandscape", sender => CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait));
            Forms.LoadApplication(app);
            return app;
        }

        public static void Main()
        {
            var app = Start();
            var itemsPage = ((NavigationPage)app.MainPage).RootPage;
            foreach (GroupedCameraModel group in itemsPage.FindByName<ListView>("ItemsListView").ItemsSource)
            {
                Console.WriteLine(group.TitleWithItemCount);
                foreach (var camera in group)
                {
                    Console.WriteLine("    " + camera.Name + ": " + camera.Description);
                }
            }
        }
    }
}
