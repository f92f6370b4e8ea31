/*
 * Drives a sign-in to the chat service as a chain of HTTP requests, then sends text to the
 * signed-in account and watches the session. Most ...Async calls start one request on a shared
 * cookie-keeping client and pass a private StepHandler as its user state. Completed hands the
 * answer to that handler, which stores what later steps need and raises the public event. The uuid
 * from QueryUUIDAsync feeds the QR, scan and confirm requests, the ticket from a confirmed scan
 * feeds LoginAsync, and the user name from InitAsync feeds EnableNotifyAsync and SendMsg2Self.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Net;
using System.Text;
using CookieClient;
using Newtonsoft.Json.Linq;

namespace Brarafen
{
    /// <summary>
    /// Client of the chat service's sign-in: QR code, scan, confirm, login, init, notify and
    /// contacts, then messages to the user's own account and a watch of the session. Each async
    /// step raises its event on the thread that started it. The server's address is the WxServer
    /// setting of the exe's .config.
    /// </summary>
    public class WxApi
    {
        public delegate void QueryUUIDEventHandler(string uuid, string message);
        public delegate void DownloadQRCodeEventHandler(byte[] img);
        public delegate void Wait4ScanEventHandler(bool bSuccess, string message);
        public delegate void Wait4ConfirmEventHandler(bool bSuccess, string message);
        public delegate void LoginEventHandler(bool bSuccess, string message);
        public delegate void InitEventHandler(string friendsJson, string message);
        public delegate void EnableNotifyEventHandler(bool bSuccess, string message);
        public delegate void GetContactListEventHandler(bool bSuccess, string message);
        public delegate void DogWatchingEventHandler(bool succ, string reason);

        public event QueryUUIDEventHandler QueryUUIDCb;
        public event DownloadQRCodeEventHandler DownloadQRCodeCb;
        public event Wait4ScanEventHandler Wait4ScanCb;
        public event Wait4ConfirmEventHandler Wait4ConfirmCb;
        public event LoginEventHandler LoginCb;
        public event InitEventHandler InitCb;
        public event EnableNotifyEventHandler EnableNotifyCb;
        public event GetContactListEventHandler GetContactListCb;
        public event DogWatchingEventHandler DogWatchingCb;

        /// <summary>
        /// What an async step does with the server's answer, or with null and the error's message.
        /// </summary>
        private delegate void StepHandler(string result, string error);

        /// <summary>
        /// Paths are appended to this value with no separator of their own, so the setting must end
        /// with whatever the paths need in front of them.
        /// </summary>
        private readonly string _server = ConfigurationManager.AppSettings["WxServer"];
        /// <summary>
        /// This one WebClient carries the sign-in steps and their cookies. WebClient runs only one
        /// asynchronous operation at a time, so each step must complete, or be cancelled with
        /// CancelASync, before the next one starts.
        /// </summary>
        private readonly CookieWebClient _client = new CookieWebClient();
        /// <summary>
        /// Set by QueryUUIDDone, and "" after a failed query, in which case the later requests
        /// carry an empty uuid.
        /// </summary>
        private string _uuid = "";
        private string _ticket = "";
        /// <summary>
        /// Filled from the server's UserName in InitDone. EnableNotifyAsync posts it, and
        /// SendMsg2Self addresses messages to it.
        /// </summary>
        private string _userName = "";
        private string _nickname = "";
        private List<WxContactInfo> _contacts = new List<WxContactInfo>();

        /// <summary>
        /// Becomes true only when InitDone parses the user, and false only when the watch reports
        /// that the session ended.
        /// </summary>
        public bool Logined { get; private set; }

        public WxApi()
        {
            _client.Encoding = Encoding.UTF8;
            _client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);
            _client.UploadStringCompleted += new UploadStringCompletedEventHandler(client_UploadStringCompleted);
            _client.DownloadDataCompleted += new DownloadDataCompletedEventHandler(client_DownloadDataCompleted);
        }

        private void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // Reading Result throws when the operation failed or was cancelled, so it is read only
            // on success; Completed then takes the error text from e.
            Completed(e, e.Cancelled || e.Error != null ? null : e.Result);
        }

        private void client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            Completed(e, e.Cancelled || e.Error != null ? null : e.Result);
        }

        private void client_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            // A failed or cancelled download raises the event with an empty array rather than
            // null, so a handler tells failure apart by Length.
            if (DownloadQRCodeCb != null)
                DownloadQRCodeCb(e.Cancelled || e.Error != null ? new byte[0] : e.Result);
        }

        /// <summary>
        /// Hands the answer, or null and the error's message, to the step that asked.
        /// </summary>
        private static void Completed(AsyncCompletedEventArgs e, string result)
        {
            // Get and Post pass their StepHandler as the user state. DownloadQRCodeAsync passes
            // none, and its completion goes through client_DownloadDataCompleted instead.
            StepHandler done = (StepHandler)e.UserState;
            if (e.Cancelled)
                done(null, "cancelled");
            else if (e.Error != null)
                done(null, e.Error.Message);
            else
                done(result, null);
        }

        /// <summary>
        /// The error's message when there is one, else the answer.
        /// </summary>
        private static string Message(string result, string error)
        {
            return error == null ? result : error;
        }

        private void Get(string path, StepHandler done)
        {
            _client.DownloadStringAsync(new Uri(_server + path), done);
        }

        private void Post(string path, string body, StepHandler done)
        {
            _client.UploadStringAsync(new Uri(_server + path), "POST", body, done);
        }

        public void QueryUUIDAsync()
        {
            Get("uuid", new StepHandler(QueryUUIDDone));
        }

        private void QueryUUIDDone(string result, string error)
        {
            // A failed query leaves _uuid as "" and passes the error as the message; on success
            // the message is "".
            _uuid = result == null ? "" : result;
            if (QueryUUIDCb != null)
                QueryUUIDCb(_uuid, error == null ? "" : error);
        }

        public void DownloadQRCodeAsync()
        {
            _client.DownloadDataAsync(new Uri(_server + "qrcode?uuid=" + _uuid));
        }

        /// <summary>
        /// Asks again while the server answers that the code still waits.
        /// </summary>
        public void Wait4ScanAsync()
        {
            Get("scan?uuid=" + _uuid, new StepHandler(Wait4ScanDone));
        }

        private void Wait4ScanDone(string result, string error)
        {
            // An answer of "waiting" sends the same request again at once, with no pause. Any
            // other text gives true only if it is exactly "scanned", and a failure's null result
            // gives false with the error message.
            if (result == "waiting")
                Wait4ScanAsync();
            else if (Wait4ScanCb != null)
                Wait4ScanCb(result == "scanned", Message(result, error));
        }

        public void Wait4ConfirmAsync()
        {
            Get("confirm?uuid=" + _uuid, new StepHandler(Wait4ConfirmDone));
        }

        private void Wait4ConfirmDone(string result, string error)
        {
            if (result == "waiting")
            {
                Wait4ConfirmAsync();
                return;
            }
            // For example, "confirmed:abc" gives true and stores "abc" as the ticket; a null
            // result from a failure gives false and the error message.
            bool confirmed = result != null && result.StartsWith("confirmed:");
            if (confirmed)
                _ticket = result.Substring("confirmed:".Length);
            if (Wait4ConfirmCb != null)
                Wait4ConfirmCb(confirmed, Message(result, error));
        }

        public void LoginAsync()
        {
            // EscapeDataString keeps characters of the ticket such as & or = from breaking the
            // query.
            Get("login?ticket=" + Uri.EscapeDataString(_ticket), new StepHandler(LoginDone));
        }

        private void LoginDone(string result, string error)
        {
            // Only an exact "ok" counts as success; Logined is not set here but in InitDone.
            if (LoginCb != null)
                LoginCb(result == "ok", Message(result, error));
        }

        /// <summary>
        /// Gives the signed-in user's nickname, the text the dialog shows, or "" on failure.
        /// </summary>
        public void InitAsync()
        {
            Post("init", "", new StepHandler(InitDone));
        }

        private void InitDone(string result, string error)
        {
            if (result == null)
            {
                if (InitCb != null)
                    InitCb("", error);
                return;
            }
            // The answer must be a JSON object; a UserName or NickName missing from it leaves that
            // field null.
            JObject user = JObject.Parse(result);
            _userName = (string)user["UserName"];
            _nickname = (string)user["NickName"];
            Logined = true;
            if (InitCb != null)
                InitCb(_nickname, "");
        }

        public void EnableNotifyAsync()
        {
            // Posts the user name stored by InitDone, so InitAsync must have succeeded first, or
            // an empty body is sent.
            Post("notify", _userName, new StepHandler(EnableNotifyDone));
        }

        private void EnableNotifyDone(string result, string error)
        {
            if (EnableNotifyCb != null)
                EnableNotifyCb(result == "ok", Message(result, error));
        }

        public void GetContactListAsync()
        {
            Post("contacts", "", new StepHandler(GetContactListDone));
        }

        private void GetContactListDone(string result, string error)
        {
            if (result == null)
            {
                if (GetContactListCb != null)
                    GetContactListCb(false, error);
                return;
            }
            // A fresh list replaces the old one, so a second call adds no duplicates. The message
            // carries the count, for example "12" for an array of twelve contacts.
            _contacts = new List<WxContactInfo>();
            foreach (JObject c in JArray.Parse(result))
                _contacts.Add(new WxContactInfo((string)c["UserName"], (string)c["NickName"], (string)c["HeadImgUrl"]));
            if (GetContactListCb != null)
                GetContactListCb(true, _contacts.Count.ToString());
        }

        public void CancelASync()
        {
            // Cancels only the request on _client, whose step then gets "cancelled"; a running
            // watch is on its own client and keeps going.
            _client.CancelAsync();
        }

        public string GetNickname()
        {
            return _nickname;
        }

        /// <summary>
        /// Sends the text to the user's own account; false when it does not get through.
        /// </summary>
        public bool SendMsg2Self(string text)
        {
            try
            {
                // A separate client over the same cookie container lets this blocking send run
                // while _client has a request in flight; using disposes it after the one call.
                using (CookieWebClient sender = new CookieWebClient(_client.GetCookieContainer()))
                {
                    sender.Encoding = Encoding.UTF8;
                    // The user name is escaped into the query and the text goes as the body; only
                    // an exact "ok" answer gives true.
                    return sender.UploadString(_server + "send?to=" + Uri.EscapeDataString(_userName), text) == "ok";
                }
            }
            catch (Exception)
            {
                // Any exception, network and HTTP errors included, gives false instead of reaching
                // the caller.
                return false;
            }
        }

        /// <summary>
        /// Watches the session until the server ends it: then Logined turns false and
        /// DogWatchingCb(true, reason) is raised; a failed watch raises DogWatchingCb(false, message).
        /// </summary>
        public void DogWatchingAsyn()
        {
            // Each watch runs on a new client, disposed on completion, so it never competes with
            // _client's operations.
            CookieWebClient watch = new CookieWebClient(_client.GetCookieContainer());
            watch.Encoding = Encoding.UTF8;
            watch.DownloadStringCompleted += new DownloadStringCompletedEventHandler(watch_DownloadStringCompleted);
            watch.DownloadStringAsync(new Uri(_server + "watch"));
        }

        private void watch_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            ((CookieWebClient)sender).Dispose();
            if (e.Cancelled || e.Error != null)
            {
                if (DogWatchingCb != null)
                    DogWatchingCb(false, e.Error == null ? "cancelled" : e.Error.Message);
            }
            else if (e.Result == "alive")
            {
                // "alive" starts the next watch, so the requests follow one after another until
                // any other answer or a failure.
                DogWatchingAsyn();
            }
            else
            {
                // Any answer other than "alive" ends the session. For example, "ended:timeout"
                // reports the reason "timeout", and an answer without the prefix is passed whole.
                Logined = false;
                if (DogWatchingCb != null)
                    DogWatchingCb(true, e.Result.StartsWith("ended:") ? e.Result.Substring("ended:".Length) : e.Result);
            }
        }
    }
}
