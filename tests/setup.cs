using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The engine's stand-in keeps its state in statics, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class setup
{
	// a new save folder (with the save given), then the game's Start as the player calls it
	public static player start(string save = null, string server = "")
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory("maingame").FullName;
		if (save != null) File.WriteAllText(Path.Combine(Application.persistentDataPath, "topscores.txt"), save);
		return new player(server, false);
	}

	// a save of 25 rows, the first one given
	public static string save(int owned, string first) =>
		"OwnedDB " + owned + "\n" + first + "\n" + string.Concat(Enumerable.Range(2, 24).Select(x => (20 - x / 2) + "\tplayer" + x + "\tGeneral Knowledge\n"));

	public static IEnumerable<GUIDraw> drawn(string name) => GUI.drawn.Where(d => d.name == name);
	public static bool said(string text) => GUI.drawn.Any(d => d.kind == "label" && d.text == text);

	// from the main menu, a board: a frame to draw the menu, the button's click, a frame to draw the board
	public static void open(this player p, string button)
	{
		p.frame();
		p.click(button);
		p.frame();
	}

	// frames, for up to five seconds of real time, until done
	public static bool until(this player p, Func<bool> done)
	{
		Stopwatch clock = Stopwatch.StartNew();
		while (!done() && clock.ElapsedMilliseconds < 5000)
		{
			p.frame();
			Thread.Sleep(2);
		}
		return done();
	}
}

// The test's own promo-code server on 127.0.0.1: the nth request gets the nth reply (the last one
// again after that), each reply a status, a delay in milliseconds and a body.
class codelistener : IDisposable
{
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	public readonly List<string> requests = new List<string>();

	public codelistener(params (int status, int delay, string body)[] replies)
	{
		listener.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				TcpClient client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(async () =>
				{
					using (client)
					{
						NetworkStream stream = client.GetStream();
						string request = await new StreamReader(stream).ReadLineAsync();
						int n;
						lock (requests) { requests.Add(request.Split(' ')[1]); n = requests.Count; }
						var reply = replies[Math.Min(n, replies.Length) - 1];
						await Task.Delay(reply.delay);
						byte[] body = Encoding.ASCII.GetBytes(reply.body);
						byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + reply.status + " X\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
						await stream.WriteAsync(head);
						await stream.WriteAsync(body);
					}
				});
			}
		});
	}

	public string url => "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";

	public void Dispose() => listener.Stop();
}
