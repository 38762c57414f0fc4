// Stand-in of the game's server: listens on 127.0.0.1 ports 3000-3009, one request per connection, answered from State.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace GameServer
{
	// The answer to each request code is the method of that name (the request's outer code, e.g. U04A) in a part of this class.
	public partial class Server
	{
		public static Server Current { get; private set; }
		public State State;
		public string Address;
		public int FirstPort;

		// Starts the server once, on ports 3000-3009 or the one port GAME_PORT names; State comes from the data
		// file (GAME_SERVER_DATA, default server-data.json).
		public static Server Start(string address = "127.0.0.1")
		{
			if (Current != null)
				return Current;
			string one = Environment.GetEnvironmentVariable("GAME_PORT");
			Server s = new Server { Address = address, State = State.Load(), FirstPort = 3000 };
			int last = 3009;
			if (!string.IsNullOrEmpty(one))
				s.FirstPort = last = int.Parse(one);
			for (int port = s.FirstPort; port <= last; port++)
			{
				TcpListener l = new TcpListener(IPAddress.Parse(address), port);
				l.Start();
				new Thread(() => s.Accept(l)) { IsBackground = true }.Start();
			}
			return Current = s;
		}

		void Accept(TcpListener l)
		{
			while (true)
			{
				TcpClient c = l.AcceptTcpClient();
				new Thread(() => Serve(c)) { IsBackground = true }.Start();
			}
		}

		void Serve(TcpClient c)
		{
			using (c)
			{
				NetworkStream ns = c.GetStream();
				StringBuilder msg = new StringBuilder();
				byte[] buf = new byte[1024];
				while (msg.ToString().IndexOf(PubF.gInd, StringComparison.Ordinal) < 0)
				{
					int n = ns.Read(buf, 0, buf.Length);
					if (n <= 0)
						return;
					msg.Append(Encoding.ASCII.GetString(buf, 0, n));
				}
				byte[] reply = Encoding.ASCII.GetBytes(Answer(msg.ToString()));
				ns.Write(reply, 0, reply.Length);
			}
		}

		// One request in the client's framing: CODE gSep EncodeStr(CODE gSep fields… KEY gSep TIME gSep) gInd.
		public string Answer(string message)
		{
			string text = message.Substring(0, message.IndexOf(PubF.gInd, StringComparison.Ordinal));
			string[] outer = PubF.getData(text, PubF.gSep);
			Request q = new Request(outer[0], PubF.DecodeStr(outer[1]));
			string payload;
			lock (State)
			{
				MethodInfo m = GetType().GetMethod(q.Code, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				payload = m == null ? Reply.Status("S") : (string)m.Invoke(this, new object[] { q });
				State.Save();
			}
			string now = PubF.DateToStr(DateTime.Now);
			string expiry = PubF.DateToStr(DateTime.Now.AddMinutes(1));
			return q.Code + PubF.gSep + PubF.EncodeStr(q.Key + PubF.gSep + expiry + PubF.gSep + now + PubF.gSep + payload) + PubF.gInd;
		}
	}

	// The fields of a request; [0] is the code, the last two are KEY and TIME.
	public class Request
	{
		public readonly string Code;
		readonly string[] f;

		public Request(string code, string inner)
		{
			Code = code;
			List<string> l = new List<string>(inner.Split(PubF.gSep));
			if (l.Count > 0 && l[l.Count - 1] == "")
				l.RemoveAt(l.Count - 1);
			f = l.ToArray();
		}

		public int Count => f.Length;
		public string this[int i] => i >= 0 && i < f.Length ? f[i] : "";
		public long Num(int i) => PubF.Val(this[i]);
		public string Text(int i) => PubF.gUTF8ToStr(this[i]);
		public string Key => this[f.Length - 2];
	}

	// Reply payloads: STATUS gSep field gSep …; "" is success, "E" a refusal with its reason first.
	public static class Reply
	{
		public static string Status(string status, params object[] fields)
		{
			StringBuilder s = new StringBuilder(status).Append(PubF.gSep);
			foreach (object o in Flat(fields))
				s.Append(PubF.CStr(o)).Append(PubF.gSep);
			return s.ToString();
		}

		// The fields with each list among them (but text) spread in its place.
		public static IEnumerable<object> Flat(params object[] fields) => fields.SelectMany(o => o is IEnumerable list && o is not string ? list.Cast<object>() : new[] { o });

		public static string Ok(params object[] fields) => Status("", fields);
		public static string Err(int reason, params object[] fields) => Status("E", Prepend(reason, fields));

		// Text that the client reads with ArrayStr(…, true).
		public static string U(string text) => PubF.gStrToUTF8(text ?? "");

		static object[] Prepend(object first, object[] rest)
		{
			object[] a = new object[rest.Length + 1];
			a[0] = first;
			rest.CopyTo(a, 1);
			return a;
		}
	}
}
