/*
 * Names the six entries that the app's menu can select.
 */
namespace NorlaLix.Models
{
    public enum MenuItemType
    {
        Browse,
        About,
        Email,
        Website,
        Phone,
        Facebook
    }
}
