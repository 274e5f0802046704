// Stand-in for Unity's engine: screen, time, input, the data folder and WWW.
// The player sets the screen, the frame time and the input, as Unity would; WWW downloads for real.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 768, height = 1024;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		// Unity's origin: the bottom-left corner of the screen.
		public static Vector3 mousePosition;
		public static bool held, pressed, released;
		public static string inputString = "";

		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
		public static bool GetMouseButtonUp(int button) => button == 0 && released;
	}

	public static class Application
	{
		public static string persistentDataPath =
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "maingame");
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task download;
		readonly CancellationTokenSource stop = new CancellationTokenSource();
		string failure;
		byte[] body = Array.Empty<byte>();

		public WWW(string url) { download = Task.Run(() => fetch(url)); }

		async Task fetch(string url)
		{
			try
			{
				if (url.StartsWith("file://")) { body = await File.ReadAllBytesAsync(new Uri(url).LocalPath); return; }
				using HttpResponseMessage reply = await client.GetAsync(url, stop.Token);
				body = await reply.Content.ReadAsByteArrayAsync(stop.Token);
				if (!reply.IsSuccessStatusCode) failure = (int)reply.StatusCode + " " + reply.ReasonPhrase;
			}
			catch (Exception e) { failure = e.Message; }
		}

		public bool isDone => download.IsCompleted;
		public string error => isDone ? failure : null;
		public byte[] bytes => isDone ? body : Array.Empty<byte>();
		public int bytesDownloaded => bytes.Length;

		// stops a download still running
		public void Dispose() => stop.Cancel();
	}
}
