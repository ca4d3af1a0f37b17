using System.Collections;
using GarraRex.Objects;

namespace IC
{
    public partial class VVIC : ICControl
    {
        /// <summary>
        /// Turns the acknowledgement of a camera's reference image save into this control's event:
        /// the image info the request sent, which the acknowledgement echoes, and its Result.
        /// </summary>
        private void m_vvresProcessor_OnReferenceImageAckEvent(object sender, string ackCommand, ArrayList parameters, int msg_id)
        {
            if (ackCommand == "ackupSiACamaIm" && OnUpdateSiteACameraImageEvent != null)
                OnUpdateSiteACameraImageEvent(new SiteCameraImageInfo(parameters), GetAckParameter(parameters, "Result") == true.ToString(), msg_id);
        }
    }
}
