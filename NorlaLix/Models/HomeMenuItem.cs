/*
 * Plain data for one menu entry: type identifier, title and icon.
 */
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public class HomeMenuItem
    {
        public MenuItemType Id { get; set; }

        public string Title { get; set; }

        public ImageSource Icon { get; set; }
    }
}
