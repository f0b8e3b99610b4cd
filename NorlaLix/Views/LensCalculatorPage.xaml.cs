/*
 * Runs a lens calculator page with four numeric boxes for distance, size, pixel and focal length,
 * all bound to a view model, plus a tappable camera list. Focusing a box normally selects its text
 * and grays the other three. Focusing a grayed box instead calls the view model's matching Update
 * method, restores every color and drops focus. The page sends "AllowLandscape" when it appears
 * and "PreventLandscape" when it disappears.
 */
using NorlaLix.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using NorlaLix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace NorlaLix.Views
{
	[DesignTimeVisible(false)]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LensCalculatorPage : ContentPage
	{
		public LensCalculatorPage(ObservableCollection<GroupedCameraModel> cameraList, BaseCamera camera)
		{
			InitializeComponent();
			// On iOS the page is locked to portrait at construction.
			if (Device.RuntimePlatform == Device.iOS)
			{
				Plugin.DeviceOrientation.CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Portrait);
			}
			m_viewModel = new ViewModels.LensCalculatorViewModel(cameraList, camera);
			BindingContext = m_viewModel;
		}
		public LensCalculatorPage(BaseCamera camera)
				:this(null, camera)
		{
		}


		private LensCalculatorViewModel m_viewModel;

		protected override void OnAppearing()
		{
			// Scrolls without animation and only when a list is shown and a camera is chosen, so
			// the current camera starts centred.
			if (m_viewModel.HasCameraList && m_viewModel.Camera != null)
			{
				CameraCollection.ScrollTo(m_viewModel.Camera, null, ScrollToPosition.Center, false);
			}
			base.OnAppearing();
			MessagingCenter.Send(this, "AllowLandscape");
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			MessagingCenter.Send(this, "PreventLandscape");
		}

		private readonly Color m_defaultColor = Color.Black;
		private readonly Color m_grayedColor = Color.Gray;

		private void SetAllDefaultColor(NumericTextBox box)
		{
			DistanceBox.TextColor = m_defaultColor;
			SizeBox.TextColor = m_defaultColor;
			PixelBox.TextColor = m_defaultColor;
			FocalLengthBox.TextColor = m_defaultColor;

			// Dropping focus ends editing after the update, so the next focus on any box starts
			// the select-and-gray cycle again.
			box.Unfocus();
		}

		/// <summary>
		/// Gray marks the boxes a later focus will update rather than edit.
		/// </summary>
		private void SelectBox(NumericTextBox box)
		{
			box.CursorPosition = 0;
			box.SelectionLength = box.Text.Length;

			if (box != DistanceBox) DistanceBox.TextColor = m_grayedColor;
			if (box != SizeBox) SizeBox.TextColor = m_grayedColor;
			if (box != PixelBox) PixelBox.TextColor = m_grayedColor;
			if (box != FocalLengthBox) FocalLengthBox.TextColor = m_grayedColor;
		}

		private void Distance_Focused(object sender, FocusEventArgs e)
		{
			// A gray color is the only state the page keeps for which box to update.
			if (DistanceBox.TextColor.Equals(m_grayedColor))
			{
				m_viewModel.UpdateDistance();
				SetAllDefaultColor(DistanceBox);
				return;
			}

			SelectBox(DistanceBox);
		}

		private void Size_Focused(object sender, FocusEventArgs e)
		{
			if (SizeBox.TextColor.Equals(m_grayedColor))
			{
				m_viewModel.UpdateSize();
				SetAllDefaultColor(SizeBox);
				return;
			}

			SelectBox(SizeBox);
		}

		private void Pixel_Focused(object sender, FocusEventArgs e)
		{
			if (PixelBox.TextColor.Equals(m_grayedColor))
			{
				m_viewModel.UpdatePixel();
				SetAllDefaultColor(PixelBox);
				return;
			}

			SelectBox(PixelBox);
		}

		private void FocalLength_Focused(object sender, FocusEventArgs e)
		{
			if (FocalLengthBox.TextColor.Equals(m_grayedColor))
			{
				m_viewModel.UpdateFocalLength();
				SetAllDefaultColor(FocalLengthBox);
				return;
			}

			SelectBox(FocalLengthBox);
		}

		private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			var camera = (sender as StackLayout).BindingContext as BaseCamera;
			// Clears every entry before marking the tapped camera, so only one stays selected.
			m_viewModel.CameraList.ForEach(x => x.IsSelected = false);
			camera.IsSelected = true;
			m_viewModel.Camera = camera;
		}
	}
}
