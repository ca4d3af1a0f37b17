/*
 * Keeps the latest two frames of each engine and, when the counts section of that engine's XML
 * result changes, hands both frames to a worker thread that saves them as JPEG files. The two
 * slots alternate, so the newer frame overwrites the older one. Files go under numbered folders
 * below the Snap folder, whose size is checked at most once a minute. Once the current folder
 * reaches 100 MB the next of 20 folder ids is used and emptied, and the id is written to conf.dat
 * so a restart resumes from the same folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;

namespace com.garrarex.AnalyticMod
{
    class SnapshotControl
    {
        /// <summary>
        /// Two frame slots; mCurIdx is the slot the next frame is written into.
        /// </summary>
        class ImgSet
        {
            public Img[] mImgs = new Img[2];
            public int mCurIdx = 0;

            public ImgSet()
            {
                for( int i = 0; i < mImgs.Length; ++i )
                {
                    mImgs[i] = new Img();
                    mImgs[i].clear();
                }
            }

            public class Img
            {
                public byte[] mBuf;
                public DateTime mTime;
                public int mW, mH;

                public void clear()
                {
                    this.mTime = System.DateTime.MinValue;
                    this.mW = this.mH = 0;
                    this.mBuf = null;
                }

                /// <summary>
                /// Reallocates only when the frame size changes, so same-sized frames reuse one
                /// buffer.
                /// </summary>
                public void updateImgBufIfNeeded( int size )
                {
                    if( mBuf == null || mBuf.Length != size )
                    {
                        this.mBuf = new byte[size];
                    }
                }
            }
        }

        Context mContext;
        ThreadManager mThreadManager;
        /// <summary>
        /// mCurImgIdx is not used for slot selection; each ImgSet keeps its own current slot in
        /// mCurIdx.
        /// </summary>
        int mCurImgIdx = 0;
        /// <summary>
        /// Base folder for all snapshot subfolders and conf.dat.
        /// </summary>
        string mSaveDir;
        /// <summary>
        /// Current rotation folder id, 0–19 during rotation.
        /// </summary>
        int mFolderId;

        private EngLog mLog;

        public SnapshotControl( Context context )
        {
            mContext = context;
            mThreadManager = mContext.mThreadManager;
            mLog = mContext.mEngLog;

            for( int i=0; i<mImgSets.Length; ++i )
            {
                mImgSets[i] = null;
            }

            // Created hidden if absent; must exist before loadConfig reads conf.dat from it.
            mSaveDir = mContext.mInfoUser.mDataStoreManager.getBasePath() + "Snap\\";
            if( !Directory.Exists( mSaveDir ) )
            {
                DirectoryInfo tmpDirInfo;
                tmpDirInfo = Directory.CreateDirectory( mSaveDir );
                tmpDirInfo.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
            }
            loadConfig();
        }

        /// <summary>
        /// Save "begin" and "end" snapshots for event.
        /// Must call embedAnalyticsToImageSource and then imgGetBuffer.
        /// </summary>
        public void process( string xmlResult, AnalyticEngineWrapper engine, int engId, int camId, int w, int h, DateTime time )
        {
            // Recreated lazily, including after each handoff, which sets the entry to null.
            if( mImgSets[engId] == null )
            {
                mImgSets[engId] = new ImgSet();
            }

            int curIdx = mImgSets[engId].mCurIdx;
            int otherIdx = curIdx >= 1 ? 0 : 1;

            // Update ImgSet
            ImgSet.Img curImg = mImgSets[engId].mImgs[curIdx];
            ImgSet.Img otherImg = mImgSets[engId].mImgs[otherIdx];
            DateTime otherTime = otherImg.mTime;
            // The current slot is refreshed only when the other slot's frame is at least one
            // second older. This keeps the pair at least a second apart. The first call always
            // refreshes because the other slot's time is MinValue.
            if( time.Subtract( otherTime ).TotalSeconds >= 1 ) // over 1 secs
            {
                // Update image buffer
                curImg.updateImgBufIfNeeded( w * h * 3 );
                engine.imgGetBuffer( engId, camId, curImg.mBuf );
                curImg.mTime = time;
                curImg.mW = w;
                curImg.mH = h;

                // Update img set
                mImgSets[engId].mCurIdx = otherIdx;
            }

            // Save snapshot when count change.
            string xmlCountStr = getCountStr( xmlResult );
            // The first result stores a baseline. After a change the baseline is cleared, so the
            // next call stores a new baseline rather than comparing, and two consecutive calls
            // cannot both trigger a save.
            if( mLastCountStrs[engId] == null )
            {
                mLastCountStrs[engId] = xmlCountStr;
            }
            else
            {
                if( !mLastCountStrs[engId].Equals( xmlCountStr ) )
                {
                    // This count change, try to save two snapshot.
                    ImgSet tmpImgSet = mImgSets[engId];
                    // The set is detached before the handoff, so the worker owns it and new
                    // captures go into a fresh set.
                    mImgSets[engId] = null; // Reset tmp to NULL
                    mThreadManager.add( onSaveSnapshot, engId + "", tmpImgSet );

                    mLastCountStrs[engId] = null;
                }
            }
        }
        private int getOtherImgIdx()
        {
            if( this.mCurImgIdx >= 1 )
                return 0;
            return 1;
        }

        /// <summary>
        /// Returns the text from "&lt;counts&gt;" through "&lt;/counts&gt;" inclusive, or an empty
        /// string if either tag is missing. Example:
        /// "&lt;r&gt;&lt;counts&gt;3&lt;/counts&gt;&lt;/r&gt;" gives
        /// "&lt;counts&gt;3&lt;/counts&gt;".
        /// </summary>
        private string getCountStr( string xmlResult )
        {
            int keyBegin = xmlResult.IndexOf( "<counts>" );
            int keyEnd = xmlResult.IndexOf( "</counts>" );
            if( keyBegin < 0 || keyEnd < 0 )
            {
                return "";
            }
            return xmlResult.Substring( keyBegin, keyEnd - keyBegin + "</counts>".Length );
        }

        private void onSaveSnapshot( string engId, object imgSetObj )
        {
            ImgSet imgSet = (ImgSet)imgSetObj;
            for( int i = 0; i < 2; ++i ) // begin / end
            {
                // A slot never filled still has MinValue and is skipped, so a set may yield one
                // file or none.
                if( imgSet.mImgs[i].mTime == DateTime.MinValue ) continue;

                // Runs before each image, so the folder may rotate between the begin and end
                // frames.
                checkDir();

                Image img = Context.byteArrayToImage( imgSet.mImgs[i].mBuf, imgSet.mImgs[i].mBuf.Length,
                    imgSet.mImgs[i].mW, imgSet.mImgs[i].mH );

                // Create engId folder if needed.
                string engIdDir = this.getCurSnapDir() + engId + "\\";
                if( !Directory.Exists( engIdDir ) )
                {
                    Directory.CreateDirectory( engIdDir );
                }

                // Save img.
                string timeStr = imgSet.mImgs[i].mTime.ToString( "yyyyMMdd_HHmmss" );
                string filePath = string.Format( "{0}{1}.jpg", engIdDir, timeStr );
                img.Save( filePath, System.Drawing.Imaging.ImageFormat.Jpeg );
                img.Dispose();
            }
        }
        
        /// <summary>
        /// A missing file, an unreadable file or a non-numeric first line leaves the folder id at
        /// 0; all exceptions are swallowed.
        /// </summary>
        private void loadConfig()
        {
            this.mFolderId = 0;
            try
            {
                String confFile = this.mSaveDir + "conf.dat";
                if( !File.Exists( confFile ) )
                {
                    return;
                }

                string[] lines = File.ReadAllLines( confFile );
                if( lines.Length >= 1 )
                {
                    try
                    {
                        mFolderId = int.Parse( lines[0] );
                    }
                    catch( Exception ) { }
                }
            }
            catch( Exception ) { }
        }
        /// <summary>
        /// Writes the folder id as the only line of conf.dat.
        /// </summary>
        private void saveConfig()
        {
            List<string> lines = new List<string>();
            lines.Add( mFolderId + "" );
            File.WriteAllLines( this.mSaveDir + "conf.dat", lines.ToArray() );
        }
        /// <summary>
        /// The current folder is created on every call. The size check is limited to once a minute
        /// by mLastDirCheckTime, which starts at MinValue so the first check runs.
        /// </summary>
        private void checkDir()
        {
            DateTime now = DateTime.Now;
            // Check dir size once per minute.
            String curDir = this.getCurSnapDir();
            if( !Directory.Exists( curDir ) )
            {
                Directory.CreateDirectory( curDir );
            }

            if( now.Subtract( this.mLastDirCheckTime ).TotalMinutes < 1 ) return;


            long dirSize = getDirSize( curDir );
            // Sizes are logged in decimal megabytes (1,000,000 bytes).
            mLog.log( "Snapsot check directory size : {0}M", dirSize / 1000000 );

            if( dirSize >= 100 * 1000000 )
            {
                // Ids wrap from 19 to 0, and the folder being reused is emptied first.
                mFolderId++;
                if( this.mFolderId >= 20 )
                {
                    this.mFolderId = 0;
                }

                curDir = this.getCurSnapDir();
                if( !Directory.Exists( curDir ) )
                {
                    Directory.CreateDirectory( curDir );
                }

                dirSize = getDirSize( curDir );
                if( dirSize > 0 )
                {
                    removeAllFiles( curDir );
                }

                saveConfig();

                mLog.log( "Snapsot directory changed!" );
            }

            this.mLastDirCheckTime = now;
        }
        private string getCurSnapDir()
        {
            return string.Format( "{0}Snap{1:000}\\", mSaveDir, mFolderId );
        }

        /// <summary>
        /// Counts files directly in the folder and in its immediate subfolders, which hold the
        /// per-engine files; deeper levels are not counted.
        /// </summary>
        private static long getDirSize( string inDir )
        {
            long ret = 0;

            String[] fileNames;

            // sub dir
            fileNames = System.IO.Directory.GetFiles( inDir );
            foreach( String fileName in fileNames )
            {
                FileInfo fi = new FileInfo( fileName );
                ret += fi.Length;
            }


            // sub sub dir
            {
                string[] dirNames = System.IO.Directory.GetDirectories( inDir );
                foreach( String dirName in dirNames )
                {
                    fileNames = System.IO.Directory.GetFiles( dirName );
                    foreach( String fileName in fileNames )
                    {
                        FileInfo fi = new FileInfo( fileName );
                        ret += fi.Length;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Deletes files at the same two levels, then each emptied subfolder. Errors are ignored,
        /// and Directory.Delete fails on a subfolder that still has contents.
        /// </summary>
        private static void removeAllFiles( String inDir )
        {
            String[] fileNames;

            // sub dir
            fileNames = System.IO.Directory.GetFiles( inDir );
            foreach( String fileName in fileNames )
            {
                try
                {
                    System.IO.File.Delete( fileName );
                }
                catch( Exception ) { }
            }


            // sub sub dir
            {
                string[] dirNames = System.IO.Directory.GetDirectories( inDir );
                foreach( String dirName in dirNames )
                {
                    fileNames = System.IO.Directory.GetFiles( dirName );
                    foreach( String fileName in fileNames )
                    {
                        try
                        {
                            System.IO.File.Delete( fileName );
                        }
                        catch( Exception ) { }
                    }

                    try
                    {
                        System.IO.Directory.Delete( dirName );
                    }
                    catch( Exception ) { }
                }
            }
        }

        /// <summary>
        /// One frame pair per engine id, so engId must be 0–15.
        /// </summary>
        private ImgSet[] mImgSets = new ImgSet[16];

        /// <summary>
        /// Last counts section seen per engine; null means the next result becomes the baseline.
        /// </summary>
        private string[] mLastCountStrs = new string[16];

        private DateTime mLastDirCheckTime = DateTime.MinValue;
    }
}
