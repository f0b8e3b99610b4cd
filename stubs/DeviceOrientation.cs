// Stand-in for the Plugin.DeviceOrientation package, which is not served: a device whose screen
// turns only while its orientation is unlocked.
using Plugin.DeviceOrientation.Abstractions;

namespace Plugin.DeviceOrientation.Abstractions
{
    public enum DeviceOrientations
    {
        Undefined,
        Landscape,
        Portrait,
        LandscapeFlipped,
        PortraitFlipped
    }
}

namespace Plugin.DeviceOrientation
{
    public static class CrossDeviceOrientation
    {
        public static DeviceOrientationImplementation Current { get; } = new DeviceOrientationImplementation();
    }

    public class DeviceOrientationImplementation
    {
        public DeviceOrientations? LockedOrientation { get; private set; }

        public DeviceOrientations CurrentOrientation { get; private set; } = DeviceOrientations.Portrait;

        public void LockOrientation(DeviceOrientations orientation)
        {
            LockedOrientation = orientation;
            CurrentOrientation = orientation;
        }

        public void UnlockOrientation()
        {
            LockedOrientation = null;
        }

        /// <summary>
        /// The user turns the device; the screen follows only while it is unlocked.
        /// </summary>
        public void Turn(DeviceOrientations orientation)
        {
            if (LockedOrientation == null)
            {
                CurrentOrientation = orientation;
            }
        }
    }
}
