/*
 * Classifies a server address as one of several ServerType values. startDetect hands the url to a
 * GarraRexSureLink resolver, whose completion callback onSlinkDone either reports kCannotResolve
 * at once or stores the resolved ip, port and url type and starts a worker thread. That thread
 * opens a TCP connection, sends a fixed text query, picks the type from the reply and reports it
 * through the same callback. The callback therefore runs on the resolver's or the worker's thread,
 * not the caller's. stopDetect sets a flag that the worker checks once after connecting, then
 * waits briefly for the thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using MelveTix;
using CommonClass;

namespace GarraRex
{
    class ServerTypeDetector
    {
        public delegate void OnDetectDone(ServerType type);

        private OnDetectDone mOnDetectDoneCallback;
        private Thread mDetectThd;
        private string mInUrl;
        private string mResolvedIp;
        private int mResolvedPort;
        private int mResolvedUrlType;
        private bool mIsStop;
        private byte[] mRecvBuf;
        
        private GarraRexSureLink mSlink;
        private GarraRexSureLink.OnResolveDone resolveDoneDel;

        /// <summary>
        /// 得到解析出来的地址（如果动态解析，url为域名的情况下，获取到是是域名）
        /// </summary>
        public string getResultUrl()
        {
            string rtnUrl = mResolvedIp;
            if (mResolvedPort > 0)
            {
                rtnUrl += ":" + mResolvedPort;
            }
            return rtnUrl;
        }

        /// <summary>
        /// 当使用外部的slink注册id成功时，需调用该函数设置ip（相当于手动进行了一次slink解析）
        /// </summary>
        public void setResolvedIP(string ip)
        {
            // Only the ip changes; port and url type keep the values from any earlier resolve.
            this.mResolvedIp = ip;
        }

        public bool startDetect(string url, OnDetectDone onDetectDoneCallback)
        {
            // A prior detection is stopped before its thread reference is replaced.
            if (mDetectThd != null)
            {
                stopDetect();
            }
            // The thread is created here but started only in onSlinkDone after a successful
            // resolve, so no thread runs if resolution fails.
            mDetectThd = new Thread(onDetectThd);
            mInUrl = url;
            mOnDetectDoneCallback = onDetectDoneCallback;

            mIsStop = false;

            // The resolver and its delegate are created once and reused across calls.
            if (mSlink == null)
            {
                mSlink = new GarraRexSureLink();
            }
            if (resolveDoneDel == null)
            {
                resolveDoneDel = new GarraRexSureLink.OnResolveDone(onSlinkDone);
            }
            //使用slink解析
            mSlink.resolve(url,resolveDoneDel);

            return true;
        }

        public void stopDetect()
        {
            try
            {
                this.mIsStop = true;
                if (this.mDetectThd != null)
                {
                    // Waits at most 200 ms, so the worker may still be blocked in connect or
                    // receive afterwards; any exception here is swallowed.
                    this.mDetectThd.Join(200);
                    this.mDetectThd = null;
                }
            }
            catch
            {
            }
        }

        private void onSlinkDone(int slinkLastError, int urlType, string ip, int port, long user)
        {
            //通过sdk解析后进行动态监测的检查
            if (slinkLastError < 0)
            {
                ServerType eType = ServerType.kCannotResolve;
                if (this.mOnDetectDoneCallback != null)
                {
                    this.mOnDetectDoneCallback(eType);
                }
            }
            else
            {
                mResolvedIp = ip;
                mResolvedPort = port;
                mResolvedUrlType = urlType;

                mDetectThd.Start();
            }
        }

        private void onDetectThd()
        {
            ServerType eType = ServerType.kUnknownType;
            try
            {
                // Parse throws for a host name, which falls to the outer catch and yields
                // kUnknownType.
                IPAddress ipAddr = IPAddress.Parse(mResolvedIp);
                IPEndPoint ep = new IPEndPoint(ipAddr, mResolvedPort);
                
                Socket socket = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
                try
                {
	                IAsyncResult result = socket.BeginConnect(ep, null, null);
	                // The connect gets 5 seconds; on timeout the callback fires here, and the
	                // return skips the final callback, so the result is reported once.
	                bool success = result.AsyncWaitHandle.WaitOne(5000, true);
	                if (!success)
	                {
	                    socket.Close();
	                    if (mOnDetectDoneCallback != null)
	                    {
	                        mOnDetectDoneCallback(ServerType.kUnknownType);
	                    }
	                    return;
	                }
	                // The stop flag is checked only here, and stopping returns without any
	                // callback.
	                if (mIsStop)
	                {
	                    socket.Close();
	                    return;
	                }
	                byte[] query = System.Text.Encoding.ASCII.GetBytes("set CT command on\r\n");
	                socket.Send(query);
	                // The buffer is allocated once and reused; a single Receive reads at most 1024
	                // bytes of the reply.
	                if (mRecvBuf == null)
	                {
	                    mRecvBuf = new byte[1024];
	                }
                    
	                // A receive timeout throws and ends in kUnknownType via the inner catch.
	                socket.ReceiveTimeout = 2000;
	                int recvCount = socket.Receive(mRecvBuf);//阻塞等待数据返回
	                String resultString = System.Text.Encoding.ASCII.GetString(mRecvBuf, 0, recvCount);//转换成string
	
	                socket.Shutdown(SocketShutdown.Both);
	                socket.Close();
	                // Any reply containing "head" counts as kOemTvtType, and every other reply,
	                // including an empty one, counts as kGarraRexType.
	                if (resultString.Contains("head"))
	                {
	                    eType = ServerType.kOemTelrevexType;
	                }
	                else
	                {
	                    eType = ServerType.kGarraRexType;
	                }
                }
                catch (Exception e)
                {
                    eType = ServerType.kUnknownType;
                    AsyncLogWriter.logCatch(this, e);
                }
             }
            catch (Exception ex)
            {
                eType = ServerType.kUnknownType;
                AsyncLogWriter.logCatch(this, ex);
            }

            // Both the success path and the exception paths reach this callback.
            if (mOnDetectDoneCallback != null)
            {
                mOnDetectDoneCallback(eType);
            }
        }
    }
}
