/*
 * Lists the two camera kinds the app distinguishes.
 */
namespace NorlaLix.Models
{
    public enum CameraType
    {
        SelfContained,
        LongTimeRec,
    }
}
