using NorlaLix.Models;

namespace NorlaLix.ViewModels
{
    /// <summary>
    /// The camera a details page shows and edits.
    /// </summary>
    public class ItemDetailViewModel : BaseViewModel
    {
        public BaseCamera Camera { get; }

        public ItemDetailViewModel(BaseCamera camera)
        {
            Camera = camera;
            Title = camera.Name;
        }
    }
}
