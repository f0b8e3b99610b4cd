/*
 * Represents one titled, collapsible group of cameras for a grouped list. The collection holds the
 * cameras, while Expanded picks the collapsed or expanded icon and raises notifications for both.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public class GroupedCameraModel : ObservableCollection<BaseCamera>, INotifyPropertyChanged
    {
        private bool _expanded;

        public string Title { get; set; }
        /// <summary>
        /// Loaded from the embedded resources of App's assembly on every read.
        /// </summary>
        public ImageSource StateIcon { get
            {
                if (!Expanded)
                    return ImageSource.FromResource("NorlaLix.Images.collapsed_blue.png", typeof(App).GetTypeInfo().Assembly);
                else
                    return ImageSource.FromResource("NorlaLix.Images.expanded_blue.png", typeof(App).GetTypeInfo().Assembly);
            } }

        /// <summary>
        /// Kept apart from the collection's Count and raises no notification. Example: title
        /// "Favorites" with 3 gives "Favorites (3)".
        /// </summary>
        public int CamCount { get; set; }

        public GroupedCameraModel(string title, bool expanded = true)
        {
            Title = title;
            // Because _expanded starts false, only a true value raises notifications here.
            Expanded = expanded;
        }

        public string TitleWithItemCount
        {
            get
            {
                return string.Format("{0} ({1})", Title, CamCount);
            }
        }

        public bool Expanded
        {
            get
            {
                return _expanded;
            }

            set
            {
                if (_expanded != value)
                {
                    _expanded = value;
                    OnPropertyChanged("Expanded");
                    OnPropertyChanged("StateIcon");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
