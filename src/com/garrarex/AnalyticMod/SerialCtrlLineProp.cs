/*
 * Stores one site's counting lines in a file named after a key, in the LineProp folder under the
 * base path. Each line is a fixed 137-byte record that follows a header. The base class writes the
 * header, and this class extends it with four bytes for the highest line id seen. getLinePropSet
 * reads every record and skips those whose checksum fails. saveLineProp writes one record and then
 * refreshes the item count and the header.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace com.garrarex.AnalyticMod
{
    class SerialCtrlLineProp : SerialCtrl
    {
        private const string kSubPath = @"LineProp\";
        uint mLastId = 0;
        string mFilename;

        /// <summary>
        /// Lists the keys that have a line-prop file, as file names without .dat. Returns null, not
        /// an empty array, when the folder does not exist.
        /// </summary>
        public static string[] getAllRecordedKeys(Context context)
        {
            string path = context.mInfoUser.mDataStoreManager.getBasePath() + kSubPath;

            if (Directory.Exists(path))
            {
                string[] lst = Directory.GetFiles(path, "*.dat");
                for (int i = 0; i < lst.Length; i++)
                {
                    lst[i] = Path.GetFileNameWithoutExtension(lst[i]);
                }

                return lst;
            }
            else
            {
                return null;
            }
        }

        public bool init(Context context, string key, bool isReadOnly, bool isRemoveIfExist)
        {
            // Maps a key to <key>.dat inside the LineProp subfolder; for example, key S3 gives
            // LineProp\S3.dat.
            return this.init(context, kSubPath, true, key + ".dat", isReadOnly, isRemoveIfExist);
        }

        public bool isEqualProperty(string key)
        {
            // Compares against the same relative path that init builds for a key, so the manager
            // can tell whether its cached store already serves that key.
            return mFilename == kSubPath + key + ".dat";
        }

        protected override uint getItemSize()
        {
            return 137;
        }

        protected override ushort getVersion()
        {
            return 100;
        }

        /// <summary>
        /// The four extra bytes hold mLastId as a uint.
        /// </summary>
        protected override int getHeaderSize()
        {
            return base.getHeaderSize() + 4;
        }

        protected override void loadHeaderBody()
        {
            base.loadHeaderBody();
            int headerSize = this.getHeaderSize();

            // A file shorter than the full header, such as a new one, starts with a last id of
            // zero.
            if (mFileStream.Length < headerSize)
            {
                mLastId = 0;
                return;
            }

            int offset = base.getHeaderSize() - 1;
            mFileStream.Seek(offset, SeekOrigin.Begin);

            mLastId = this.read((uint)0);
        }

        protected override void updateHeaderBody()
        {
            base.updateHeaderBody();

            // Written after the base header body, into the four bytes that getHeaderSize adds.
            this.write(mLastId);
        }

        public uint getLastId()
        {
            return mLastId;
        }

        public void updateValues(uint lastId)
        {
            // The last id only grows. With mLastId at 5, updateValues(3) changes nothing, while
            // updateValues(7) stores 7 and rewrites the header.
            if (lastId > mLastId)
            {
                mLastId = lastId;
                updateHeader();
            }
        }

        public bool loadLineProp(int idx, LineProp lineProp)
        {
            int itemSize = (int)getItemSize();
            // Records follow the header back to back, so record idx starts at the header size plus
            // idx times 137.
            int pos = getHeaderSize() + idx * itemSize;

            // A record that would run past the end of the file is treated as absent.
            if (pos + itemSize > mFileStream.Length)
                return false;

            mFileStream.Seek(pos, SeekOrigin.Begin);

            lineProp.mLineId = this.read((ushort)0);
            lineProp.mName = this.read("", 100);
            lineProp.mPts[0].mX = this.read((ushort)0);
            lineProp.mPts[0].mY = this.read((ushort)0);
            lineProp.mPts[1].mX = this.read((ushort)0);
            lineProp.mPts[1].mY = this.read((ushort)0);
            lineProp.mCalabration = this.read((ushort)0);
            lineProp.mACalT = this.read(0.0f);
            lineProp.mACalD = this.read(0.0f);
            lineProp.mACalL = this.read(0.0f);
            lineProp.mACalR = this.read(0.0f);

            // The first 136 bytes are checked against the checksum kept in the record's last byte.
            int checkSumSize = itemSize - 1;

            return verifyChecksum(pos, checkSumSize, pos + checkSumSize);
        }

        public bool saveLineProp(int idx, LineProp lineProp)
        {
            int itemSize = (int)getItemSize();
            int pos = getHeaderSize() + idx * itemSize;

            mFileStream.Seek(pos, SeekOrigin.Begin);

            this.write(lineProp.mLineId);
            this.write(lineProp.mName, 100);
            this.write((ushort)lineProp.mPts[0].mX);
            this.write((ushort)lineProp.mPts[0].mY);
            this.write((ushort)lineProp.mPts[1].mX);
            this.write((ushort)lineProp.mPts[1].mY);
            this.write(lineProp.mCalabration);
            this.write(lineProp.mACalT);
            this.write(lineProp.mACalD);
            this.write(lineProp.mACalL);
            this.write(lineProp.mACalR);
            // Eight zero bytes fill the record to 136 bytes: 2 for the id, 100 for the name, 8 for
            // the points, 2 for the calibration and 16 for the four floats.
            this.write((long)0);

            int checkSumSize = itemSize - 1;
            insertChecksum(pos, checkSumSize, pos + checkSumSize);

            // Runs only after the record and its checksum are in place; the header is rewritten
            // last.
            updateItemCountIfNeeded(idx);
            updateHeader();

            return true;
        }//saveLineProp()

        public LinePropSet getLinePropSet()
        {
            LinePropSet linePropSetItem = new LinePropSet();
            linePropSetItem.mLastId = this.getLastId();

            int itemCount = this.getItemCount();
            List<LineProp> lineProps = new List<LineProp>();
            
            for (int i = 0; i < itemCount; i++)
            {
                LineProp lineProp = new LineProp();
                bool result = this.loadLineProp(i, lineProp);

                if (result == true)
                {
                    lineProps.Add(lineProp);
                }
                else
                {
                    // A record with a failing checksum is logged and left out, so the returned
                    // list can be shorter than the item count.
                    mContext.mEngLog.log("Checksum error detected: Line prop with filename : {0}", mFilename);
                }
            }

            mContext.mEngLog.log("Site {0}'s line prop is loaded. Number of line : {1}", mFilename, lineProps.Count);
            linePropSetItem.mLineProps = lineProps;

            return linePropSetItem;
        }
    }
}
