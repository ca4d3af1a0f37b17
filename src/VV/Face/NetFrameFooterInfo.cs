/*
 * Parses a footer stored at the end of a frame buffer and keeps the face and ANPR records it
 * carries. UnPacket reads a fixed 52-byte header from the last bytes of the used part of the
 * buffer and checks its end marker and sizes. From the header it derives how many records of each
 * kind there are. It then walks from the 4-byte-aligned end of the frame data past the two-point
 * marks, reading face records and then ANPR records into the public lists. GetFooterSize turns the
 * record counts back into a byte total using the fixed per-record sizes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace VV.Face
{
    public class NetFrameFooterInfo
    {
        /// <summary>
        /// Layout of the header at the very end of the buffer: four reserved ints, then nine ints,
        /// 52 bytes in all. UnPacket reads it field by field.
        /// </summary>
        public struct FRAME_FOOTER_InfoStruct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I4)]
            public int[] mReserved;
            public int mANPRInfoSize;
            public int mANPRInfoTotalSize;
            public int mFaceInfoSize;
            public int mFaceInfoTotalSize;
            public int mTwoPointMarkSize;
            public int mTwoPointMarkTotalSize;
            public int mFrameSize;
            public int mTotalSize;
            public int mPostamble;
        }
        /// <summary>
        /// mByteLen is the number of UTF-8 bytes of text that follow the two length fields in the
        /// buffer.
        /// </summary>
        public struct FRAME_FOOTER_ANPRInfoStruct
        {
            public short mByteLen;
            public short mCharLen;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string mData;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I2)]
            public short[] mReserved;
        }

        public struct FRAME_FOOTER_TwoPointMarkStruct
        {
            public short mID;
            public short mType;
            public short mState;
            public short mX1;
            public short mY1;
            public short mX2;
            public short mY2;
            public short mGNInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I2)]
            public short[] mReserved;
        }

        /// <summary>
        /// Read from the buffer as one int, four shorts and three zero-padded UTF-8 text fields of
        /// 128, 128 and 64 bytes.
        /// </summary>
        public struct FRAME_FOOTER_FaceInfoStruct
        {
            public int mFaceID;
            public Int16 mSimilarity;
            public Int16 mListType;
            public Int16 mGender;
            public Int16 mAge;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string mName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string mNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string mTel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I2)]
            public Int16[] mReserve1;
        }
        /// <summary>
        /// Expected value of the header's last int; a mismatch makes UnPacket return -3.
        /// </summary>
        private const int FRAME_FOOTER_Postamble = 825307441;

        public FRAME_FOOTER_InfoStruct mInfo = new FRAME_FOOTER_InfoStruct();
        /// <summary>
        /// Record counts set by UnPacket from the header; GetFooterSize multiplies them by the
        /// fixed sizes below.
        /// </summary>
        public int mTwo_point_count = 0;
        public List<FRAME_FOOTER_FaceInfoStruct> mFace_info = new List<FRAME_FOOTER_FaceInfoStruct>();
        public int mFace_info_count = 0;
        
        public List<FRAME_FOOTER_ANPRInfoStruct> mANPR_info = new List<FRAME_FOOTER_ANPRInfoStruct>();
        public int mANPR_info_count = 0;

        /// <summary>
        /// Fixed byte sizes used by GetFooterSize. UnPacket uses only the header size to locate the
        /// footer; it steps between records using the sizes stated in the header instead.
        /// </summary>
        private int FRAME_FOOTER_InfoStruct_SIZE = 52;
        private int FRAME_FOOTER_TwoPointMarkStruct_SIZE = 20;
        private int FRAME_FOOTER_FaceInfoStruct_SIZE = 340;
        private int FRAME_FOOTER_ANPRInfoStruct_SIZE = 44;

        private int INT_SIZE = 4;
        private int SHORT_SIZE = 2;

        public int GetFooterSize()
        {
            // Gives zero when no records of any kind are counted, so a frame without footer data
            // adds no bytes. For example, 1 face and 2 ANPR records give 52 + 340 + 2*44 = 480.
            if (mTwo_point_count <= 0 && mFace_info_count <= 0 && mANPR_info_count <= 0)
            {
                return 0;
            }
            return FRAME_FOOTER_InfoStruct_SIZE + FRAME_FOOTER_TwoPointMarkStruct_SIZE * mTwo_point_count + FRAME_FOOTER_FaceInfoStruct_SIZE * mFace_info_count + FRAME_FOOTER_ANPRInfoStruct_SIZE * mANPR_info_count;
        }

        /// <summary>
        /// Returns mFrameSize on success, or a negative code: -1 null buffer or zero size, -2 size
        /// outside the header or the buffer, -3 marker mismatch, -4 total size not equal to
        /// frame_size, -5 no record size set, -6 bad sizes or a record running past mTotalSize.
        /// </summary>
        public int UnPacket(byte[] frame_buf, int frame_size)
        {   
            if(frame_buf == null || frame_size == 0)
            {
                return -1;
            }
            if(frame_size < FRAME_FOOTER_InfoStruct_SIZE || frame_size > frame_buf.Length)
            {
                return -2;
            }

            // The header occupies the last 52 bytes of the used part of the buffer, and the first
            // 16 bytes (the reserved ints) are skipped unread. For frame_size 1000, reading starts
            // at 948 + 16 = 964.
            int index = frame_size - FRAME_FOOTER_InfoStruct_SIZE;
            index += (INT_SIZE * 4);
            mInfo.mANPRInfoSize = BitConverter.ToInt32(frame_buf, index);
            index += INT_SIZE;
            mInfo.mANPRInfoTotalSize = BitConverter.ToInt32(frame_buf, index);
            index += INT_SIZE;
            mInfo.mFaceInfoSize = BitConverter.ToInt32(frame_buf, index);
            index += INT_SIZE;
            mInfo.mFaceInfoTotalSize = BitConverter.ToInt32(frame_buf, index);
            index += INT_SIZE;
            mInfo.mTwoPointMarkSize = BitConverter.ToInt32(frame_buf, index);
            index += INT_SIZE;
            mInfo.mTwoPointMarkTotalSize = BitConverter.ToInt32(frame_buf, index);
            index += INT_SIZE;
            mInfo.mFrameSize = BitConverter.ToInt32(frame_buf, index);
            index += INT_SIZE;
            mInfo.mTotalSize = BitConverter.ToInt32(frame_buf, index);
            index += INT_SIZE;
            mInfo.mPostamble = BitConverter.ToInt32(frame_buf, index);

            // The marker is checked before any size field is used, so a buffer without a footer is
            // rejected before counts are derived from its bytes.
            if(mInfo.mPostamble != FRAME_FOOTER_Postamble)
            {
                return -3;
            }
            if(mInfo.mTotalSize != frame_size)
            {
                return -4;
            }
            if(mInfo.mTwoPointMarkSize <=0 && mInfo.mFaceInfoSize <=0 && mInfo.mANPRInfoSize <= 0)
            {
                return -5;
            }
            // Record sizes must be non-negative, and the frame data must fit inside the total, so
            // the aligned start offset below begins within mTotalSize.
            if(mInfo.mTwoPointMarkSize < 0 || mInfo.mFaceInfoSize < 0 || mInfo.mANPRInfoSize < 0 ||
                mInfo.mFrameSize < 0 || mInfo.mFrameSize > mInfo.mTotalSize)
            {
                return -6;
            }
            // Each count is that kind's total bytes divided by its per-record size using integer
            // division; a zero record size gives a zero count instead of a division by zero. A
            // total of 680 with size 340 gives 2 face records.
            mTwo_point_count = mInfo.mTwoPointMarkSize != 0 ? mInfo.mTwoPointMarkTotalSize / mInfo.mTwoPointMarkSize : 0;
            mFace_info_count = mInfo.mFaceInfoSize != 0 ? mInfo.mFaceInfoTotalSize / mInfo.mFaceInfoSize : 0;
            mANPR_info_count = mInfo.mANPRInfoSize != 0 ? mInfo.mANPRInfoTotalSize / mInfo.mANPRInfoSize : 0;
            
            frame_size = mInfo.mFrameSize;
            // Records start after the frame data rounded up to a multiple of 4: mFrameSize 1001
            // gives 1001 + (4 - 1) % 4 = 1004, while 1000 stays 1000.
            long bufIndex = frame_size + (4 - (frame_size % 4)) % 4;
            if(mTwo_point_count > 0)
            {
                // Two-point marks are stepped over, not stored. The long multiplication keeps a
                // large count times size from overflowing int.
                bufIndex += (long)mTwo_point_count * mInfo.mTwoPointMarkSize;
            }
            // Per-record read size checked against mTotalSize before each face record is read: 8 +
            // 6 + 128 + 128 + 64 = 334 bytes.
            int faceReadSize = INT_SIZE * 2 + SHORT_SIZE * 3 + 128 + 128 + 64;
            for(int i=0; i<mFace_info_count; i++)
            {
                if(bufIndex + faceReadSize > mInfo.mTotalSize)
                {
                    return -6;
                }
                FRAME_FOOTER_FaceInfoStruct faceInfo = new FRAME_FOOTER_FaceInfoStruct();
                index = (int)bufIndex;
                
                faceInfo.mFaceID = BitConverter.ToInt32(frame_buf, index);
                index += INT_SIZE;
                faceInfo.mSimilarity = BitConverter.ToInt16(frame_buf, index);
                index += SHORT_SIZE;
                faceInfo.mListType = BitConverter.ToInt16(frame_buf, index);
                index += SHORT_SIZE;
                faceInfo.mGender = BitConverter.ToInt16(frame_buf, index);
                index += SHORT_SIZE;
                faceInfo.mAge = BitConverter.ToInt16(frame_buf, index);
                index += SHORT_SIZE;
                // Each text field is decoded over its full fixed width and cut at the first zero
                // character, so padding is dropped; a field with no zero keeps all its characters.
                faceInfo.mName = Encoding.UTF8.GetString(frame_buf, index, 128).Split('\0')[0];
                index += 128;
                faceInfo.mNumber = Encoding.UTF8.GetString(frame_buf, index, 128).Split('\0')[0];
                index += 128;
                faceInfo.mTel = Encoding.UTF8.GetString(frame_buf, index, 64).Split('\0')[0];

                mFace_info.Add(faceInfo);

                // The next record is located by the header's record size rather than by the bytes
                // read here, so records can be longer than the fields parsed.
                bufIndex += mInfo.mFaceInfoSize;
            }

            for(int i=0; i<mANPR_info_count; i++)
            {
                if(bufIndex + SHORT_SIZE * 2 > mInfo.mTotalSize)
                {
                    return -6;
                }
                FRAME_FOOTER_ANPRInfoStruct anpr;
                anpr = new FRAME_FOOTER_ANPRInfoStruct();
                index = (int)bufIndex;

                anpr.mByteLen = BitConverter.ToInt16(frame_buf, index);
                index+=SHORT_SIZE;
                anpr.mCharLen = BitConverter.ToInt16(frame_buf, index);
                index+=SHORT_SIZE;
                // The byte length comes from the record itself and is checked against mTotalSize
                // before the array is allocated and copied, so a negative or oversized length
                // returns -6.
                if(anpr.mByteLen < 0 || (long)index + anpr.mByteLen > mInfo.mTotalSize)
                {
                    return -6;
                }
                byte[] stringBuf = new byte[anpr.mByteLen];
                Array.Copy(frame_buf, index, stringBuf, 0, anpr.mByteLen);
                anpr.mData = Encoding.UTF8.GetString(stringBuf);
                mANPR_info.Add(anpr);

                bufIndex += mInfo.mANPRInfoSize;
            }


            // The returned value is the length of the frame data that precedes the aligned footer
            // records.
            return mInfo.mFrameSize;
        }
    }
}
