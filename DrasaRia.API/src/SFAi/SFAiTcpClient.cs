/*
 * Talks to a local recognition process over TCP using JSON messages framed between FEEE_ and
 * _EEEF. Creating an SFAIHelper starts a background thread running ReciveMsg, which loops until
 * stop sets m_bStop. initAI must first start the executable if needed and connect m_socket. After
 * that, the public command methods build JObjects and send them through request without waiting
 * for an answer. Replies arrive on the receive thread, are split into frames by getRemaining and
 * are raised through UpdateReceivedDataTextEvent; the requestId from command-200 replies is kept
 * for confirm. A second socket on another port carries weight values from notifyAIWeightChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.IO;
using System.Drawing.Imaging;
using System.Diagnostics;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.TLog;

namespace DrasaRia.API.SFAi
{
    /// <summary>
    /// Both markers are five characters long, which pareseObj's Substring(5, Length - 10) relies
    /// on; PORT serves the command socket and AUTOPORT the weight socket.
    /// </summary>
    internal class globalConst
    {
        public static string PREFIX = "FEEE_";
        public static string SUFFIX = "_EEEF";
        public static string LOCALHOST = "127.0.0.1";
        public static int PORT = 5566;
        public static int AUTOPORT = 5533;
    }

    public class SFAIHelper
    {
        /// <summary>
        /// Stays null until tryConnecting creates it; request, tryConnecting and ReciveMsg all use
        /// it.
        /// </summary>
        protected Socket m_socket = null;
        /// <summary>
        /// Created on demand by notifyAIWeightChange and reset to null when its connect fails.
        /// </summary>
        protected Socket m_AutoTriggrtSocket = null;

        protected string m_appAuth;
        protected string m_exePath;
        /// <summary>
        /// An empty value means no command-200 reply has arrived yet, and confirm refuses to send.
        /// It is written on the receive thread and read on the caller's thread.
        /// </summary>
        protected string m_RequestID = "";
        protected Thread m_AIHelperThread;

        /// <summary>
        /// Checked by the ReciveMsg loop on each pass; setting it does not unblock a Receive call
        /// that is already waiting.
        /// </summary>
        public bool m_bStop = false;
        public string exportFilePath { get; set; }

        public SFAIHelper(string appAuth, string exePath)
        {
            m_appAuth = appAuth;
            m_exePath = exePath;

            // The thread starts before any socket exists and, being a background thread, does not
            // keep the process alive.
            m_AIHelperThread = new Thread(ReciveMsg);
            m_AIHelperThread.IsBackground = true;
            m_AIHelperThread.Start();
        }

        //配置AI参数
        public virtual bool initAI()
        {
            // A missing executable fails before any connection is tried.
            if(!File.Exists(m_exePath))
            {
                return false;
            }

            if (!serverIsRuning())
            {
                Process pp = new Process();
                pp.StartInfo.FileName = m_exePath;
                pp.Start();
                Thread.Sleep(3000);
            }
            // Up to ten connect attempts. If they fail, every matching process is killed and the
            // executable is started once more, followed by ten further attempts.
            if (!tryConnecting(10))
            {
                killProcess();

                Process pp = new Process();
                pp.StartInfo.FileName = m_exePath;
                pp.Start();
                Thread.Sleep(3000);
                if (!tryConnecting(10))
                {
                    return false;
                }
            }
            
            JObject jobject = new JObject();
            jobject["cmd"] = 100;
            jobject["withPic"] = false;
            jobject["appAuth"] = m_appAuth;
            jobject["enableBaseLib"] = false;
            // The outcome of this send is not checked; initAI reports success once the socket is
            // connected.
            request(jobject);

            return true;
        }
        public bool recongnize(int topk)
        {
            // Frees memory through ReleaseMemory before each recognition request.
            ReleaseMemory.GetInstance().DisposeMemory("食方识别");

            JObject jobject = new JObject();
            jobject["cmd"] = 200;
            jobject["topK"] = topk;
            jobject["withPic"] = false;

            // True only means the frame was sent. The recognition result arrives later on the
            // receive thread, which also stores its requestId for confirm.
            return request(jobject);
        }
        public bool confirm(string code, string name)
        {
            // Requires an earlier command-200 reply to have set m_RequestID.
            if (m_RequestID == "")
            {
                return false;
            }

            JObject jobject = new JObject();
            jobject["cmd"] = 201;
            jobject["requestId"] = m_RequestID;

            JObject jdata = new JObject();
            jdata["code"] = code;
            jdata["name"] = name;

            jobject["data"] = jdata;
            return request(jobject);
        }
        /// <summary>
        /// Each dictionary entry becomes one {code, name} object; an empty dictionary sends an
        /// empty array.
        /// </summary>
        public bool matchBasicModel(Dictionary<string, string> products)
        {
            JObject jobject = new JObject();
            jobject["cmd"] = 220;
            jobject["reset"] = false;

            JArray jarray = new JArray();
            foreach (var item in products)
            {
                JObject jtemp = new JObject();
                jtemp["code"] = item.Key;
                jtemp["name"] = item.Value;
                jarray.Add(jtemp);
            }

            jobject["data"] = jarray;
            return request(jobject);
        }
        public bool showSetting()
        {
            JObject jobject = new JObject();
            jobject["cmd"] = 103;
            jobject["ShowActivateInfo"] = true;
            jobject["ShowCameraInfo"] = true;
            jobject["ShowTriggerInfo"] = false;
            jobject["ShowFuncInfo"] = true;
            return request(jobject);
        }
        public bool exportLearnData(string sPath)
        {
            JObject jobject = new JObject();
            jobject["cmd"] = 211;
            jobject["outputDir"] = sPath;
            return request(jobject);
        }
        public bool importLearnData(string sPath)
        {
            // The file must exist on this machine before command 212 is sent.
            if (File.Exists(sPath))
            {
                JObject jobject = new JObject();
                jobject["cmd"] = 212;
                jobject["file"] = sPath;
                return request(jobject);
            }
            return false;
        }
        public bool cleanLearnData(string code = "")
        {
            JObject jobject = new JObject();
            jobject["cmd"] = 207;
            // With the default empty code, the "code" field is left out of the command entirely.
            if (code != "")
            {
                jobject["code"] = code;
            }   
            return request(jobject);
        }
        public bool quitLearnData()
        {
            JObject jobject = new JObject();
            jobject["cmd"] = 219;
            return request(jobject);
        }
        public bool getAllProductImage(List<string> oProductNames)
        {
            // An empty list sends nothing; names are joined with semicolons, so ["A","B"] becomes
            // "A;B".
            if (oProductNames.Count == 0)
            {
                return false;
            }
            JObject jobject = new JObject();
            jobject["cmd"] = 224;
            string productStr = string.Join(";", oProductNames);
            jobject["name"] = productStr;
            return request(jobject);
        }
        public bool getUsedCamearInfo()
        {
            JObject jobject = new JObject();
            jobject["cmd"] = 225;
            return request(jobject);
        }
        public bool LanSyncLearnData(string host)
        {
            if (host == "")
            {
                return false;
            }

            JObject jobject = new JObject();
            jobject["cmd"] = 227;
            jobject["host"] = host;
            return request(jobject);
        }
        public bool LearnPicture(string code, string name, string imageFile)
        {
            // Code and an existing image file are required; name may be empty.
            if (code == "" || imageFile == "" || !File.Exists(imageFile))
            {
                return false;
            }

            JObject jobject = new JObject();
            jobject["cmd"] = 216;
            jobject["code"] = code;
            jobject["name"] = name;
            jobject["imageFile"] = imageFile;
            return request(jobject);
        }
        /// <summary>
        /// The weight socket is connected on the first call. A failed connect sets it back to null
        /// so the next call tries again. Send is outside any try, so socket errors reach the
        /// caller.
        /// </summary>
        public void notifyAIWeightChange(double weight)
        {
            if (m_AutoTriggrtSocket == null)
            {
                m_AutoTriggrtSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                if (!m_AutoTriggrtSocket.Connected)
                {
                    try
                    {
                        IPEndPoint end_point = new IPEndPoint(IPAddress.Parse(globalConst.LOCALHOST), globalConst.AUTOPORT);
                        m_AutoTriggrtSocket.Connect(end_point);
                    }
                    catch
                    {
                        m_AutoTriggrtSocket = null;
                        Console.WriteLine("连接服务器异常");
                        return;
                    }
                    Console.WriteLine("连接服务器成功");
                }
            }

            JObject jobject = new JObject();
            jobject["cmd"] = 101;
            jobject["weight"] = weight;
            // For weight 12.5 the bytes sent are FEEE_{"cmd":101,"weight":12.5}_EEEF.
            byte[] buffer = Encoding.UTF8.GetBytes(globalConst.PREFIX + jobject.ToString(Formatting.None) + globalConst.SUFFIX);
            m_AutoTriggrtSocket.Send(buffer);
        }
        public void stop()
        {
            m_bStop = true;
        }

        /// <summary>
        /// Precondition: initAI must have connected m_socket first; it is null until tryConnecting
        /// creates it.
        /// </summary>
        protected virtual bool request(JObject cmd)
        {
            if (!m_socket.Connected)
            {
                return false;
            }

            // Command 101 frames are sent without raising the send event and outside the try, so a
            // failed send throws to the caller.
            if (cmd.GetValue("cmd").ToObject <int>() == 101)
            {
                byte[] buffer = Encoding.UTF8.GetBytes(globalConst.PREFIX + cmd.ToString(Formatting.None) + globalConst.SUFFIX);
                m_socket.Send(buffer);

                return true;
            }

            try
            {
                byte[] buffer = Encoding.UTF8.GetBytes(globalConst.PREFIX + cmd.ToString(Formatting.None) + globalConst.SUFFIX);
                m_socket.Send(buffer);
                // The send event is raised only after Send returns.
                onSendedNotify(cmd);
            }
            catch
            {
                return false;
            }

            return true;
        }

        protected bool tryConnecting(int times)
        {
            // The same socket object is reused across calls and retries.
            if(m_socket == null)
            {
                m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
            }

            // A connect that succeeds still needs one more pass to reach the return below. With
            // times=10 and success on the third attempt, the method returns on the fourth; success
            // on the last attempt is covered by the final Connected check.
            for (int i = 0; i < times; i++)
            {
                if (!m_socket.Connected)
                {
                    try
                    {
                        m_socket.Connect(globalConst.LOCALHOST, globalConst.PORT);
                    }
                    catch
                    {
                        Console.WriteLine("连接服务器异常");
                        continue;
                    }
                    Console.WriteLine("连接服务器成功");
                }
                else
                {
                    return true;
                }
            }

            return m_socket.Connected;   
        }

        public void ReciveMsg(object o)
        {
            // When neither socket is connected the loop repeats with no pause.
            while (!m_bStop)
            {
                try
                {
                    if (m_socket != null && m_socket.Connected)
                    {
                        // The byte list persists across Receive calls, so a frame split over
                        // several reads is completed later; getRemaining hands back the
                        // unprocessed tail.
                        List<byte> byteArray = new List<byte>();
                        byte[] buffer = new byte[2048];
                        int bytesRead = 0;
                        // Receive blocks until data arrives and returns 0 when the peer closes the
                        // connection. While this loop waits on m_socket, the weight socket is not
                        // read.
                        while ((bytesRead = this.m_socket.Receive(buffer)) > 0)
                        {
                            for (int i = 0; i < bytesRead; i++)
                            {
                                byteArray.Add(buffer[i]);
                            }

                            byteArray = getRemaining(byteArray);
                        }
                    }

                    if (m_AutoTriggrtSocket != null && m_AutoTriggrtSocket.Connected)
                    {
                        List<byte> byteArray = new List<byte>();
                        byte[] buffer = new byte[2048];
                        int bytesRead = 0;
                        while ((bytesRead = this.m_AutoTriggrtSocket.Receive(buffer)) > 0)
                        {
                            for (int i = 0; i < bytesRead; i++)
                            {
                                byteArray.Add(buffer[i]);
                            }

                            byteArray = getRemaining(byteArray);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Splits one complete frame off the front of the buffer, raises it, then recurses on the
        /// rest. It returns the bytes that do not yet form a complete frame.
        /// </summary>
        private List<byte> getRemaining(List<byte> lstArr)
        {
            if (lstArr.Count == 0)
            {
                return lstArr;
            }
            List<byte> lstRemanning = new List<byte>();

            int pos = 0;
            for (int i = 0; i < lstArr.Count; i++)
            {
                // Finds the index of the final F of the first "_EEEF". The i - 4 > 0 test means a
                // match must end at index 5 or later.
                if (i - 4 > 0 && lstArr[i] == 'F' && lstArr[i - 1] == 'E' && lstArr[i - 2] == 'E' && lstArr[i - 3] == 'E' && lstArr[i - 4] == '_')
                {
                    pos = i;
                    break;
                }
            }
            // pos 0 means no complete suffix yet, so the buffer is returned untouched to wait for
            // more bytes.
            if (pos == 0)
            {
                return lstArr;
            }

            string msg = "";
            for (int i = 0; i < lstArr.Count; i++)
            {
                if (i + 4 < lstArr.Count && lstArr[i] == 'F' && lstArr[i + 1] == 'E' && lstArr[i + 2] == 'E' && lstArr[i + 3] == 'E' && lstArr[i + 4] == '_')
                {
                    // For the buffer "FEEE_{}_EEEF": pos is 11 and the prefix is at 0, so
                    // GetRange(5, 11 - 5 - 4 = 2) decodes "{}".
                    msg = Encoding.UTF8.GetString(lstArr.GetRange(i + 5, (pos - (i + 5) - 4)).ToArray());
                    break;
                }
            }
            // Bytes after the suffix are carried forward; in the 12-byte example 12 - 11 - 1 = 0,
            // so nothing remains.
            if (lstArr.Count - pos - 1 > 0)
            {
                lstRemanning.AddRange(lstArr.GetRange(pos + 1, lstArr.Count - pos - 1));
            }

            Console.WriteLine(msg);
            // A payload that is not a JSON object throws here; the exception is caught in
            // ReciveMsg.
            JObject jresult = (JObject)JsonConvert.DeserializeObject(msg);
            if (jresult != null)
            {
                if(jresult.GetValue("cmd").ToObject<int>() == 200)
                {
                    m_RequestID = jresult.GetValue("requestId").ToObject<string>();
                }
                onReceivecNotify(jresult);
            }

            // Recursion handles further frames in the same buffer and stops on an empty list or an
            // incomplete frame.
            return getRemaining(lstRemanning);
        }

        protected JObject pareseObj(string ba)
        {
            // Returns an empty JObject unless both markers are present; "FEEE_{}_EEEF" gives
            // Substring(5, 2), which is "{}".
            if (ba.StartsWith(globalConst.PREFIX) && ba.EndsWith(globalConst.SUFFIX))
            {
                ba = ba.Substring(5, ba.Length - 10);
                return (JObject)JsonConvert.DeserializeObject(ba);
            }
            return new JObject();
        }

        protected bool serverIsRuning()
        {
            return Process.GetProcessesByName("SFScalePlugin").Length > 0;
        }

        protected void killProcess()
        {
            // Kills every process with this name, not only one started by this instance.
            Process[] process = Process.GetProcessesByName("SFScalePlugin");
            for (int i = 0; i < process.Length; i++)
            {
                Process p = process[i];
                p.Kill();
            }
        }


        /// <summary>
        /// For TCP replies, handlers run on the background receive thread, not the caller's thread.
        /// </summary>
        public delegate void UpdateReceivedDataDelegate(JObject text);
        public event UpdateReceivedDataDelegate UpdateReceivedDataTextEvent;

        public delegate void UpdateSendDataDelegate(JObject text);
        public event UpdateSendDataDelegate UpdateSendDataTextEvent;
       
        protected virtual void onSendedNotify(JObject cmd)
        {
            if (UpdateSendDataTextEvent != null)
            {
                UpdateSendDataTextEvent(cmd);
            }
        }

        /// <summary>
        /// Called from getRemaining on the receive thread, and from the HTTP subclass's request on
        /// the caller's thread.
        /// </summary>
        protected virtual void onReceivecNotify(JObject cmd)
        {
            if (UpdateReceivedDataTextEvent != null)
            {
                UpdateReceivedDataTextEvent(cmd);
            }
        }
    }
}
