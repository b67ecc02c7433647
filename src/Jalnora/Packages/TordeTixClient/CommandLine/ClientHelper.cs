/*
 * Works out which service endpoint a server exposes and opens a proxy to it.
 * GetTeamWorkService2Proxy calls GetProxyData, which probes the secure https address with a HEAD
 * request and switches to the plain http address and binding only when that probe answers 404.
 * GetServiceURL builds both addresses from the server URL in ServiceData. The opened proxy carries
 * the ServiceData user and password and is handed to the caller.
 */
using System;
using System.ServiceModel;

namespace Jalnora.Packages.TordeTixClient.CommandLine
{
	public sealed class ClientHelper
	{
		private const string SECURE_TEAMWORK_SERVICE2 = "TeamWorkService2.svc/secure";
        private const string NON_SECURE_TEAMWORK_SERVICE2 = "TeamWorkService2.svc";
        private const string SECURE_BINDING = "CustomBinding_ITeamWorkService2";
        private const string NON_SECURE_BINDING = "BasicHttpBinding_ITeamWorkService2";
        		
		private ClientHelper()
		{
		}

        internal struct ProxyData
        {
            public bool isSecure;
            public Uri Url;
            public string Binding;
        }
        internal static ProxyData GetProxyData(ServiceData serviceData)
        {
            ProxyData proxyData;
            // Secure settings are the default, so any probe result other than a 404 protocol error
            // keeps them, including success, timeouts and other HTTP errors.
            proxyData.isSecure = true;
            proxyData.Url = GetServiceURL(serviceData.Url, ClientHelper.SECURE_TEAMWORK_SERVICE2, true);
            proxyData.Binding = ClientHelper.SECURE_BINDING;
            System.Net.WebResponse response = null;
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(proxyData.Url);
                request.Method = "HEAD";
                response = request.GetResponse();
            }
            catch (System.Net.WebException ex)
            {
                // An error response still holds a connection, so it is kept here for the finally
                // block to close.
                response = ex.Response;
                if (ex.Status == System.Net.WebExceptionStatus.ProtocolError && ex.Response != null && ((System.Net.HttpWebResponse)ex.Response).StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    proxyData.isSecure = false;
                    proxyData.Url = GetServiceURL(serviceData.Url, ClientHelper.NON_SECURE_TEAMWORK_SERVICE2, false);
                    proxyData.Binding = ClientHelper.NON_SECURE_BINDING;

                }
            }
            finally
            {
                // This releases the connection of both the success response and the error
                // response. If the request fails without any response, response stays null.
                if (response != null)
                    response.Close();
            }
            return proxyData;
        }

		internal static TeamWorkService2Proxy GetTeamWorkService2Proxy(ServiceData serviceData)
        {
            ProxyData proxyData = GetProxyData(serviceData);
            TeamWorkService2Proxy proxy = null;
			try
			{
                proxy = new TeamWorkService2Proxy(proxyData.Binding, proxyData.Url.AbsoluteUri);
				proxy.ClientCredentials.UserName.UserName = serviceData.User;
				proxy.ClientCredentials.UserName.Password = serviceData.Password;
				proxy.Open();
				proxy.DisplayInitializationUI();
            }
			catch
            {
            	// A failure while configuring or opening disposes the partly built proxy and
            	// rethrows the original exception. On success the caller owns the proxy and must
            	// dispose it.
            	if (proxy != null)
				{
					((IDisposable)proxy).Dispose();
				}
				throw;
			}
			return proxy;
		}
        
		/// <summary>
		///  Arma el url del servicio a partir del url del server, usando
		///  el scheme https o http segun useHTTPS.
		/// </summary>
		/// <param name="serverURL">Url del server.</param>
		/// <param name="service">Ruta del servicio que se agrega al url.</param>
		/// <param name="useHTTPS">Indica si se usa https en lugar de http.</param>
		/// <returns>Url del servicio.</returns>
		internal static Uri GetServiceURL(Uri serverURL, string service, bool useHTTPS)
		{
			UriBuilder builder= new UriBuilder(serverURL);

			if (useHTTPS)
			{
				builder.Scheme = Uri.UriSchemeHttps;
			}
			else
				builder.Scheme = Uri.UriSchemeHttp;

            // We force this becasue if path is http : //localhost:80 we will get then a web service url http://localhost:80:443
            if (serverURL.IsDefaultPort)
			{
				builder.Port= -1;
			}
    		
			if (!builder.Path.EndsWith("/", StringComparison.Ordinal))
			{
				builder.Path += "/";
			}
			builder.Path += service;
			return builder.Uri;
		}

	}
}
