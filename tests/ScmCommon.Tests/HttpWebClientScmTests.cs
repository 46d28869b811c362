using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Scm.Common.Web;
using Xunit;

namespace ScmCommon.Tests
{
	public class HttpWebClientScmTests
	{
		static int FreePort()
		{
			var listener = new TcpListener( IPAddress.Loopback, 0 );
			listener.Start();
			int port = ( (IPEndPoint)listener.LocalEndpoint ).Port;
			listener.Stop();
			return port;
		}

		// Answers one POST with "got:" and the body it received.
		static (string address, Task<string> body) Serve( int port )
		{
			string address = "http://127.0.0.1:" + port + "/";
			var listener = new HttpListener();
			listener.Prefixes.Add( address );
			listener.Start();
			var body = Task.Run( () =>
			{
				var context = listener.GetContext();
				string received = new StreamReader( context.Request.InputStream ).ReadToEnd();
				byte[] reply = Encoding.UTF8.GetBytes( context.Request.HttpMethod + ":" + received );
				context.Response.OutputStream.Write( reply, 0, reply.Length );
				context.Response.Close();
				listener.Stop();
				return received;
			} );
			return ( address, body );
		}

		static readonly Dictionary<string, string> Fields = new Dictionary<string, string> { { "a", "1" }, { "b", "x y" } };

		[Fact]
		public async Task HttpAccessPostsFieldsAndReadsReply()
		{
			var (address, body) = Serve( FreePort() );
			var response = new HttpWebClientScm().HttpAccess( address, Fields );
			Assert.Equal( HttpStatusCode.OK, response.GetStatusCode() );
			Assert.Equal( "POST:a=1&b=x%20y&", response.GetString() );
			Assert.Equal( "a=1&b=x%20y&", await body );
		}

		static ScmTask<HttpWebResponseScm> Finish( ScmTask<HttpWebResponseScm> task )
		{
			for( int i = 0; i < 500 && !task.IsFinish; ++i )
			{
				Thread.Sleep( 20 );
			}
			return task;
		}

		[Fact]
		public async Task HttpAccessAsyncEndsWithReplyOrFault()
		{
			var (address, body) = Serve( FreePort() );
			var task = Finish( new HttpWebClientScm().HttpAccessAsync( address, Fields ) );
			Assert.Equal( ScmTaskStatus.RanToCompletion, task.Status );
			Assert.Equal( "POST:a=1&b=x%20y&", task.Result.GetString() );
			Assert.Equal( "a=1&b=x%20y&", await body );

			var failed = Finish( new HttpWebClientScm().HttpAccessAsync( "http://127.0.0.1:" + FreePort() + "/", Fields ) );
			Assert.Equal( ScmTaskStatus.Faulted, failed.Status );
			Assert.NotNull( failed.Exception );
		}
	}
}
