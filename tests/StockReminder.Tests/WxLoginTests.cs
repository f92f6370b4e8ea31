/*
 * Tests WxApi sign-in, sending to self and the session watch against a local WxStandIn on the port
 * from the WxServer app setting. WithServer starts the server, runs the body on Ui's UI thread and
 * stops the server even when the body fails. Phone plays the phone's part over HTTP from a pool
 * thread. Meanwhile Ui.Pump keeps the UI thread handling messages until the dialog or callback
 * under test has finished.
 */
using System;
using System.Configuration;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Brarafen;
using WxServer;
using Xunit;

namespace StockReminder.Tests
{
    public class WxLoginTests
    {
        static readonly int Port = new Uri(ConfigurationManager.AppSettings["WxServer"]).Port;

        /// <summary>
        /// What the phone does, from another thread, as soon as the stand-in has issued a code.
        /// </summary>
        static Task Phone(params string[] steps)
        {
            return Task.Run(() =>
            {
                using (WebClient phone = new WebClient())
                {
                    foreach (string step in steps)
                    {
                        // Each step is retried every 100 ms until the server answers ok, so a step
                        // sent before a code exists just waits, with no limit on tries.
                        while (phone.DownloadString("http://127.0.0.1:" + Port + "/phone/" + step) != "ok")
                            Thread.Sleep(100);
                    }
                }
            });
        }

        /// <summary>
        /// Runs the body on the UI thread while the stand-in listens where WxApi asks.
        /// </summary>
        static void WithServer(TimeSpan codeLife, Action<WxStandIn> body)
        {
            WxStandIn server = new WxStandIn(Port, codeLife);
            server.Start();
            try
            {
                Ui.Run(() => body(server));
            }
            finally
            {
                // Stopping in finally frees the port for the next test even when the body fails.
                server.Stop();
            }
        }

        /// <summary>
        /// Signs in through the dialog, the phone scanning and confirming the code.
        /// </summary>
        static WxApi SignIn()
        {
            WxApi wx = new WxApi();
            FormWxLogin dialog = new FormWxLogin(wx);
            // The phone task starts before the dialog shows and keeps retrying until there is a
            // code to scan and confirm.
            Task phone = Phone("scan", "confirm");
            int failures = 0;
            using (Ui.CloseMessageBoxes(() => failures++))
            {
                dialog.Show();
                // The dialog counts as done once it is disposed or hidden; any message box seen
                // meanwhile counts as a failure.
                Ui.Pump(() => dialog.IsDisposed || !dialog.Visible);
            }
            Assert.Equal(0, failures);
            Assert.True(phone.IsCompleted);
            Assert.True(wx.Logined);
            return wx;
        }

        /// <summary>
        /// Watches the session while the phone signs out, before the watch starts or after.
        /// </summary>
        static void AssertWatchReportsSignOut(WxApi wx, bool signOutFirst)
        {
            // Signing out first tests a watch started on a session that has already ended;
            // otherwise the logout is sent without waiting, after the watch has begun.
            if (signOutFirst)
                Phone("logout?reason=bye").Wait();
            bool? ended = null;
            string reason = null;
            // The handler is attached before DogWatchingAsyn, so an end reported right away is
            // still caught.
            wx.DogWatchingCb += (succ, why) => { ended = succ; reason = why; };
            wx.DogWatchingAsyn();
            if (!signOutFirst)
                Phone("logout?reason=bye");
            // Pumping keeps the UI thread handling messages until the callback has set ended.
            Ui.Pump(() => ended != null);
            Assert.True(ended);
            Assert.Equal("bye", reason);
            Assert.False(wx.Logined);
        }

        [Fact]
        public void SignInSendToSelfAndSessionEndReported()
        {
            WithServer(TimeSpan.FromMinutes(1), server =>
            {
                WxApi wx = SignIn();
                Assert.Equal(WxStandIn.NickName, wx.GetNickname());

                Assert.True(wx.SendMsg2Self("hello me"));
                Assert.Equal(new[] { "hello me" }, server.Messages);

                AssertWatchReportsSignOut(wx, false);
                // Once the session has ended, sending to self returns false.
                Assert.False(wx.SendMsg2Self("too late"));
            });
        }

        [Fact]
        public void WatchStartedAfterTheSessionEndedReportsTheEnd()
        {
            WithServer(TimeSpan.FromMinutes(1), server =>
            {
                AssertWatchReportsSignOut(SignIn(), true);
            });
        }

        [Fact]
        public void CodeExpiringBeforeTheScanEndsTheSignIn()
        {
            // The code lives two seconds and no phone steps are sent, so it expires without a
            // scan.
            WithServer(TimeSpan.FromSeconds(2), server =>
            {
                WxApi wx = new WxApi();
                string failure = null;
                wx.Wait4ScanCb += (ok, message) => failure = ok ? null : message;
                FormWxLogin dialog = new FormWxLogin(wx);
                int notices = 0;
                using (Ui.CloseMessageBoxes(() => notices++))
                {
                    dialog.Show();
                    Ui.Pump(() => dialog.IsDisposed || !dialog.Visible);
                }
                // Wait4ScanCb must report failure with the message "expired", and the dialog must
                // show exactly one message box.
                Assert.Equal("expired", failure);
                Assert.Equal(1, notices);
            });
        }
    }
}
