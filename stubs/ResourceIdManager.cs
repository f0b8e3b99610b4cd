// Stand-in for the Android runtime's ResourceIdManager, which the Android head's generated
// Resource class calls; off the phone there are no library resource ids to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
