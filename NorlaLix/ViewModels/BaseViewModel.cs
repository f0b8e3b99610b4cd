/*
 * Base for view models: gives them the data store that App registers, and raises PropertyChanged
 * for IsBusy and Title only when the new value differs from the old one.
 */
using System.ComponentModel;
using NorlaLix.Models;
using NorlaLix.Services;
using Xamarin.Forms;

namespace NorlaLix.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Looks the store up again on each access, so App's registration has to have run before
        /// this is read.
        /// </summary>
        public IDataStore<BaseCamera> DataStore => DependencyService.Get<IDataStore<BaseCamera>>();

        private bool m_IsBusy = false;
        public bool IsBusy
        {
            get
            {
                return m_IsBusy;
            }
            set
            {
                if (m_IsBusy != value)
                {
                    m_IsBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        private string m_Title = string.Empty;
        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                if (m_Title != value)
                {
                    m_Title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Does nothing while no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
