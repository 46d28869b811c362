using System;
using System.Text;
using System.Net;
using System.IO;

namespace Scm.Common.Web
{
	/// <summary>
	/// HttpWebResponse
	/// </summary>
	public class HttpWebResponseScm
	{
		private HttpWebResponse webResponse;

		/// <summary>
		/// The wrapper holds the response but never closes it; the caller owns it and its stream.
		/// </summary>
		public HttpWebResponseScm(HttpWebResponse webResponse)
		{
			this.webResponse = webResponse;
		}

		/// <summary>
		/// String
		/// </summary>
		/// <returns></returns>
		public string GetString()
		{
			return GetString(Encoding.GetEncoding("utf-8"));
		}

		/// <summary>
		/// String
		/// </summary>
		/// <param name="enc"></param>
		/// <returns></returns>
		public string GetString(Encoding enc)
		{
			// The response stream can only be read once, so a second GetString call does not
			// return the body again.
			Stream receiveStream = webResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(receiveStream, enc);
			return streamReader.ReadToEnd();
		}

		/// <summary>
		/// StatusCodeを返します
		/// </summary>
		/// <returns></returns>
		public HttpStatusCode GetStatusCode()
		{
			return webResponse.StatusCode;
		}

		/// <summary>
		/// CookieCollectionを返します
		/// </summary>
		/// <returns></returns>
		public CookieCollection GetCookieContainer()
		{
			// This is filled only from cookies the server set on this response.
			return webResponse.Cookies;
		}

		/// <summary>
		/// WebResponseを返します
		/// </summary>
		/// <returns></returns>
		public HttpWebResponse GetWebResponse()
		{
			return webResponse;
		}
	}
}
