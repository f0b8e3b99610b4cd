using NorlaLix.Models;
using NorlaLix.Services;
using NorlaLix.Views;
using Xamarin.Forms;

namespace NorlaLix
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // One data store for the whole app: favourites and settings live on its cameras.
            DependencyService.RegisterSingleton<IDataStore<BaseCamera>>(new MockDataStore());
            MainPage = new NavigationPage(new ItemsPage());
        }
    }
}
