using System.Drawing;

namespace VV
{
    /// <summary>
    /// What the production version keeps for its production report: the screenshot of the live
    /// view taken when playback is opened.
    /// </summary>
    public class ProductionInfo
    {
        public Image LiveImage { get; set; }
    }
}
