// The player: does Unity's part for the game and no more. It sets the screen, makes the game object
// with maingame, sets the scene's setting (--server URL), calls Start, then runs frames, 30 a second,
// calling Update and OnGUI by name as Unity does. It reads lines from standard input:
//   wait S · click X Y · click NAME · drag X Y DY · type TEXT · show
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

public class player
{
	public readonly maingame game;
	readonly bool paced;
	bool washeld;

	public player(string server, bool paced)
	{
		this.paced = paced;
		GameObject.all.Clear();
		GameObject gameObject = new GameObject();
		gameObject.name = "Main Game";
		game = gameObject.AddComponent<maingame>();
		game.codeserverurl = server;
		call("Start");
	}

	void call(string message)
	{
		typeof(maingame).GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(game, null);
	}

	public void frame()
	{
		Input.pressed = Input.held && !washeld;
		Input.released = !Input.held && washeld;
		washeld = Input.held;
		Time.deltaTime = 1f / 30;
		call("Update");
		GUI.newframe();
		call("OnGUI");
		Input.inputString = "";
		if (paced) Thread.Sleep(1000 / 30);
	}

	public void wait(double seconds)
	{
		for (int count = 0; count < (int)Math.Round(seconds * 30); count++) frame();
	}

	// x, y in screen pixels from the top-left corner; Unity's mouse counts from the bottom-left
	void moveto(float x, float y) => Input.mousePosition = new Vector3(x, Screen.height - y, 0);

	void button(bool down)
	{
		Input.held = down;
		frame();
	}

	public void click(float x, float y)
	{
		moveto(x, y);
		button(true);
		button(false);
	}

	// the centre of where NAME (a texture or a text field) was last drawn
	public bool click(string name)
	{
		GUIDraw last = GUI.drawn.LastOrDefault(d => d.name == name);
		if (last == null) return false;
		click(last.rect.x + last.rect.width / 2, last.rect.y + last.rect.height / 2);
		return true;
	}

	public void drag(float x, float y, float dy)
	{
		moveto(x, y);
		button(true);
		for (int step = 1; step <= 10; step++)
		{
			moveto(x, y + dy * step / 10);
			frame();
		}
		button(false);
	}

	public void type(string text)
	{
		Input.inputString = text;
		frame();
		frame();
	}

	static string at(Rect r) => string.Format(CultureInfo.InvariantCulture, "{0:0},{1:0} {2:0}x{3:0}", r.x, r.y, r.width, r.height);

	public string show()
	{
		StringBuilder text = new StringBuilder("state " + game.gamestate + "\n");
		foreach (GUIDraw d in GUI.drawn)
		{
			string faded = d.color.a < 1f ? string.Format(CultureInfo.InvariantCulture, " alpha {0:0.##}", d.color.a) : "";
			if (d.kind == "texture") text.Append("texture " + d.name + " " + at(d.rect) + faded + "\n");
			if (d.kind == "label") text.Append("label \"" + d.text + "\" " + at(d.rect) + faded + "\n");
			if (d.kind == "field") text.Append("field " + d.name + " \"" + d.text + "\" " + at(d.rect) + "\n");
		}
		foreach (GameObject g in GameObject.all)
		{
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
			if (g.activeSelf && sprite != null && sprite.sprite != null)
				text.Append(string.Format(CultureInfo.InvariantCulture, "sprite {0} ({1}) {2:0},{3:0}\n", g.name, sprite.sprite.name, g.transform.position.x, g.transform.position.y));
		}
		return text.ToString();
	}

	public void run(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		float number(int i) => float.Parse(word[i], CultureInfo.InvariantCulture);
		switch (word[0])
		{
			case "wait": wait(number(1)); break;
			case "click":
				if (word.Length == 3) click(number(1), number(2));
				else if (!click(word[1])) Console.WriteLine("nothing named " + word[1] + " on the screen");
				break;
			case "drag": drag(number(1), number(2), number(3)); break;
			case "type": type(line.Substring(line.IndexOf("type") + 5)); break;
			case "show": Console.Write(show()); break;
			default: Console.WriteLine("commands: wait S, click X Y, click NAME, drag X Y DY, type TEXT, show"); break;
		}
	}

	static void Main(string[] args)
	{
		string server = "";
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--server") server = args[i + 1];
			if (args[i] == "--screen")
			{
				string[] wh = args[i + 1].Split('x');
				Screen.width = int.Parse(wh[0]);
				Screen.height = int.Parse(wh[1]);
			}
		}
		player p = new player(server, true);
		string line;
		while ((line = Console.ReadLine()) != null) p.run(line);
	}
}
