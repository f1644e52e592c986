/*
 * Registers a copy of an application with a server by POSTing form-encoded machine, app, OS and
 * login fields to RegUrl on a background thread, with optional retries. The constructor sets up
 * the thread, Registration starts it, and RegistrationLoop calls SendRegistrationData once per
 * attempt. SendRegistrationData maps the server's reply text onto RegResult and stores it in
 * ResultStatus, and the loop then raises OnRegistrationComplete with the final status. Each
 * attempt reads the public fields again, so they can be changed before Registration is called.
 * Registration works once per instance, because a Thread object cannot be started a second time.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
namespace GarlaTra_reminder
{
    class AppCopy
    {
        /// <summary>
        /// NoAttempts stays the status until the first attempt finishes. NetworkError covers both a
        /// failed request and any reply the server sends that is not recognised.
        /// </summary>
        public enum RegResult
        {
            Ok = 0,
            NetworkError=1,
            AlreadyExist=2,
            NoAttempts = 3
        }
        public RegResult ResultStatus
        {
            get;
            private set;
        }
        public String HttpResponseData
        {
            get;
            private set;
        }
        
        public string MachineId;
        public string AppName;
        public string AppVersion;
        public string OsVersion;
        public string RegUrl;
        public string AbonLogin;
        public int NumbersAttempts;
        public int AttemptsInterval;


        public delegate void OnRegistrationRef(AppCopy Sender, RegResult ResultStatus);
        public event OnRegistrationRef OnRegistrationComplete;

        private Thread RegistrationThread;
        public AppCopy(String RegUrl, String MachineId, String AppName, String AppVersion, String OsVersion, String AbonLogin)
        {
            this.MachineId = MachineId;
            this.OsVersion = OsVersion;
            this.AppName = AppName;
            this.AppVersion = AppVersion;
            this.RegUrl = RegUrl;
            this.AbonLogin = AbonLogin;
            // By default there is a single attempt, so no sleep happens unless NumbersAttempts is
            // raised.
            this.NumbersAttempts = 1;
            this.AttemptsInterval = 60000;
            this.ResultStatus = RegResult.NoAttempts;
            this.RegistrationThread = new Thread(this.RegistrationLoop);
         }
        public void Registration()
        {
            this.RegistrationThread.Start();
            
        }
        private void RegistrationLoop()
        {
            // Ok and AlreadyExist both end the retries. Any other result waits AttemptsInterval ms,
            // 60000 by default (one minute), before the next attempt, if there is one.
            for (int i = 0; i < this.NumbersAttempts; i++)
            {
                this.SendRegistrationData();
                if (this.ResultStatus == RegResult.Ok || this.ResultStatus == RegResult.AlreadyExist)
                {
                    break;
                }
                if (i + 1 < this.NumbersAttempts)
                {
                    Thread.Sleep(this.AttemptsInterval);
                }
            }
            // The handler runs on the registration thread, not on the thread that called
            // Registration.
            this.OnRegistrationComplete.Invoke(this, this.ResultStatus);
            
        }
        private static String EncodeValue(String Value)
        {
            // A null field is sent as an empty value. Escaping stops '&' or '=' inside a value
            // from splitting the form pairs; for example, "a&b" becomes "a%26b".
            return Value == null ? "" : Uri.EscapeDataString(Value);
        }
        private RegResult SendRegistrationData()
        {
            String PostText = "MachineID=" + EncodeValue(MachineId) +
              "&AppName=" + EncodeValue(AppName) +
              "&AppVersion=" + EncodeValue(AppVersion) +
              "&OsVersion=" + EncodeValue(OsVersion) +
              "&AbonLogin=" + EncodeValue(AbonLogin);

            byte[] PostData = Encoding.UTF8.GetBytes(PostText);
            Stream ReqStream = null;
            WebResponse Response = null;
            StreamReader Reader = null;
            try
            {
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(this.RegUrl);
                Request.Method = "POST";
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.ContentLength = PostData.Length;
                ReqStream = Request.GetRequestStream();
                ReqStream.Write(PostData, 0, PostData.Length);
                // The request body must be closed before GetResponse so that the request is
                // complete when it is sent.
                ReqStream.Close();
                Response = Request.GetResponse();
                // The ReqStream variable is reused for the response stream so that the finally
                // block closes it.
                ReqStream = Response.GetResponseStream();
                Reader = new StreamReader(ReqStream);
                HttpResponseData = Reader.ReadToEnd();
                // The match is exact and case-sensitive, so a reply such as "OK" followed by a
                // newline falls to the default case and counts as NetworkError.
                switch (HttpResponseData)
                {
                    case "OK":
                        this.ResultStatus = RegResult.Ok;
                        break;
                    case "COPY_EXIST":
                        this.ResultStatus = RegResult.AlreadyExist;
                        break;
                    default:
                        this.ResultStatus = RegResult.NetworkError;
                        break;
                }
            }
            catch
            {
                // Any exception ends up here, including a bad URL, a failed connection or an HTTP
                // error status that makes GetResponse throw. HttpResponseData then keeps its value
                // from the previous attempt.
                this.ResultStatus = RegResult.NetworkError;
                
            }
            finally
            {
                if (ReqStream != null)
                {
                    ReqStream.Close();
                }
                if (Reader != null)
                {
                    Reader.Close();
                }
                if (Response != null)
                {
                    Response.Close();
                }
                
            }
            // RegistrationLoop ignores this return value and reads ResultStatus instead.
            return this.ResultStatus;

        }
    }
}
