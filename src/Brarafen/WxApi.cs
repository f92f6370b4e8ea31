using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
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

        private readonly string server = ConfigurationManager.AppSettings["WxServer"];
        private readonly CookieWebClient client = new CookieWebClient();
        private string uuid = "";
        private string ticket = "";
        private string userName = "";
        private string nickname = "";
        private List<WxContactInfo> contacts = new List<WxContactInfo>();

        public bool Logined { get; private set; }

        public WxApi()
        {
            client.Encoding = Encoding.UTF8;
            client.DownloadStringCompleted += (s, e) => Completed(e, () => e.Result);
            client.UploadStringCompleted += (s, e) => Completed(e, () => e.Result);
            client.DownloadDataCompleted += (s, e) =>
                DownloadQRCodeCb?.Invoke(e.Cancelled || e.Error != null ? new byte[0] : e.Result);
        }

        /// <summary>
        /// Hands the answer, or null and the error's message, to the step that asked.
        /// </summary>
        private static void Completed(AsyncCompletedEventArgs e, Func<string> result)
        {
            Action<string, string> done = (Action<string, string>)e.UserState;
            if (e.Cancelled)
                done(null, "cancelled");
            else if (e.Error != null)
                done(null, e.Error.Message);
            else
                done(result(), null);
        }

        private void Get(string path, Action<string, string> done)
        {
            client.DownloadStringAsync(new Uri(server + path), done);
        }

        private void Post(string path, string body, Action<string, string> done)
        {
            client.UploadStringAsync(new Uri(server + path), "POST", body, done);
        }

        public void QueryUUIDAsync()
        {
            Get("uuid", (r, err) =>
            {
                uuid = r ?? "";
                QueryUUIDCb?.Invoke(uuid, err ?? "");
            });
        }

        public void DownloadQRCodeAsync()
        {
            client.DownloadDataAsync(new Uri(server + "qrcode?uuid=" + uuid));
        }

        /// <summary>
        /// Asks again while the server answers that the code still waits.
        /// </summary>
        public void Wait4ScanAsync()
        {
            Get("scan?uuid=" + uuid, (r, err) =>
            {
                if (r == "waiting")
                    Wait4ScanAsync();
                else
                    Wait4ScanCb?.Invoke(r == "scanned", err ?? r);
            });
        }

        public void Wait4ConfirmAsync()
        {
            Get("confirm?uuid=" + uuid, (r, err) =>
            {
                if (r == "waiting")
                {
                    Wait4ConfirmAsync();
                    return;
                }
                bool confirmed = r != null && r.StartsWith("confirmed:");
                if (confirmed)
                    ticket = r.Substring("confirmed:".Length);
                Wait4ConfirmCb?.Invoke(confirmed, err ?? r);
            });
        }

        public void LoginAsync()
        {
            Get("login?ticket=" + Uri.EscapeDataString(ticket), (r, err) => LoginCb?.Invoke(r == "ok", err ?? r));
        }

        /// <summary>
        /// Gives the signed-in user's nickname, the text the dialog shows, or "" on failure.
        /// </summary>
        public void InitAsync()
        {
            Post("init", "", (r, err) =>
            {
                if (r == null)
                {
                    InitCb?.Invoke("", err);
                    return;
                }
                JObject user = JObject.Parse(r);
                userName = (string)user["UserName"];
                nickname = (string)user["NickName"];
                Logined = true;
                InitCb?.Invoke(nickname, "");
            });
        }

        public void EnableNotifyAsync()
        {
            Post("notify", userName, (r, err) => EnableNotifyCb?.Invoke(r == "ok", err ?? r));
        }

        public void GetContactListAsync()
        {
            Post("contacts", "", (r, err) =>
            {
                if (r == null)
                {
                    GetContactListCb?.Invoke(false, err);
                    return;
                }
                contacts = new List<WxContactInfo>();
                foreach (JObject c in JArray.Parse(r))
                    contacts.Add(new WxContactInfo((string)c["UserName"], (string)c["NickName"], (string)c["HeadImgUrl"]));
                GetContactListCb?.Invoke(true, contacts.Count.ToString());
            });
        }

        public void CancelASync()
        {
            client.CancelAsync();
        }

        public string GetNickname()
        {
            return nickname;
        }

        /// <summary>
        /// Sends the text to the user's own account; false when it does not get through.
        /// </summary>
        public bool SendMsg2Self(string text)
        {
            try
            {
                using (CookieWebClient sender = new CookieWebClient(client.GetCookieContainer()))
                {
                    sender.Encoding = Encoding.UTF8;
                    return sender.UploadString(server + "send?to=" + Uri.EscapeDataString(userName), text) == "ok";
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Watches the session until the server ends it: then Logined turns false and
        /// DogWatchingCb(true, reason) is raised; a failed watch raises DogWatchingCb(false, message).
        /// </summary>
        public void DogWatchingAsyn()
        {
            CookieWebClient watch = new CookieWebClient(client.GetCookieContainer());
            watch.Encoding = Encoding.UTF8;
            watch.DownloadStringCompleted += (s, e) =>
            {
                watch.Dispose();
                if (e.Cancelled || e.Error != null)
                {
                    DogWatchingCb?.Invoke(false, e.Error == null ? "cancelled" : e.Error.Message);
                }
                else if (e.Result == "alive")
                {
                    DogWatchingAsyn();
                }
                else
                {
                    Logined = false;
                    DogWatchingCb?.Invoke(true, e.Result.StartsWith("ended:") ? e.Result.Substring("ended:".Length) : e.Result);
                }
            };
            watch.DownloadStringAsync(new Uri(server + "watch"));
        }
    }
}
