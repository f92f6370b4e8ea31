/*
 * Extends WebClient so each HTTP request it creates uses one CookieContainer, so cookies from
 * earlier responses go out on later requests and can be read back by URL and name.
 */
using System;
using System.Net;

using System.Windows.Forms;

namespace CookieClient
{
    class CookieWebClient : WebClient
    {
        private CookieContainer m_cookieContainer;

        public CookieWebClient()
        {
            m_cookieContainer = new CookieContainer();
        }

        /// <summary>
        /// Clients given the same container share cookies.
        /// </summary>
        public CookieWebClient(CookieContainer cookies)
        {
            this.m_cookieContainer = cookies;
        }

        public CookieContainer GetCookieContainer()
        {
            return this.m_cookieContainer;
        }

        public void SetCookieContainer(CookieContainer value)
        {
            this.m_cookieContainer = value;
        }

        /// <summary>
        /// Returns the first cookie with this name that the container holds for url, or an empty
        /// string if none; url must be absolute or the Uri constructor throws.
        /// </summary>
        public string FindCookieValue(string url, string name)
        {
            foreach (Cookie cookie in this.GetCookieContainer().GetCookies(new Uri(url)))
            {
                if (cookie.Name == name)
                    return cookie.Value;
            }
            return "";
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            // Only HTTP requests take a CookieContainer; other request types are returned
            // unchanged.
            if (request is HttpWebRequest)
            {
                (request as HttpWebRequest).CookieContainer = this.m_cookieContainer;
            }
            return request;
        }
    }
}
