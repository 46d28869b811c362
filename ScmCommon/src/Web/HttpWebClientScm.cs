using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;

namespace Scm.Common.Web
{
	/// <summary>
	/// Web
	/// HttpAccess
	/// </summary>
	public class HttpWebClientScm : IDisposable
	{
		#region HttpWebAccess Sync
		/// <summary>
		/// Use HttpWebRequest POST (no parameters)
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public HttpWebResponseScm HttpAccess(string address)
		{
			// Each call gets a new empty CookieContainer, so cookies from one call are never sent
			// on the next; pass your own container to keep a session.
			return HttpAccess(address, null, new CookieContainer());
		}

		/// <summary>
		/// Use HttpWebRequest POST
		/// </summary>
		/// <param name="address"></param>
		/// <param name="postParam"></param>
		/// <returns></returns>
		public HttpWebResponseScm HttpAccess(string address, Dictionary<string, string> postParam)
		{
			return HttpAccess(address, postParam, new CookieContainer());
		}

		/// <summary>
		/// Use HttpWebRequest POST
		/// </summary>
		/// <param name="address"></param>
		/// <param name="postParam"></param>
		/// <returns></returns>
		public HttpWebResponseScm HttpAccess(string address, Dictionary<string, string> postParam, CookieContainer cookieContainer)
		{
			// Parameter list.
			Uri uri = new Uri(address);
			// Each pair is written as "key=value&", so a non-empty body always ends with a
			// trailing '&', e.g. {a:"1", b:"x y"} gives "a=1&b=x%20y&".
			StringBuilder stringBuilder = new StringBuilder();
			// With a null or empty dictionary the body is zero bytes, but the request is still a
			// POST.
			if (postParam != null)
			{
				foreach (KeyValuePair<string, string> param in postParam)
				{
					stringBuilder.Append(string.Format("{0}={1}&",
						Uri.EscapeDataString(param.Key), Uri.EscapeDataString(param.Value)));
				}
			}
			// ASCII is enough here because EscapeDataString leaves only unreserved ASCII
			// characters and percent escapes.
			byte[] data = Encoding.ASCII.GetBytes(stringBuilder.ToString());

			// HttpWebRequest
			HttpWebRequest httpWebRequest = WebRequest.Create(uri) as HttpWebRequest;
			httpWebRequest.CookieContainer = cookieContainer;
			httpWebRequest.Method = "POST";
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			// ContentLength must equal the bytes written below, or the request fails when the
			// stream closes.
			httpWebRequest.ContentLength = data.Length;

			// Send POST Data
			Stream stream = httpWebRequest.GetRequestStream();
			stream.Write(data, 0, data.Length);
			// The request stream must be closed before GetResponse is called.
			stream.Close();

			// Use HttpWebResponse
			HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
			// Non-success status codes make GetResponse throw a WebException, so the wrapper only
			// ever holds a successful response.
			return new HttpWebResponseScm(httpWebResponse);
		}
		#endregion

		#region HttpWebAccess Async
		/// <summary>
		///  Use HttpWebRequest POST (no parameters) / Async / Task
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public ScmTask<HttpWebResponseScm> HttpAccessAsync(string address)
		{
			return HttpAccessAsync(address, null, new CookieContainer());
		}

		/// <summary>
		/// Use HttpWebRequest POST / Async / Task
		/// </summary>
		/// <param name="address"></param>
		/// <param name="postParam"></param>
		/// <returns></returns>
		public ScmTask<HttpWebResponseScm> HttpAccessAsync(string address, Dictionary<string, string> postParam)
		{
			return HttpAccessAsync(address, postParam, new CookieContainer());
		}

		/// <summary>
		/// Use HttpWebRequest POST / Async / Task
		/// </summary>
		/// <param name="address"></param>
		/// <param name="postParam"></param>
		/// <returns></returns>
		public ScmTask<HttpWebResponseScm> HttpAccessAsync(string address, Dictionary<string, string> postParam, CookieContainer cookieContainer)
		{
			// Start Task
			ScmTask<HttpWebResponseScm> scmTask = new ScmTask<HttpWebResponseScm>(() =>
			{
				// Parameter list.
				Uri uri = new Uri(address);
				StringBuilder stringBuilder = new StringBuilder();
				if (postParam != null)
				{
					// This builds the same body as the synchronous overload; any change to the
					// encoding has to be made in both places.
					foreach (string parameter in postParam.Keys)
					{
						stringBuilder.Append(string.Format("{0}={1}&",
							Uri.EscapeDataString(parameter), Uri.EscapeDataString(postParam[parameter])));
					}
				}
				byte[] data = Encoding.ASCII.GetBytes(stringBuilder.ToString());

				// HttpWebRequest
				HttpWebRequest httpWebRequest = WebRequest.Create(uri) as HttpWebRequest;
				httpWebRequest.CookieContainer = cookieContainer;
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				httpWebRequest.ContentLength = data.Length;

				// Send POST Data
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(data, 0, data.Length);
				requestStream.Close();

				// Use HttpWebResponse
				HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
				return new HttpWebResponseScm(httpWebResponse);
			});
			// The task is already started when returned, so callers must not start it again;
			// exceptions from the request surface through the task.
			scmTask.Start();

			return scmTask;
		}
		#endregion

		public void Dispose()
		{
		}
	}
}
