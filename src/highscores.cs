using System.Collections.Generic;
using System.IO;

// The top scores: 25 rows of name, pack and score, and the bits of the packs owned.
// Saved as plain text: "OwnedDB <bits>", then a row a line, "score<TAB>name<TAB>pack".
public class highscores
{
	public const int rows = 25;
	public string[] name = new string[rows], cat = new string[rows];
	public int[] score = new int[rows];
	public int OwnedDB;

	// with no save, an empty table that owns the packs in owned
	public static highscores load(string path, int owned)
	{
		highscores hs = new highscores { OwnedDB = owned };
		for (int x = 0; x < rows; x++) { hs.name[x] = ""; hs.cat[x] = ""; }
		if (!File.Exists(path)) return hs;

		string[] lines = File.ReadAllLines(path);
		hs.OwnedDB = int.Parse(lines[0].Substring("OwnedDB ".Length));
		for (int x = 0; x < rows && x + 1 < lines.Length; x++)
		{
			string[] field = lines[x + 1].Split('\t');
			hs.score[x] = int.Parse(field[0]);
			hs.name[x] = field[1];
			hs.cat[x] = field[2];
		}
		return hs;
	}

	public void save(string path)
	{
		List<string> lines = new List<string> { "OwnedDB " + OwnedDB };
		for (int x = 0; x < rows; x++) lines.Add(score[x] + "\t" + name[x] + "\t" + cat[x]);
		File.WriteAllLines(path, lines);
	}
}
