/*
 * Base for binary record files made of a fixed header followed by equal-sized items. init opens or
 * creates the file and loads the header. A subclass supplies the item size and version and may
 * lengthen the header through getHeaderSize and the header body methods. The base header is a
 * ushort version, a uint item count and a uint item size, followed by one XOR checksum byte as the
 * last header byte. Typed read/write helpers move primitives and fixed-width strings at the
 * current stream position. updateItemCountIfNeeded grows the stored count and rewrites the header
 * together with its checksum.
 */
using System;
using System.IO;
using System.Text;

namespace com.garrarex.AnalyticMod {
    abstract class SerialCtrl {
        /// <summary>
        /// Header bytes: version 2, item count 4, item size 4, checksum 1, so 11 in total with the
        /// checksum at offset 10.
        /// </summary>
        protected const int kBaseHeaderSize = 1 + 2 + 4 + 4;

        protected Context mContext;
        protected Stream mFileStream;
        protected string mFileName;
        protected string mDir;
        /// <summary>
        /// These three fields mirror the values stored in the file header, not values computed from
        /// the file length.
        /// </summary>
        protected ushort mMarkedVersion;
        protected uint mMarkedItemSize;
        protected uint mMarkedItemCount;
        protected bool mIsHeaderValid;


        // +++++++++++++++++ Public +++++++++++++++++
        public SerialCtrl() {}

        public bool init(Context context, string dir, bool isSubDir, string fileName, bool isReadOnly, bool isRemoveIfExist) {
            mContext = context;
            mFileName = fileName;
            // When a context is given and isSubDir is true, dir is taken as relative to the
            // context's data store base path; otherwise it is used as is.
            if(mContext != null && isSubDir != false) {
                mDir = getFullDir(mContext, dir);
            }else{
                mDir = dir;
            }
            string fullFilePath = mDir + mFileName;
            if(!Directory.Exists(mDir)) {
                Directory.CreateDirectory(mDir);
            }

            // Read-only opens require an existing file and let other handles write to it. Writable
            // opens create the file when missing and let other handles only read.
            FileMode fMode = isReadOnly? FileMode.Open : FileMode.OpenOrCreate;
            FileAccess fAcc = isReadOnly? FileAccess.Read : FileAccess.ReadWrite;
            FileShare fShare = isReadOnly? FileShare.ReadWrite : FileShare.Read;

            if(fAcc == FileAccess.Read && !File.Exists(fullFilePath)) {
                return false;
            }
            if(isReadOnly == false) {
                // The existing file is renamed to ".old", replacing any earlier backup, so
                // OpenOrCreate below starts a fresh empty file.
                if(isRemoveIfExist && File.Exists(fullFilePath)) {
                    if(File.Exists(fullFilePath + ".old")) {
                        File.Delete(fullFilePath + ".old");
                    }
                    File.Move(fullFilePath, fullFilePath + ".old");
                }
            }
            
            try {
                mFileStream = new FileStream(fullFilePath, fMode, fAcc, fShare);
            }catch {
                mFileStream = null;
            }
            if(mFileStream == null) {
                return false;
            }

            // A header that fails its checksum is only logged and recorded in mIsHeaderValid; init
            // still returns true, so callers must check that flag.
            mIsHeaderValid = loadHeader();
            if(!mIsHeaderValid && mContext != null) {
                mContext.mEngLog.log("Header checksum error detected! File : {0}", mFileName);
            }

            return true;
        }

        public static string getFullFilePath(Context context, string subPath, string fileName) {
            string roomBasePath = context.mInfoUser.mDataStoreManager.getBasePath();
            return roomBasePath + subPath + fileName;
        }
        public static string getFullDir(Context context, string subPath) {
            string roomBasePath = context.mInfoUser.mDataStoreManager.getBasePath();
            return roomBasePath + subPath;
        }
        public void close() {
            mFileStream.Close();
            mFileStream = null;
        }
        public bool checkLengthValid() {
            int itemCount = getItemCount();
            int itemSize = (int)getItemSize();
            // False when the file holds more or fewer whole items than the header records, or when
            // the subclass's current item size differs from the stored one.
            return itemCount == mMarkedItemCount && itemSize == mMarkedItemSize;
        }
        public int getItemCount() {
            int headerSize = getHeaderSize();
            if(mMarkedItemSize == 0 || mFileStream.Length < headerSize) {
                return 0;
            }
            // For header 11, item size 8 and file length 43: (43 - 11) / 8 = 4 items. A trailing
            // partial item is dropped by the integer division.
            return (int)((mFileStream.Length - headerSize) / (long)mMarkedItemSize);
        }

        /// <summary>
        /// Opens the file on its own handle without init and reads the first two bytes as the
        /// version. It returns 0 when the file is missing or shorter than two bytes, or when
        /// opening or reading throws.
        /// </summary>
        public static ushort readVersion(Context context, string dir, bool isSubDir, string fileName) {
            string dirFull;
            if(context != null && isSubDir != false) {
                dirFull = getFullDir(context, dir);
            }else{
                dirFull = dir;
            }
            string pathFull = dirFull + fileName;
            if(!File.Exists(pathFull)) {
                return 0;
            }

            ushort version = 0;
            try {
                using(FileStream fileStream = new FileStream(pathFull, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    byte[] buffer = new byte[2];
                    int readCnt = fileStream.Read(buffer, 0, 2);
                    if(readCnt == 2) {
                        version = BitConverter.ToUInt16(buffer, 0);
                    }
                    fileStream.Close();
                }
            }catch {
                version = 0;
            }
            return version;
        }

        // ++++++++++++++++++ Helpers ++++++++++++++++++
        protected abstract uint getItemSize();
        protected abstract ushort getVersion();
        protected virtual int getHeaderSize() {
            return kBaseHeaderSize;
        }

        protected virtual void updateHeaderBody() {
            // Rewrites the body from offset 0 and leaves the stream just past the item size, not
            // at the caller's former position.
            mFileStream.Seek(0, SeekOrigin.Begin);
            write(mMarkedVersion);
            write(mMarkedItemCount);
            write(mMarkedItemSize);
        }
        protected virtual void loadHeaderBody() {
            int headerSize = kBaseHeaderSize;
            // A file shorter than a base header, such as a newly created one, gets its header
            // values from the subclass, with a count of 0, and nothing is read from disk.
            if(mFileStream.Length < headerSize) {
                mMarkedVersion = getVersion();
                mMarkedItemSize = getItemSize();
                mMarkedItemCount = 0;
                return;
            }

            mFileStream.Seek(0, SeekOrigin.Begin);
            mMarkedVersion   = read((ushort)0);
            mMarkedItemCount = read((uint)0);
            mMarkedItemSize  = read((uint)0);
        }

        protected bool loadHeader() {
            loadHeaderBody();
            int headerSize   = getHeaderSize();
            int dataLen      = headerSize - 1;
            
            // A file too short to hold a header counts as valid. Otherwise every header byte
            // except the last is XORed and compared with that last byte.
            return mFileStream.Length < headerSize || verifyChecksum(0, dataLen, dataLen);
        }
        protected bool updateHeader() {
            updateHeaderBody();
            int headerSize   = getHeaderSize();
            int dataLen      = headerSize - 1;

            // After this the stream sits just past the checksum byte, so callers must seek again
            // before writing items.
            return insertChecksum(0, dataLen, dataLen);
        }
        protected bool insertChecksum(int dataOffset, int dataLen, int checksumPos) {
            mFileStream.Seek(dataOffset, SeekOrigin.Begin);
            // The data is read into the shared 1024-byte mBuffer, so dataLen must not exceed its
            // length.
            int realLen = mFileStream.Read(mBuffer, 0, dataLen);
            if(realLen != dataLen) {
                return false;
            }

            byte checksum = 0;
            for(int i = 0; i < dataLen; ++i) {
                checksum ^= mBuffer[i];
            }
            // The XOR of all bytes is further XORed with the byte value of 'O', so an all-zero
            // header does not have a zero checksum.
            checksum ^= (byte)'O';

            mFileStream.Seek(checksumPos, SeekOrigin.Begin);
            mFileStream.WriteByte(checksum);
            return true;
        }
        protected bool verifyChecksum(int dataOffset, int dataLen, int checksumPos) {
            mFileStream.Seek(dataOffset, SeekOrigin.Begin);
            int realLen = mFileStream.Read(mBuffer, 0, dataLen);
            if(realLen != dataLen) {
                return false;
            }

            byte checksum = 0;
            for(int i = 0; i < dataLen; ++i) {
                checksum ^= mBuffer[i];
            }
            checksum ^= (byte)'O';

            mFileStream.Seek(checksumPos, SeekOrigin.Begin);
            // At end of file ReadByte returns -1, which never equals a byte, so a missing checksum
            // byte fails the check.
            return mFileStream.ReadByte() == checksum;
        }

        /// <summary>
        /// Each read overload returns its def argument instead of a value when the stream ends
        /// before enough bytes are available.
        /// </summary>
        protected bool read(bool def) {
            int byteVal = mFileStream.ReadByte();
            if(byteVal == -1) {
                return def;
            }
            return byteVal == 0? false : true;
        }
        protected byte read(byte def) {
            int byteVal = mFileStream.ReadByte();
            if(byteVal == -1) {
                return def;
            }
            return (byte)byteVal;
        }
        protected ushort read(ushort def) {
            int readCnt = mFileStream.Read(mBuffer, 0, 2);
            if(readCnt == 2) {
                return BitConverter.ToUInt16(mBuffer, 0);
            }
            return def;
        }
        protected short read(short def) {
            int readCnt = mFileStream.Read(mBuffer, 0, 2);
            if(readCnt == 2) {
                return BitConverter.ToInt16(mBuffer, 0);
            }
            return def;
        }
        protected uint read(uint def) {
            int readCnt = mFileStream.Read(mBuffer, 0, 4);
            if(readCnt == 4) {
                return BitConverter.ToUInt32(mBuffer, 0);
            }
            return def;
        }
        protected long read(long def) {
            int readCnt = mFileStream.Read(mBuffer, 0, 8);
            if(readCnt == 8) {
                return BitConverter.ToInt64(mBuffer, 0);
            }
            return def;
        }
        protected string read(string def, int size) {
            int readCnt = mFileStream.Read(mBuffer, 0, size);
            if(readCnt == size) {
                UTF8Encoding enc = new UTF8Encoding();
                // The field is a fixed width; NUL padding written by write(string, size) is
                // trimmed from both ends after decoding.
                return enc.GetString(mBuffer, 0, size).Trim(new char[]{'\0'});
            }
            return def;
        }
        protected float read(float def) {
            int readCnt = mFileStream.Read(mBuffer, 0, 4);
            if(readCnt == 4) {
                return BitConverter.ToSingle(mBuffer, 0);
            }
            return def;
        }
        protected byte[] readByteArr(int size) {
            int readCnt = mFileStream.Read(mBuffer, 0, size);
            if(readCnt == size) {
                // The shared mBuffer itself is returned, so its contents are overwritten by the
                // next read or checksum call.
                return mBuffer;
            }
            return null;
        }

        protected void write(bool val) {
            mFileStream.WriteByte((byte)(val? 1 : 0));
        }
        protected void write(byte val) {
            mFileStream.WriteByte(val);
        }
        protected void write(ushort val) {
            byte[] buffer = getBytes(val);
            mFileStream.Write(buffer, 0, buffer.Length);
        }
        protected void write(short val) {
            byte[] buffer = getBytes(val);
            mFileStream.Write(buffer, 0, buffer.Length);
        }
        protected void write(uint val) {
            byte[] buffer = getBytes(val);
            mFileStream.Write(buffer, 0, buffer.Length);
        }
        protected void write(long val) {
            byte[] buffer = getBytes(val);
            mFileStream.Write(buffer, 0, buffer.Length);
        }
        protected void write(string val, int size) {
            UTF8Encoding enc = new UTF8Encoding();
            // Writes exactly size bytes: encoded bytes beyond size are cut off and shorter text is
            // padded with zeros, so "ab" with size 4 becomes 'a', 'b', 0, 0.
            byte [] dupBuff = new byte[size];
            byte [] valBuff = enc.GetBytes(val);
            for(int i = 0; i < dupBuff.Length; ++i) {
                if(i < valBuff.Length)	dupBuff[i] = valBuff[i];
                else					dupBuff[i] = 0;
            }
            
            mFileStream.Write(dupBuff, 0, size);
        }
        protected void write(byte[] val, int size) {
            mFileStream.Write(val, 0, size);
        }
        protected void write(float val) {
            byte[] buffer = getBytes(val);
            mFileStream.Write(buffer, 0, buffer.Length);
        }
        protected void writeZeros(int len) {
            byte[] zeros = new byte[len];
            mFileStream.Write(zeros, 0, len);
        }


        /// <summary>
        /// Scratch space shared by every read and by the checksum methods; it caps the byte length
        /// any single read can request.
        /// </summary>
        protected byte[] mBuffer = new byte[1024];
        protected byte[] getBytes(float val) {
            // Unlike the integer overloads below, the float bytes come from BitConverter in the
            // machine's byte order.
            return BitConverter.GetBytes(val);
        }
        protected byte[] getBytes(ushort val) {
            byte[] conRes = new byte[2];
            // Low byte first: 0x1234 becomes {0x34, 0x12}.
            conRes[1] = (byte)(val >> 8);
            conRes[0] = (byte)(val & 0xFF);
            return conRes;
        }
        protected byte[] getBytes(short val) {
            byte[] conRes = new byte[2];
            conRes[1] = (byte)(val >> 8);
            conRes[0] = (byte)(val & 0xFF);
            return conRes;
        }
        protected byte[] getBytes(uint val) {
            byte[] conRes = new byte[4];
            conRes[3] = (byte)((val >> 24) & 0xFF);
            conRes[2] = (byte)((val >> 16) & 0xFF);
            conRes[1] = (byte)((val >> 8)  & 0xFF);
            conRes[0] = (byte)((val >> 0)  & 0xFF);
            return conRes;
        }
        protected byte[] getBytes(long val) {
            byte[] conRes = new byte[8];
            conRes[7] = (byte)((val >> 56) & 0xFF);
            conRes[6] = (byte)((val >> 48) & 0xFF);
            conRes[5] = (byte)((val >> 40) & 0xFF);
            conRes[4] = (byte)((val >> 32) & 0xFF);
            conRes[3] = (byte)((val >> 24) & 0xFF);
            conRes[2] = (byte)((val >> 16) & 0xFF);
            conRes[1] = (byte)((val >> 8)  & 0xFF);
            conRes[0] = (byte)((val >> 0)  & 0xFF);
            return conRes;
        }

        protected void updateItemCountIfNeeded(int itemIdx) {
            // itemIdx is zero-based, so writing item 5 while the count is 3 raises the count to 6
            // and rewrites the header. The count only ever grows here, and the stream position
            // ends up after the header checksum.
            if(mMarkedItemCount < itemIdx + 1) {
                mMarkedItemCount = (uint)(itemIdx + 1);
                updateHeader();
            }
        }
    }
}
