// Stand-in for the licence server of 002 (Ixsato.Licence): a small HTTP server on 127.0.0.1 that refuses
// every licence, token and account request, in the form the client reads. It never grants a licence or a
// session. Not part of the product.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIns.LicenceServer
{
	/// <summary>
	/// Listens on http://127.0.0.1:port/ and answers each request with a refusal.
	/// </summary>
	public sealed class LicenceServer : IDisposable
	{
		private readonly HttpListener _listener = new HttpListener();

		/// <summary>
		/// Starts listening; port 0 takes a free port.
		/// </summary>
		public LicenceServer(int port = 0)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Url = $"http://127.0.0.1:{port}/";
			_listener.Prefixes.Add(Url);
			_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Address to give the client (its setting IXSATO_LICENCE_SERVER).
		/// </summary>
		public string Url { get; }

		public void Dispose()
		{
			_listener.Close();
		}

		private void Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = _listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				var request = context.Request;
				var (status, body) = Answer(request.HttpMethod, request.Url.AbsolutePath.Trim('/'));
				Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery} -> {status}");
				var bytes = Encoding.UTF8.GetBytes(body);
				context.Response.StatusCode = status;
				context.Response.ContentType = "application/json";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		/// <summary>
		/// Checks of a token or a trial answer false; the account lookup finds no user; a licence
		/// request is refused with 400 (no active licence); every other call, the login included, is
		/// refused with 401 and the error payload the client reads (Message, StatusCode, Type).
		/// </summary>
		private static (int, string) Answer(string method, string path)
		{
			if (path.EndsWith("ValidateTokenAsync") || path.EndsWith("IsTrialLicenceValid"))
				return (200, "false");
			if (method == "GET" && path.StartsWith("Users"))
				return (200, "[]");
			if (method == "GET" && path.StartsWith("Licenses/ActiveLicenses/"))
				return (400, Error(400, "BadRequestException_InvalidLicence", $"No active licence for application {Path.GetFileName(path)}."));
			if (path.EndsWith("LoginAsync") || path.EndsWith("RequestTrialLicence"))
				return (401, Error(401, "UnauthorizedException_CredentialsError", "The credentials are not accepted."));
			return (401, Error(401, "UnauthorizedException_Default", $"Refused: {method} /{path} needs a valid session."));
		}

		private static string Error(int status, string type, string message)
		{
			return $"{{\"Message\":\"{message.Replace("\\", "\\\\").Replace("\"", "\\\"")}\",\"StatusCode\":{status},\"Type\":\"{type}\"}}";
		}

		/// <summary>
		/// LicenceServer [port]: serves until stopped (Ctrl+C).
		/// </summary>
		public static void Main(string[] args)
		{
			using (var server = new LicenceServer(args.Length > 0 ? int.Parse(args[0]) : 0))
			{
				Console.WriteLine($"Licence server stand-in (refuses every request) on {server.Url}");
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
