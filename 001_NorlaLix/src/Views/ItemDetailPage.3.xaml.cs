using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using NorlaLix.Models;
using System.Collections.ObjectModel;

namespace NorlaLix.Views
{
    [DesignTimeVisible(false)]
    public partial class ItemDetailPage : ContentPage
    {
        public ItemDetailPage ()
        {
            // This must run before ListViewModels is touched, because the field is only assigned
            // when the XAML loads; otherwise it is still null.
            InitializeComponent ();

            // An observable collection lets the list update itself when ship models are added or
            // removed later.
            ListViewModels.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<Models.Vessel.Model.ShipModel>
            {
                new Models.Vessel.Model.ShipModel
                {
                    Name = "Exiguus",
                    HP = 100.0,
                    ConsumeLinkЕraser = 0.15,
                    ConsumeRepairModule = 0.15,
                    Products = new Models.Vessel.Model.Common.StorageModel
                    {
                        Items = new ObservableCollection<Models.Store.Model.ItemModel>
                        {
                            new Models.Store.Model.ItemModel
                            {
                                Name = "Steel",
                                Count = 100.0,
                            },
                        },
                    },
                    Consumption = new Models.Vessel.Model.Common.StorageModel
                    {
                        Items = new ObservableCollection<Models.Store.Model.ItemModel>
                        {
                            new Models.Store.Model.ItemModel
                            {
                                // The same item name appears on both sides, so one ship both
                                // produces and consumes Steel.
                                Name = "Steel",
                                Count = 15.0,
                            },
                        },
                    },
                },

            };
        }

        private static DataTemplate CreateModelTemplate ()
        {
            // The factory runs once per cell, so each card gets its own label and frame; one view
            // cannot sit in two parents.
            return new DataTemplate (() =>
            {
                var label = new Label
                {
                    Margin = new Thickness (10, 0, 10, 0),
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                // The path is looked up by string at runtime, so renaming Name breaks the text
                // without a compile error.
                label.SetBinding (Label.TextProperty, "Name");

                return new Frame
                {
                    Padding = new Thickness (5),
                    BorderColor = Color.DarkGray,
                    HasShadow = false,
                    Content = label,
                };
            });
        }

    }
}
