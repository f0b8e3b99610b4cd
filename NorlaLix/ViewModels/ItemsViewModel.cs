/*
 * Groups the data store's cameras into favourites, self-contained and long-time-recording sections
 * for display. LoadItemsCommand refills the last two groups by camera type, puts all three into
 * CameraList, restores favourites from the saved application properties and subscribes to each
 * camera's PropertyChanged. A change to a camera's Favorit property then saves the
 * semicolon-joined names of all favourite cameras and rebuilds the favourites group from that
 * string, raising FavoritesListChanged. The favourites path depends on the data store returning
 * the same camera objects on every call, since the favourite flags live on those objects.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using NorlaLix.Models;
using NorlaLix.Resx;
using Xamarin.Forms;

namespace NorlaLix.ViewModels
{
    public class ItemsViewModel : BaseViewModel
    {
        /// <summary>
        /// Raised with null event args once the favourites group has been rebuilt.
        /// </summary>
        public event PropertyChangedEventHandler FavoritesListChanged;

        public ObservableCollection<GroupedCameraModel> CameraList { get; set; }
        public Command LoadItemsCommand { get; set; }

        /// <summary>
        /// The three groups are reused across loads; only their contents are cleared and refilled.
        /// </summary>
        private GroupedCameraModel m_FavoritList = new GroupedCameraModel(AppResources.Favorites, true);
        private GroupedCameraModel m_SelfContainedList = new GroupedCameraModel(AppResources.SelfContained, true);
        private GroupedCameraModel m_LongTimeList = new GroupedCameraModel(AppResources.LongTimeRecording, true);

        /// <summary>
        /// Application-properties key under which favourite camera names are stored, joined by
        /// semicolons.
        /// </summary>
        private readonly string FavoritProp = "FavoritesList";

        public ItemsViewModel()
        {
            Title = "Browse";
            CameraList = new ObservableCollection<GroupedCameraModel>();
            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());
        }

        /// <summary>
        /// Returns null when the self-contained group is empty, for example before the first load.
        /// </summary>
        public BaseCamera GetFirstCam()
        {
			return m_SelfContainedList.FirstOrDefault();
        }

        private void LoadFavoritesList()
        {
            // Without a stored entry, the favourites group is left as it was.
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey(FavoritProp))
            {
                var fav = Xamarin.Forms.Application.Current.Properties[FavoritProp] as string;
                RefreshFavoritesList(fav);
            }
        }

        /// <summary>
        /// Each stored name selects the first camera whose Name matches exactly and
        /// case-sensitively; unknown names and empty pieces are skipped, so "A;;B" restores A and
        /// B. Because this is async void, callers carry on before the group is refilled.
        /// </summary>
        private async void RefreshFavoritesList(string fav)
        {
            var items = await DataStore.GetItemsAsync(true);

            m_FavoritList.Clear();

            var favs = fav.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (var f in favs)
            {
                var item = items.Where(x => x.Name.Equals(f)).FirstOrDefault();
                if (item != null)
                {
                    item.Favorit = true;
                    m_FavoritList.Add(item);
                }
            }
            OnFavoritesListChanged();
        }

        private async void SaveFavoritesList()
        {
            var items = await DataStore.GetItemsAsync(true);
            // Names are saved in data-store order, not in the order they were marked.
            var favCameras = items.Where(x => x.Favorit == true);
            var favList = favCameras.Select(y => y.Name).ToList();
            var fav = string.Join(";", favList);
            RefreshFavoritesList(fav);
            // The new string is stored before SavePropertiesAsync writes the properties out, so it
            // survives a restart.
            Xamarin.Forms.Application.Current.Properties[FavoritProp] = fav;
            await Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }

        async Task ExecuteLoadItemsCommand()
        {
            // A second invocation while a load is running returns at once instead of queuing.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                CameraList.Clear();
                m_SelfContainedList.Clear();
                m_LongTimeList.Clear();

                var items = await DataStore.GetItemsAsync(true);

                foreach (var item in items)
                {
					// Any type other than LongTimeRec lands in the self-contained group.
					if (item.CamType == CameraType.LongTimeRec)
					{
						m_LongTimeList.Add(item);
					}
					else
					{
						m_SelfContainedList.Add(item);
					}
                }

                // Favourites are added first so they show as the top section.
                CameraList.Add(m_FavoritList);
                CameraList.Add(m_SelfContainedList);
                CameraList.Add(m_LongTimeList);

                LoadFavoritesList();
                
                // Handlers attach on every load; detaching first keeps one subscription per
                // camera when a reload returns the same items.
                foreach (var item in items)
                {
                    item.PropertyChanged -= Item_PropertyChanged;
                    item.PropertyChanged += Item_PropertyChanged;
                }
            }
            catch (Exception ex)
            {
                // Load errors are only written to debug output; the finally block still clears
                // IsBusy so later loads can run.
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Favorit changes trigger a save; other property changes are ignored.
            if (e.PropertyName == "Favorit")
            {
                SaveFavoritesList();
            }
        }

        protected virtual void OnFavoritesListChanged()
        {
            FavoritesListChanged?.Invoke(this, null);
        }
    }
}
