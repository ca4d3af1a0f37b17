using System;

// Global에서 카메라의 갯수를 가져오기 위해 사용합니다.
using SS;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// SelectVideoPacket(PID:83)
    /// </summary>
    public sealed class SelectCameraPacket : Packet
    {
        /// <summary>
        /// Send Frame Packet ID (constant)
        /// </summary>
        public const byte SWITCH_VIDEO_PACKET_PID = 83;

        /// <summary>
        /// Initializes a new instance of SelectVideoPacket class.
        /// </summary>
        /// <param name="src"><see cref="SelectVideoPacket"/>보낼 데이터</param>
        /// <param name="offset"><see cref="GarraRex.NetworkManager.Packet.src"/> 에서 현재 패킷의 시작 offset</param>
        /// <param name="packetLength">패킷은 데이터의 전체 길이</param>

        public SelectCameraPacket(byte[] src, int offset, int packetLength)
            : base(src, offset, packetLength)
        {
        }

        /// <summary>
        /// Initializes a new instance of SelectVideoPacket class.
        /// </summary>
        public SelectCameraPacket()
        {
            this.pid = SWITCH_VIDEO_PACKET_PID;
            this.hlrc = CalculateHLRC();
        }

        /// <summary>
        /// Initializes a new instance of SelectVideoPacket class.
        /// </summary>
        /// <param name="index">맨처음 인덱스 값</param>
        public SelectCameraPacket(int selectedCams)
        {
            // Single-camera form: ML is 1 and mc[0] holds the camera number directly.
            this.pid = SWITCH_VIDEO_PACKET_PID;
            this.ml = (byte)1;
            this.mc[0] = (byte)selectedCams;
            this.hlrc = CalculateHLRC();
            this.mlrc = CalculateMLRC();
        }

        /// <summary>
        /// Initializes a new instance of SelectVideoPacket class.
        /// </summary>
        /// <param name="index">맨처음 인덱스 값</param>
        public SelectCameraPacket(bool[] mask)
        {
            // List form: mc[0] is 0 and the selected cameras follow as 1-based numbers, so ML is
            // the count plus 1. The mask must have at least MAX_NUM_OF_CAMERA entries.
            this.pid = SWITCH_VIDEO_PACKET_PID;

            int count = 0;
            for (int i = 0; i < SS.Global.MAX_NUM_OF_CAMERA; i++)
            {
                if (mask[i] == true)
                    count++;
            }

            // With no camera selected, ML is 1 and mc[0] is 0. GetSelectedCamera and
            // GetMultiSelectedCamera read that as "all cameras".
            this.ml = (byte)(count+1);

            this.mc[0] = 0;

            int index = 1;
            for (int i = 0; i < SS.Global.MAX_NUM_OF_CAMERA; i++)
            {
                if (mask[i] == true)
                {
                    this.mc[index] = (byte)(i + 1);
                    index++;
                }
            }

            this.hlrc = CalculateHLRC();
            this.mlrc = CalculateMLRC();
        }

        /// <summary>
        /// 현재 패킷의 유효성 여부를 확인하는 함수
        /// </summary>
        /// <returns>결과 값</returns>
        public new int IsValidPacket()
        {
            // The PID and a non-zero ML are checked here before the base checks run.
            if(this.pid != SWITCH_VIDEO_PACKET_PID)
                return (int)GarraRex.NetworkManager.Packet.PACKET_VALIDATION_CHECKS.INVALID_PID;

            if (this.GetAbsML() == 0)
                return (int)GarraRex.NetworkManager.Packet.PACKET_VALIDATION_CHECKS.INVALID_ML_LENGTH;

            return base.IsValidPacket();
        }

        /// <summary>
        /// Precedence when decoding: a non-zero mc[0] names one camera, ML 1 with mc[0]=0 means all
        /// cameras, and anything else is a list in mc[1..ML-1]. The caller's array must hold
        /// MAX_NUM_OF_CAMERA entries.
        /// </summary>
        public void GetSelectedCamera(bool[] selectedCamera)
        {
            for (int i = 0; i < SS.Global.MAX_NUM_OF_CAMERA; i++)
            {
                selectedCamera[i] = false;
            }

            if (this.mc[0] != 0)
            {
                selectedCamera[this.mc[0] - 1] = true;
            }
            else if (this.GetAbsML() == 1)
            {
                for (int i = 0; i < SS.Global.MAX_NUM_OF_CAMERA; i++)
                {
                    selectedCamera[i] = true;
                }
            }
            else
            {
                for (int i = 0; i < this.GetAbsML() - 1; i++)
                {
                    selectedCamera[this.mc[i + 1] - 1] = true;
                }
            }
        }

        /// <summary>
        /// Returns mc[0] for the single form, otherwise the first listed camera. For an "all
        /// cameras" packet this is mc[0], which is 0.
        /// </summary>
        public int GetSelectedCamera()
        {
            if (this.GetAbsML() == 1)
            {
                return this.mc[0];
            }
            else
            {
                return this.mc[1];
            }
        }

        /// <summary>
        /// Camera n maps to bit n-1. For example, cameras 1 and 3 give 0x0005. "All cameras" gives
        /// 0xffff. Cast to ushort, cameras above 16 drop out of the mask.
        /// </summary>
        public UInt16 GetMultiSelectedCamera()
        {
            ushort selectedCamMask = 0x0000;

            if (this.mc[0] != 0)
            {
                selectedCamMask = (ushort)(1 << (this.mc[0] - 1));
            }
            else if (this.GetAbsML() == 1)
            {
                selectedCamMask = 0xffff;
            }
            else
            {
                for (int i = 0; i < this.GetAbsML() - 1; i++)
                {
                    selectedCamMask = (ushort)(selectedCamMask | (1 << (this.mc[i+1] - 1)));
                }
            }

            return selectedCamMask;
        }
    }
}
