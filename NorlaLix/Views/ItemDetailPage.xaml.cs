/*
 * Code-behind for a camera detail page: it reselects the camera's current settings in each list
 * when the page appears, applies a picked aspect ratio to the camera, flips the favourite flag,
 * opens the lens calculator on the same camera, and shows config detail only on wide layouts.
 * Every handler works on m_viewModel.Camera, the state they all share.
 */
using NorlaLix.Models;
using NorlaLix.Services;
using NorlaLix.ViewModels;
using Xamarin.Forms;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace NorlaLix.Views
{
    public partial class ItemDetailPage : ContentPage, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the camera that every handler reads and changes.
        /// </summary>
        ItemDetailViewModel m_viewModel;

        /// <summary>
        /// Builds the page for a new C_Series camera wrapped in a fresh view model.
        /// </summary>
        public ItemDetailPage()
            : this(new ItemDetailViewModel(new C_Series()))
        {
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            // Runs on every resize before the base call; a 600-wide page shows detail, exactly 500
            // does not.
            ShowConfigDetail = width > 500;
            base.OnSizeAllocated(width, height);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            //deselect item 
            ConfigList.SelectedItem = null;
            //and select current item
            ConfigList.SelectedItem = m_viewModel.Camera.Config;
            //deselect item, since would only trigger an event if you select the same one again
            SpeedGradeList.SelectedItem = null;
            SpeedGradeList.SelectedItem = m_viewModel.Camera.Speedgrade;
            // The same clear-then-set pattern for the remaining lists, so each one again marks the
            // camera's stored value.
            MemoryList.SelectedItem = null;
            MemoryList.SelectedItem = m_viewModel.Camera.Memory;
            BitModeList.SelectedItem = null;
            BitModeList.SelectedItem = m_viewModel.Camera.Bitmode;
            ActiveResList.SelectedItem = null;
            ActiveResList.SelectedItem = m_viewModel.Camera.ActiveRes;
            InterfaceSpeedList.SelectedItem = null;
            InterfaceSpeedList.SelectedItem = m_viewModel.Camera.InterfaceSpeed;
        }

        private void AspectratioSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selection = e.CurrentSelection;
            // Only a single selection applies a ratio; the clearing below raises this event again
            // with an empty selection, which this check skips.
            if(selection.Count == 1)
            {
                float ratio = (selection.FirstOrDefault() as AspectRatioItem).Value;
                m_viewModel.Camera.SetRatio(ratio);
                //deselect item, since would only trigger an event if you select the same one again
                AspectRatioListView.SelectedItem = null;
            }
        }

        private async void LensCalculator_Clicked(object sender, System.EventArgs e)
        {
            // Passes the same camera object, not a copy.
            await Navigation.PushAsync(new LensCalculatorPage(m_viewModel.Camera));
        }

        private void NumericTextBox_Focused(object sender, FocusEventArgs e)
        {
            // Selects all text on focus so typing replaces the old number.
            if(sender is NumericTextBox)
            {
                (sender as NumericTextBox).CursorPosition = 0;
                (sender as NumericTextBox).SelectionLength = (sender as NumericTextBox).Text.Length;
            }
        }

        private void FavoritButton_Clicked(object sender, System.EventArgs e)
        {
            // Each click flips the flag.
            m_viewModel.Camera.Favorit = !m_viewModel.Camera.Favorit;
        }
    }
}
