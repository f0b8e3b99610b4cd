using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Linq;
using NorlaLix;
using NorlaLix.Models;
using NorlaLix.Views;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorlaLix.Tests
{
    static class Culture
    {
        /// <summary>
        /// The expected texts are written with the invariant culture's number format.
        /// </summary>
        [ModuleInitializer]
        internal static void UseInvariantCulture()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        }
    }

    /// <summary>
    /// Starts the app as the example does, with local application data in a folder of its own.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string DataFolder = Directory.CreateTempSubdirectory().FullName;

        protected AppTest()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
        }

        public void Dispose()
        {
            Directory.Delete(DataFolder, true);
        }

        protected static NavigationPage Start()
        {
            return (NavigationPage)Example.Program.Start().MainPage;
        }

        protected static ListView BrowseList(NavigationPage navigation)
        {
            return navigation.RootPage.FindByName<ListView>("ItemsListView");
        }

        protected static GroupedCameraModel[] Groups(NavigationPage navigation)
        {
            return BrowseList(navigation).ItemsSource.Cast<GroupedCameraModel>().ToArray();
        }

        /// <summary>
        /// Taps a camera in the browse list and returns the details page it opens.
        /// </summary>
        protected static ItemDetailPage Open(NavigationPage navigation, string name)
        {
            BrowseList(navigation).SelectedItem = Groups(navigation).SelectMany(x => x).First(x => x.Name == name);
            return (ItemDetailPage)navigation.CurrentPage;
        }

        /// <summary>
        /// The user taps into a box, as the platform reports it.
        /// </summary>
        protected static void Focus(VisualElement box)
        {
            box.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            box.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
        }
    }
}
