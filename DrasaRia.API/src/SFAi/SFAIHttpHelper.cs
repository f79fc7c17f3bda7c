/*
 * Sends the same JObject commands as the socket-based base class, but as HTTP POSTs to a local
 * endpoint, and reads each reply synchronously. initAI starts the configured executable when no
 * matching process is found, then tries command 100 up to ten times until one request succeeds.
 * request serializes the command, logs a copy with appAuth masked, posts it through Post and
 * parses the JSON reply. From that reply it stores requestId and the export file path and raises
 * the base class's received event. Post does the raw HTTP exchange and returns an empty string on
 * any failure.
 */
using System;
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
    public class SFAIHttpHelper : SFAIHelper
    {
        /// <summary>
        /// The base constructor still starts the background receive thread, which only reads
        /// sockets that are connected.
        /// </summary>
        public SFAIHttpHelper(string appAuth, string exePath) : base(appAuth, exePath)
        {
        }

        public override bool initAI()
        {
            try
            {
                // A missing executable fails at once, even if a matching process is already
                // running.
                if (!File.Exists(m_exePath))
                {
                    return false;
                }

                if (!serverIsRuning())
                {
                    Process pp = new Process();
                    pp.StartInfo.FileName = m_exePath;
                    pp.Start();
                    // The fixed 3000 ms wait gives the new process time to start before the first
                    // request; nothing checks that it is listening yet.
                    Thread.Sleep(3000);
                }

                // Up to ten attempts with no delay between them; the first one that returns true
                // ends initAI with success.
                for (int i = 0; i < 10; i++)
                {
                    bool requestOk = false;
                    try
                    {
                        JObject jobject = new JObject();
                        jobject["cmd"] = 100;
                        jobject["withPic"] = false;
                        jobject["appAuth"] = m_appAuth;
                        jobject["enableBaseLib"] = false;
                        requestOk = request(jobject);
                    }
                    catch (Exception)
                    {
                        // An exception counts as a failed attempt and moves on to the next one.
                        continue;
                    }
                    if (requestOk)
                    {
                        return true;
                    }
                }

                // Reached after all ten attempts fail.
                return false;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("食方接口(SFAIHelper/initAI):" + ex.Message);
            }
            return false;
        }

        protected override bool request(JObject cmd)
        {
            try
            {
                // Port 5567 is separate from the base class's TCP ports 5566 and 5533.
                string url = "http://127.0.0.1:5567/cmd/";
                string data = JsonConvert.SerializeObject(cmd);
                if (cmd != null)
                {
                    // The copy keeps the caller's JObject unchanged while appAuth is masked for
                    // the log; the data sent was already serialized from the original.
                    JObject logCmd = (JObject)cmd.DeepClone();
                    if (logCmd["appAuth"] != null)
                    {
                        logCmd["appAuth"] = "***";
                    }
                    Log.SaveLogByAi("SF发送包:" + logCmd.ToString());
                }

                // An empty string from a failed Post, or a reply that is not a JSON object, ends
                // in a false return, either through the null check or the catch below.
                JObject o = (JObject)JsonConvert.DeserializeObject(Post(data, url));
                if (o != null)
                {
                    // A reply without "cmd" or "status" throws here or below and is caught, so
                    // request returns false.
                    int nCmd = o.GetValue("cmd").ToObject<int>();
                    if (nCmd == 200)
                    {
                        // requestId is stored before the status check, so even a command-200 reply
                        // with a non-zero status replaces m_RequestID, which confirm later sends.
                        m_RequestID = o.GetValue("requestId").ToObject<string>();
                    }
                    // Subscribers are notified before the status check, so they also see failed
                    // replies.
                    onReceivecNotify(o);

                    if (o.GetValue("status").ToObject<int>() != 0)
                    {
                        return false;
                    }

                    // exportFilePath is only set when a command-211 reply has status 0.
                    if (nCmd == 211)
                    {
                        this.exportFilePath = o.GetValue("file").ToObject<string>();
                    }
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("食方接口(SFAIHelper/request):" + ex.Message);
            }

            return false;
        }

        protected string Post(string parameterData, string serviceUrl, string ContentType = "application/json", string Accept = "application/json")
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(serviceUrl);

                // ContentLength uses the UTF-8 byte count, not the character count; one Chinese
                // character is three bytes.
                byte[] byteArray = Encoding.GetEncoding("UTF-8").GetBytes(parameterData);

                request.Method = "POST";
                request.AutomaticDecompression = DecompressionMethods.GZip;
                request.Accept = Accept;
                request.ContentType = "application/json; charset=UTF-8";
                request.ContentLength = byteArray.Length;
                request.MaximumAutomaticRedirections = 1;
                request.AllowAutoRedirect = true;

                Stream WebData = request.GetRequestStream();
                WebData.Write(byteArray, 0, byteArray.Length);
                WebData.Close();

                // GetResponse throws a WebException for error status codes, so those also end in
                // the catch and an empty result.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                String Result = sr.ReadToEnd();
                sr.Close();
                response.Close();

                return Result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("食方接口(SFAIHelper/post):" + ex.Message);
            }

            // Returned on any exception; request treats it as no reply.
            return "";
        }

    }
}
