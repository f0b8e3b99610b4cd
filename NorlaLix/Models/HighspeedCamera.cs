/*
 * Base for high-speed models; every instance gets CameraType.SelfContained.
 */
namespace NorlaLix.Models
{
    public abstract class HighspeedCamera : BaseCamera
    {
        public HighspeedCamera()
        {
            CamType = CameraType.SelfContained;
        }
    }
}
