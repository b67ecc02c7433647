/*
 * Holds the server address and credentials used to reach the service. The values are fixed at
 * construction. The string constructor turns a user-typed server path into an absolute https URL
 * through CreateURL, then chains to the Uri constructor, which stores its arguments unchanged.
 */
using System;
using System.Globalization;

namespace Jalnora.Packages.TordeTixClient.CommandLine
{
	public class ServiceData
	{
		public Uri Url { get; private set; }
		public string User { get; private set; }
		public string Password { get; private set; }

		public ServiceData(Uri url, string user, string password)
		{
			Url = url;
			User = user;
			Password = password;
		}

        public ServiceData(string serverPath, string user, string password)
            : this(CreateURL(serverPath), user, password)
        {
        }

        private static Uri CreateURL(string serverPath)
        {
            // An empty string is also rejected with ArgumentNullException, not only null.
            if (string.IsNullOrEmpty(serverPath))
            {
                throw new ArgumentNullException("serverPath");
            }

            const string SERVER_VAR_HTTPS = "https://";

            Uri url = null;
            string urlName = "";
            if (!Uri.IsWellFormedUriString(serverPath, UriKind.RelativeOrAbsolute))
            {
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "Invalid URL \"{0}\"", serverPath));
            }
            else
            {
                url = new Uri(serverPath, UriKind.RelativeOrAbsolute);
                if (url.IsAbsoluteUri)
                {
                    urlName = String.Format(CultureInfo.InvariantCulture,
                        "{0}{1}{2}", SERVER_VAR_HTTPS, url.Authority, url.AbsolutePath);
                }
                else
                {
                    urlName = String.Format(CultureInfo.InvariantCulture,
                        @"{0}{1}", SERVER_VAR_HTTPS, url.OriginalString);
                }
                url = new Uri(urlName, UriKind.Absolute);
            }

            return url;
        }
	}
}
