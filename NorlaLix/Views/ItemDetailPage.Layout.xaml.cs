/*
 * Defines the detail page's visibility switches as bindable properties, builds in code the item
 * templates for four named lists, and saves the shared Matrix state whenever the page disappears.
 * The constructor sets the view model as binding context, loads the XAML, and only then assigns
 * the templates, because the named list fields exist only after InitializeComponent. Every item is
 * wrapped in a dark-gray, shadowless Frame turned 180 degrees. In the config template, the
 * description label's visibility is bound to ShowConfigDetail, so toggling that one property shows
 * or hides the descriptions on every row at once.
 */
using NorlaLix.Models;
using NorlaLix.ViewModels;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using System.IO;

namespace NorlaLix.Views
{
    [DesignTimeVisible(false)]
    public partial class ItemDetailPage : ContentPage
    {
        #region Properties
        /// <summary>
        /// ShowConfigDetail and ShowReset default to true. The other switches in this region pass
        /// no default, so they start as false, the default value of bool.
        /// </summary>
        public static readonly BindableProperty ShowConfigDetailProperty =
            BindableProperty.Create(nameof(ShowConfigDetail), typeof(bool), typeof(ItemDetailPage), true);
        /// <summary>
        /// The value lives in the bindable property rather than a backing field. XAML bindings and
        /// code that calls SetValue therefore see the same value and receive the same change
        /// notifications.
        /// </summary>
        public bool ShowConfigDetail
        {
            get => (bool)GetValue(ShowConfigDetailProperty);
            set => SetValue(ShowConfigDetailProperty, value);
        }

        public static readonly BindableProperty ShowResetProperty =
            BindableProperty.Create(nameof(ShowReset), typeof(bool), typeof(ItemDetailPage), true);
        public bool ShowReset
        {
            get => (bool)GetValue(ShowResetProperty);
            set => SetValue(ShowResetProperty, value);
        }

        public static readonly BindableProperty ShowDestinationsHeaderProperty =
            BindableProperty.Create(nameof(ShowDestinationsHeader), typeof(bool), typeof(ItemDetailPage));
        public bool ShowDestinationsHeader
        {
            get => (bool)GetValue(ShowDestinationsHeaderProperty);
            set => SetValue(ShowDestinationsHeaderProperty, value);
        }

        public static readonly BindableProperty ShowHeaderBarHelpersProperty =
            BindableProperty.Create(nameof(ShowHeaderBarHelpers), typeof(bool), typeof(ItemDetailPage));
        public bool ShowHeaderBarHelpers
        {
            get => (bool)GetValue(ShowHeaderBarHelpersProperty);
            set => SetValue(ShowHeaderBarHelpersProperty, value);
        }

        public static readonly BindableProperty ShowResolutionProperty =
            BindableProperty.Create(nameof(ShowResolution), typeof(bool), typeof(ItemDetailPage));
        public bool ShowResolution
        {
            get => (bool)GetValue(ShowResolutionProperty);
            set => SetValue(ShowResolutionProperty, value);
        }

        public static readonly BindableProperty ShowFPSProperty =
            BindableProperty.Create(nameof(ShowFPS), typeof(bool), typeof(ItemDetailPage));
        public bool ShowFPS
        {
            get => (bool)GetValue(ShowFPSProperty);
            set => SetValue(ShowFPSProperty, value);
        }

        public static readonly BindableProperty ShowInterfaceSpeedProperty =
            BindableProperty.Create(nameof(ShowInterfaceSpeed), typeof(bool), typeof(ItemDetailPage));
        public bool ShowInterfaceSpeed
        {
            get => (bool)GetValue(ShowInterfaceSpeedProperty);
            set => SetValue(ShowInterfaceSpeedProperty, value);
        }

        public static readonly BindableProperty ShowBitModeProperty =
            BindableProperty.Create(nameof(ShowBitMode), typeof(bool), typeof(ItemDetailPage));
        public bool ShowBitMode
        {
            get => (bool)GetValue(ShowBitModeProperty);
            set => SetValue(ShowBitModeProperty, value);
        }

        public static readonly BindableProperty ShowDisplayRatioProperty =
            BindableProperty.Create(nameof(ShowDisplayRatio), typeof(bool), typeof(ItemDetailPage));
        public bool ShowDisplayRatio
        {
            get => (bool)GetValue(ShowDisplayRatioProperty);
            set => SetValue(ShowDisplayRatioProperty, value);
        }

        public static readonly BindableProperty ShowEquivalentResolutionProperty =
            BindableProperty.Create(nameof(ShowEquivalentResolution), typeof(bool), typeof(ItemDetailPage));
        public bool ShowEquivalentResolution
        {
            get => (bool)GetValue(ShowEquivalentResolutionProperty);
            set => SetValue(ShowEquivalentResolutionProperty, value);
        }

        #endregion

        /// <summary>
        /// Holds the Matrix singleton, captured once in the constructor. OnDisappearing saves
        /// through this reference rather than reading Matrix.Instance again.
        /// </summary>
        Matrix Matrix;

        public ItemDetailPage(ItemDetailViewModel viewModel)
        {
            Matrix = Matrix.Instance;
            // The binding context is set before InitializeComponent so that bindings declared in
            // the XAML resolve against the view model as soon as they are created. The same object
            // is also kept in m_viewModel.
            BindingContext = m_viewModel = viewModel;

            InitializeComponent();

            // ConfigList and the other named lists are created by InitializeComponent from the
            // XAML, so their templates must be assigned after that call. Earlier, those fields
            // would still be null.
            ConfigList.ItemTemplate = new DataTemplate(() =>
            {
                // Rotation 180 turns each item frame upside down. All four templates use the same
                // frame settings, apart from the padding being written as a Thickness here and as
                // a plain number in the others.
                var frame = new Frame()
                {
                    Padding = new Thickness(5),
                    BorderColor = Color.DarkGray,
                    HasShadow = false,
                    Rotation = 180
                };

                var stackLayout = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                };

                Label checkLabel = new Label
                {
                    Margin = new Thickness(10, 0, 10, 0),
                };
                checkLabel.SetBinding(Label.TextProperty, "Name");
                checkLabel.VerticalTextAlignment = TextAlignment.Center;
                checkLabel.HorizontalTextAlignment = TextAlignment.Center;
                stackLayout.Children.Add(checkLabel);

                // The -5 left margin pulls the description toward checkLabel, whose right margin
                // is 10. The -2 top and bottom margins let wrapped lines extend into the frame's
                // padding of 5. WidthRequest 65 forces long descriptions to wrap.
                // ConvertFromInvariantString returns object, which is why the named size "Micro"
                // is cast to double.
                Label descriptionLabel = new Label()
                {
                    Margin = new Thickness(-5, -2, 5, -2),
                    WidthRequest = 65,
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Micro"),
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                // The source is the element named ItemDetailPageName, not the row's item, so every
                // row reads ShowConfigDetail from that element. When the property changes, all
                // rows update together.
                descriptionLabel.SetBinding(Label.IsVisibleProperty, new Binding() { Source = ItemDetailPageName, Path = "ShowConfigDetail" });

                stackLayout.Children.Add(descriptionLabel);
                frame.Content = stackLayout;

                return frame;
            });
            ActiveResList.ItemTemplate = new DataTemplate(() =>
            {
                var frame = new Frame()
                {
                    Padding = 5,
                    BorderColor = Color.DarkGray,
                    HasShadow = false,
                    Rotation = 180
                };
                // Unlike the centered labels in the other templates, this label aligns to the
                // start and uses the Small size, and it binds to the item's Text.
                Label descriptionLabel = new Label()
                {
                    Margin = new Thickness(5, -2, 5, -2),
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Small"),
                    VerticalTextAlignment = TextAlignment.Start,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                descriptionLabel.SetBinding(Label.TextProperty, "Text");
                frame.Content = descriptionLabel;
                return frame;
            });
            InterfaceSpeedList.ItemTemplate = new DataTemplate(() =>
            {
                var frame = new Frame()
                {
                    Padding = 5,
                    BorderColor = Color.DarkGray,
                    HasShadow = false,
                    Rotation = 180
                };

                Label labelItem = new Label()
                {
                    Margin = new Thickness(5, 0),
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                labelItem.SetBinding(Label.TextProperty, "Name");
                frame.Content = labelItem;

                return frame;
            });
            BitModeList.ItemTemplate = new DataTemplate(() =>
            {
                var frame = new Frame()
                {
                    Padding = 5,
                    BorderColor = Color.DarkGray,
                    HasShadow = false,
                    Rotation = 180
                };

                Label labelItem = new Label()
                {
                    Margin = new Thickness(5, 0),
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                // For a numeric Value, the custom format "0" rounds to a whole number. For
                // example, 8 shows as "8 bit" and 10.6 shows as "11 bit".
                labelItem.SetBinding(Label.TextProperty, new Binding("Value", stringFormat: "{0:0} bit"));
                frame.Content = labelItem;

                return frame;
            });

            // The handlers are attached in the constructor, so they run on every appearance and
            // disappearance of this page instance, not only the first.
            this.Appearing += OnAppearing;
            this.Disappearing += OnDisappearing;
        }

        void OnAppearing(object sender, EventArgs e)
        {
        }

        void OnDisappearing(object sender, EventArgs e)
        {
            // Runs on each disappearance. SaveConfigs is called first, then the whole Matrix
            // instance is written to the file named by Constants.ApplicationDataFilename.
            Matrix.SaveConfigs();
            Matrix.SaveFile(Constants.ApplicationDataFilename, Matrix);
        }
    }
}
