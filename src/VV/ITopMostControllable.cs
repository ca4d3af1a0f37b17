/*
 * Two-method contract for switching top-most state on or off everywhere.
 */
namespace VV
{
    public interface ITopMostControllable
    {
        void EnableAllTopMost();
        void DisableAllTopMost();
    }
}
