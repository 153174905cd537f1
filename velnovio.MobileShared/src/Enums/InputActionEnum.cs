/*
 * Two kinds of input action: BoxRange and Boxes.
 */
namespace velnovio.MobileShared.Enums
{
    /// <summary>
    /// Represents types of input actions.
    /// </summary>
    public enum InputActionEnum
    {
        BoxRange,
        Boxes
    }
}
