/*
 * Shows the view model's camera groups in a grouped list, where collapsed groups appear as empty
 * headers. UpdateListContent rebuilds a display copy from _allGroups, which is the view model's
 * CameraList. The copy is rebuilt whenever favourites change, a header is tapped or the list first
 * loads. Header taps flip Expanded on the source group. Expanded flags are saved to Preferences by
 * group position when the page disappears and read back after the first load.
 */
using NorlaLix.Models;
using NorlaLix.Resx;
using NorlaLix.ViewModels;
using Plugin.DeviceOrientation;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorlaLix.Views
{
    [DesignTimeVisible(false)]
    public partial class ItemsPage : ContentPage
    {
        ItemsViewModel ItemsVM;

        private ObservableCollection<GroupedCameraModel> _allGroups;
        /// <summary>
        /// Display copies, one per source group in the same order.
        /// </summary>
        private ObservableCollection<GroupedCameraModel> _expandedGroups;

        public ItemsPage()
        {
            InitializeComponent();

            BindingContext = ItemsVM = new ItemsViewModel();
            _allGroups = ItemsVM.CameraList;
            ItemsVM.FavoritesListChanged += ItemsVM_FavoritesListChanged;
            if (Device.RuntimePlatform == Device.iOS)
                CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Portrait);
        }

        private void ItemsVM_FavoritesListChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateListContent();
        }
        async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            var item = args.SelectedItem as BaseCamera;
            if (item == null)
                return;

            // Clearing the selection raises ItemSelected again with a null item, which the check
            // above returns on. It also lets the same camera be chosen again.
            ItemsListView.SelectedItem = null;

            await Navigation.PushAsync(new ItemDetailPage(new ItemDetailViewModel(item)));
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            int i = 0;
            foreach (var groupedModel in _allGroups)
            {
                // Keys follow group position, so the group at index 2 is saved as "expanded_2".
                Preferences.Set($"expanded_{i}", _allGroups[i].Expanded);
                i++;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Device.RuntimePlatform == Device.iOS)
                CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Portrait);
            // Flags are restored only when the list was empty, so returning from a detail page
            // keeps the current state.
            if (ItemsVM.CameraList.Count == 0)
            {
                ItemsVM.LoadItemsCommand.Execute(null);

                var i = 0;
                foreach (var groupedModel in _allGroups)
                {
                    // Groups with no stored key start expanded.
                    groupedModel.Expanded = Preferences.Get($"expanded_{i++}", true);
                }

                UpdateListContent();
            }
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new LensCalculatorPage(ItemsVM.CameraList, null));
        }

        void HeaderTapped(object sender, EventArgs args)
        {
            int index = 0;

            if (sender is StackLayout)
            {
                index = _expandedGroups.IndexOf((args as TappedEventArgs).Parameter as GroupedCameraModel);
            }
            else if (sender is Button)
            {
                index = _expandedGroups.IndexOf((GroupedCameraModel)((Button)sender).CommandParameter);
            }

            // An index from the display copy also fits _allGroups because both hold one entry per
            // group in the same order.
            _allGroups[index].Expanded = !_allGroups[index].Expanded;

            UpdateListContent();
        }

        void UpdateListContent()
        {
            _expandedGroups = new ObservableCollection<GroupedCameraModel>();
            foreach (GroupedCameraModel group in _allGroups)
            {
                var newGroup = new GroupedCameraModel(group.Title, group.Expanded);
                // Keeps the full count even when a collapsed copy gets no items.
                newGroup.CamCount = group.Count;

                if (group.Expanded)
                {
                    foreach (var item in group)
                    {
                        newGroup.Add(item);
                    }
                    
                }
                _expandedGroups.Add(newGroup);
            }

            ItemsListView.ItemsSource = _expandedGroups;
        }
    }
}
