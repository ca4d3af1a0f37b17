/*
 * Reads and writes site records in the site-info file, using two fixed layouts. The current
 * version-101 layout has 168 bytes per record and holds a feature mask, an encoded password and
 * registration code, and 40 reserved zero bytes. The version-100 layout has 118 bytes per record,
 * with a single enabled flag and no registration code. DataStoreManager.updateDatabase uses the
 * old layout to read old files before writing them again in the current one. Both layouts encode
 * the password fields with the static Encryption methods and key 17, and each record ends with a
 * checksum byte.
 */
using System;
using System.IO;
using System.Text;

namespace com.garrarex.AnalyticMod
{
    class SerialCtrlSiteInfo : SerialCtrl
    {
        public static ushort kVersion = 101;

        protected override uint getItemSize()
        {
            return 168;
        }

        protected override ushort getVersion()
        {
            return kVersion;
        }
        
        public bool loadSiteInfoItem(int idx, SiteInfoItem item)
        {
            int itemSize = (int)getItemSize();
            // Record idx starts at the header size plus idx times 168.
            int pos = getHeaderSize() + idx * itemSize;

            if (pos + itemSize > mFileStream.Length)
                return false;

            mFileStream.Seek(pos, SeekOrigin.Begin);

            item.mEngId = read((ushort)0);
            item.mSerial = read("", 10);
            item.mCamId = read((ushort)0);

            // One byte carries the enabled features as a mask, which SiteInfoItem unpacks.
            byte enableMask = read((byte)0);
            item.setEnableMask(enableMask);

            item.mUrl = read("", 50);
            item.mUserName = read("", 32);

            byte[] tempBytes = readByteArr(20);

            // A null result skips decoding and leaves the password empty.
            if (tempBytes != null)
            {
                byte[] tempBytes2 = new byte[20];
                Encryption.Decrypt(17, tempBytes, 20, ref tempBytes2);
                // Encrypt fills the bytes past a short password with bare key bytes. These decode
                // to zeros here, so trimming NULs leaves the original text.
                item.mPwd = (new ASCIIEncoding().GetString(tempBytes2, 0, 20)).Trim('\0');
            }
            else
            {
                item.mPwd = "";
            }

            byte[] tempBytes3 = readByteArr(10);
            bool isExist = false;

            for (int i = 0; i < 10; i++)
            {
                // A field of all zero bytes means no registration code was stored, and decoding is
                // skipped.
                if (tempBytes3[i] != '\0')
                {
                    isExist = true;
                    break;
                }
            }

            if (isExist == true)
            {
                byte[] tempBytes4 = new byte[10];
                Encryption.Decrypt(17, tempBytes3, 10, ref tempBytes4);
                item.mRegCode = (new ASCIIEncoding().GetString(tempBytes4, 0, 10)).Trim('\0');
            }
            else
            {
                item.mRegCode = "";
            }

            // The first 167 bytes are checked against the checksum kept in the last byte.
            int checkSumSize = itemSize - 1;

            return verifyChecksum(pos, checkSumSize, pos + checkSumSize);
        }

        public bool saveSiteInfoItem(int idx, SiteInfoItem item)
        {
            int itemSize = (int)getItemSize();
            int pos = getHeaderSize() + idx * itemSize;

            mFileStream.Seek(pos, SeekOrigin.Begin);
            write((ushort)item.mEngId);
            write(item.mSerial, 10);
            write((ushort)item.mCamId);

            byte enableMask = item.getEnableMask();
            write(enableMask);

            write(item.mUrl, 50);
            write(item.mUserName, 32);

            // The password is encoded as ASCII over a fixed 20 bytes, so a longer password is cut
            // to 20 characters.
            byte[] tempBytes = (new ASCIIEncoding()).GetBytes(item.mPwd);
            byte[] tempBytes2 = new byte[20];
            Encryption.Encrypt(17, tempBytes, 20, ref tempBytes2);
            write(tempBytes2, 20);

            byte[] tempBytes3;
            tempBytes3 = (new ASCIIEncoding()).GetBytes(item.mRegCode);

            byte[] tempBytes4 = new byte[10];
            // Registration codes are cut or padded to 10 bytes in the same way.
            Encryption.Encrypt(17, tempBytes3, 10, ref tempBytes4);
            write(tempBytes4, 10);

            // Record size check: 2 + 10 + 2 + 1 + 50 + 32 + 20 + 10 + 40 = 167 bytes, and the
            // checksum byte makes 168.
            writeZeros(40);

            int checkSumSize = itemSize - 1;
            insertChecksum(pos, checkSumSize, pos + checkSumSize);

            updateItemCountIfNeeded(idx);
            updateHeader();

            return true;
        }//saveSiteInfoItem()
    }

    //For updating Database!! Use this version scehema...
    class SerialCtrlSiteInfo100 : SerialCtrl
    {
        /// <summary>
        /// DataStoreManager.updateDatabase compares a file's version with this value to find files
        /// in this layout.
        /// </summary>
        public static ushort kVersion = 100;

        protected override uint getItemSize()
        {
            return 118; 
        }

        protected override ushort getVersion()
        {
            return kVersion;
        }

        public bool loadSiteInfoItem(int idx, SiteInfoItem item)
        {
            int itemSize = (int)getItemSize();
            int pos = getHeaderSize() + idx * itemSize;

            if (pos + itemSize > mFileStream.Length)
                return false;

            mFileStream.Seek(pos, SeekOrigin.Begin);

            item.mEngId = read((ushort)0);
            item.mSerial = read("", 10);
            item.mCamId = read((ushort)0);
            // The single enabled flag takes the one byte that the current layout uses for its
            // feature mask.
            item.mEnabled = read(false);
            item.mUrl = read("", 50);
            item.mUserName = read("", 32);

            byte[] tempBytes = readByteArr(20);

            if (tempBytes != null)
            {
                byte[] tempBytes2 = new byte[20];
                Encryption.Decrypt(17, tempBytes, 20, ref tempBytes2);
                item.mPwd = (new ASCIIEncoding().GetString(tempBytes2, 0, 20)).Trim('\0');
            }
            else
            {
                item.mPwd = "";
            }

            int checkSumSize = itemSize - 1;

            return verifyChecksum(pos, checkSumSize, pos + checkSumSize);
        }

        public bool saveSiteInfoItem(int idx, SiteInfoItem item)
        {
            int itemSize = (int)getItemSize();
            int pos = getHeaderSize() + idx * itemSize;

            mFileStream.Seek(pos, SeekOrigin.Begin);
            write((ushort)item.mEngId);
            write(item.mSerial, 10);
            write((ushort)item.mCamId);
            write(item.mEnabled);
            write(item.mUrl, 50);
            write(item.mUserName, 32);

            byte[] tempBytes = (new ASCIIEncoding()).GetBytes(item.mPwd);
            byte[] tempBytes2 = new byte[20];
            Encryption.Encrypt(17, tempBytes, 20, ref tempBytes2);
            write(tempBytes2, 20);

            // Record size check: 2 + 10 + 2 + 1 + 50 + 32 + 20 = 117 bytes, and the checksum byte
            // makes 118.
            int checkSumSize = itemSize - 1;
            insertChecksum(pos, checkSumSize, pos + checkSumSize);

            updateItemCountIfNeeded(idx);
            updateHeader();

            return true;
        }//saveSiteInfoItem()
    }
}
