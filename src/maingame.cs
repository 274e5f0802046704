using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using UnityEngine;

public partial class maingame : MonoBehaviour
{
	//
	// game states
	//
	const int gamestatestore = 18;
	const int gamestatefinalscore = 20;
	const int gamestatehelp = 27;

	const int mainmenulights = 16, playarealights = 18;
	// talkheadpos entries after A-Z
	const int talkheadspace = 26, talkheadother = 27;

	// set in the scene: where Submit sends a promo code
	public string codeserverurl = "";

	public int gamestate;
	public bool alreadyinit, alreadyinitcategory;
	public int currentmonth = DateTime.Now.Month;

	//
	// layout
	//
	public class playarea { public float xloc, yloc; }
	public playarea boardplayarea = new playarea();
	public float scale, hscale, vscale, lifelinescale = 0.8f, scafht, scafwd, doorspeed;
	public float textysize, basefontsize = 32f, mediumfontsize = 0.75f, bubblexoff, bubbleyoff;
	public float cancelxloc, cancelyloc, cancelxsize, cancelysize;
	public int cancelbuttonstate;
	public float codeentryxloc, codeentryyloc, codeentryxsize, codeentryysize;
	public float codecancelxloc, codecancelyloc, codecancelxsize, codecancelysize;
	public Rect wndiblist, wndoblist;
	public Vector2 UIscroll, size;
	public float mousex, mousey, lastmousey, deltay, convx, convy;
	public bool mousehasdragged;
	// main-menu lights, in screen pixels
	public float[] lightsmmxlocs = { 60, 152, 244, 336, 428, 520, 612, 704, 60, 152, 244, 336, 428, 520, 612, 704 };
	public float[] lightsmmylocs = { 70, 70, 70, 70, 70, 70, 70, 70, 960, 960, 960, 960, 960, 960, 960, 960 };

	//
	// images
	//
	public Texture2D texturehelperHL, texturefbrecommend, texturestorebuy, texturestorecancel, texturelightoff, texturelighton;
	public Texture2D texturesplash, texturespotlight, textureboard1, textureboard2, textureboard3, texturequestion, texturecorrect;
	public Texture2D texturewrong, texturealert, textureheader, texturebubble, texturehelperlight, texturefade;
	public Texture2D textureholly, texturebells, texturegarland, texturehostbody, texturecategorybg;
	public Texture2D[] texturelifelineicon = new Texture2D[3], textureselectcat = new Texture2D[2], texturepromo = new Texture2D[2];
	public Texture2D[] texturehelp = new Texture2D[2], texturetopscores = new Texture2D[2], texturestore = new Texture2D[2];
	public Texture2D[] textureconfirm = new Texture2D[2], texturepanic = new Texture2D[2], textureoptions = new Texture2D[2];
	public Texture2D[] texturebuttonmenu = new Texture2D[5], texturebuttonmenuHL = new Texture2D[6], texturebuttoncheckbox = new Texture2D[2];
	public Texture2D[] texturebuttonanswer = new Texture2D[5], texturebuttonanswerHL = new Texture2D[6], texturehelper = new Texture2D[3];
	public Texture2D[] texturecancel = new Texture2D[4], texturecode = new Texture2D[3], texturedoors = new Texture2D[6], texturescaffold = new Texture2D[4];
	public Texture2D[] texturehosthead = new Texture2D[3], texturehostmouth = new Texture2D[6], texturehostarmleft = new Texture2D[3], texturehostarmright = new Texture2D[3];
	public Texture2D[,] texturefinalmsg = new Texture2D[7, 2], texturelevels = new Texture2D[5, 2];
	public GUISkin gameshowskin;

	public GameObject gobjSplash, gobjSpotlight, gobjQuestion, gobjCorrect, gobjWrong, gobjHeader, gobjHelperLight, gobjBG;
	public GameObject[] gobjLightsMMoff = new GameObject[mainmenulights], gobjLightsMMon = new GameObject[mainmenulights];
	public GameObject[] gobjLightsPAoff = new GameObject[playarealights], gobjLightsPAon = new GameObject[playarealights];
	public GameObject[] gobjBoards = new GameObject[3], gobjSelectCat = new GameObject[2], gobjMenuButtonHL = new GameObject[6];
	public GameObject[] gobjAnsButtonHL = new GameObject[6], gobjHelper = new GameObject[3], gobjDoors = new GameObject[6];
	public GameObject[] gobjScaffold = new GameObject[4], gobjHolly = new GameObject[4], gobjGarland = new GameObject[4], gobjBells = new GameObject[4];
	public GameObject[,] gobjCheckbox = new GameObject[8, 2], gobjBrains = new GameObject[5, 2];

	//
	// scores, packs and promo codes
	//
	public highscores hs;
	public int currentdatabase, selecteddatabase;
	public string[] categorydisplaynames = { "General Knowledge", "Science & Nature", "Movies & TV" };
	public string[] storedatabasename = { "General Knowledge Pack", "Science & Nature Pack", "Movies & TV Pack" };
	public int[] storedatabaseidvalue = { 1, 2, 4 };
	public string questiondatabase;
	public string[][] questiondata;
	// the game's questions: two of each level 1-5, then the bonus
	public int[] gamequestions = new int[11];
	public string strinputcode1 = "", strinputcode2 = "", strinputcode3 = "", strinputcode4 = "", strinputcode5 = "";
	public bool alertactive;
	public string alerttext;

	//
	// network
	//
	public WWW unityurl;
	public long networkconnectstart, networktimeout = 10000;
	public string currentlink = string.Empty, nextlink, errormsg, lastResponse;
	public byte[] wwwbuff;
	public int wwwbufflength, wwwbuffpos, Flags;
	public string wwwcurtag, wwwcurtagend, wwwcurtagvalue;
	public bool DATAOK;

	//
	// host
	//
	public float hostx, hosty, hostxfinal, hostyfinal, hostspd, hosttime;
	public int hostcnt;
	public bool hostlit;
	public int animpattern, animtextindex, animheadtopindex, animheadtoppos, animheadbotindex, animheadbotpos;
	public int animarmleftindex, animarmleftpos, animarmrightindex, animarmrightpos;
	public float animtimer, animtimer2, animtextcount, animheadtopcount, animheadbotcount, animarmleftcount, animarmrightcount;
	public string[] hosttalktext = new string[4];
	public string hosttalktextfull = string.Empty;
	public int hosttalktextpos, hosttalktextcnt;
	public int lastanimtext2 = -1, lastanimtext3 = -1, lastanimtext4 = -1;

	// [pattern, frame/seconds pairs], 99 ends a row: 0 rest pose, 1 intro, 2-3 silent gestures, 4-5 talking
	public float[,] animheadtop = {
		{ 0, 0, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 0, 1f, 1, 1f, 0, 1f, 2, 1f, 99, 0 },
		{ 1, 1f, 0, 1f, 99, 0, 0, 0, 0, 0 },
		{ 2, 0.5f, 0, 0.5f, 2, 0.5f, 0, 0.5f, 99, 0 },
		{ 1, 1.5f, 0, 1.5f, 99, 0, 0, 0, 0, 0 },
		{ 2, 1.5f, 0, 1.5f, 99, 0, 0, 0, 0, 0 } };
	public float[,] animheadbot = {
		{ 0, 0, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 0, 0.5f, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 0, 1f, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 0, 1f, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 0, 0.5f, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 0, 0.5f, 99, 0, 0, 0, 0, 0, 0, 0 } };
	public float[,] animarmleft = {
		{ 0, 0, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 1, 1.5f, 2, 1.5f, 0, 1f, 99, 0, 0, 0 },
		{ 1, 0.5f, 2, 0.5f, 1, 0.5f, 0, 0.5f, 99, 0 },
		{ 0, 2f, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 2, 2f, 0, 1f, 99, 0, 0, 0, 0, 0 },
		{ 0, 1f, 1, 2f, 99, 0, 0, 0, 0, 0 } };
	public float[,] animarmright = {
		{ 0, 0, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 0, 1f, 1, 2f, 0, 1f, 99, 0, 0, 0 },
		{ 0, 2f, 99, 0, 0, 0, 0, 0, 0, 0 },
		{ 1, 0.5f, 0, 0.5f, 1, 0.5f, 0, 0.5f, 99, 0 },
		{ 0, 1f, 2, 2f, 99, 0, 0, 0, 0, 0 },
		{ 1, 2f, 0, 1f, 99, 0, 0, 0, 0, 0 } };
	// animtextindex: 0 talks, 1 does not
	public int[] animtextind = { 0, 99 };
	// mouth frame of A-Z, a space and any other character: 0 shut, 1 open, 2 wide, 3 round, 4 teeth, 5 lips
	public int[] talkheadpos = { 1, 5, 2, 2, 2, 4, 2, 1, 2, 2, 2, 2, 5, 2, 3, 5, 3, 2, 2, 2, 3, 4, 3, 2, 2, 2, 0, 5 };
	public int[] animmainmenupatterns = { 2, 3 };
	public int[] animmainmenupatterns2 = { 4, 5 }, animmainmenupatterns3 = { 4, 5 }, animmainmenupatterns4 = { 4, 5 };
	// four lines for the bubble, then the whole sentence for the mouth
	public string[,] animtext2 = {
		{ "Welcome to the show!", "Pick a board from", "the menu to begin.", "", "Welcome to the show! Pick a board from the menu to begin." },
		{ "New question packs", "are waiting for you", "in the Store.", "", "New question packs are waiting for you in the Store." } };
	public string[,] animtext3 = {
		{ "Pick a question", "from the board.", "", "", "Pick a question from the board." },
		{ "Easy ones are at the top,", "hard ones at the bottom.", "", "", "Easy ones are at the top, hard ones at the bottom." } };
	public string[,] animtext4 = {
		{ "Take your time...", "", "", "", "Take your time..." },
		{ "Are you sure", "about that one?", "", "", "Are you sure about that one?" } };

	int[] mainmenustates = { 11, 12, gamestatestore, gamestatehelp, 13 };

	string savefile => Path.Combine(Application.persistentDataPath, "topscores.txt");

	void Start()
	{
		scale = Screen.width / 1024f;
		hscale = scale;
		vscale = Screen.height / 1365f;
		textysize = basefontsize * scale * 1.25f;

		hs = highscores.load(savefile, storedatabaseidvalue[0]);
		loadstockimages();

		boardplayarea.xloc = (Screen.width - textureboard3.width * scale) / 2;
		boardplayarea.yloc = (Screen.height - scafht - textureboard3.height * scale) / 2;
		cancelxsize = texturecancel[0].width * scale;
		cancelysize = texturecancel[0].height * scale;
		cancelxloc = textureboard3.width * scale - cancelxsize - 40f * scale;
		cancelyloc = scafht + textureboard3.height * scale - cancelysize - 30f * scale;
		codeentryxsize = texturecode[0].width * scale;
		codeentryysize = texturecode[0].height * scale;
		codecancelxsize = texturecode[2].width * scale;
		codecancelysize = texturecode[2].height * scale;

		texturehostbody = Resources.Load("host_body") as Texture2D;
		loadhostframes(texturehosthead, "host_head");
		loadhostframes(texturehostmouth, "host_mouth");
		loadhostframes(texturehostarmleft, "host_armleft");
		loadhostframes(texturehostarmright, "host_armright");
		inithost();
		resethosttimers();

		gamestate = 3;
	}

	// frames name0, name1, ...
	void loadhostframes(Texture2D[] frames, string name)
	{
		for (int count = 0; count < frames.Length; count++) frames[count] = Resources.Load(name + count) as Texture2D;
	}

	void Update()
	{
		lastmousey = mousey;
		mousex = Input.mousePosition.x;
		mousey = Screen.height - Input.mousePosition.y;
		if (Input.GetMouseButtonDown(0))
		{
			mousehasdragged = false;
			lastmousey = mousey;
		}
		if (Input.GetMouseButton(0)) checkhandledragwindow();
		if (Input.GetMouseButtonUp(0) && !mousehasdragged) handleclick();

		managenetwork();
		handlehostanimation();
		managehost();
	}

	void OnGUI()
	{
		GUI.skin = gameshowskin;

		if (gamestate == 3) drawboardmainmenu();
		if (gamestate == 11) drawboardpacks();
		if (gamestate == 12) drawboardhighscores();
		if (gamestate == 13) drawboardcodeentry();
		if (gamestate == gamestatestore) drawboardstore();
		if (gamestate == gamestatehelp) DrawHelpBoard();
		if (currentmonth == 12) drawboardxmas();

		drawhost();
		if (alertactive) drawalert();
	}

	//
	// boards
	//

	void drawboardplayareablank()
	{
		GUI.DrawTexture(new Rect(boardplayarea.xloc, boardplayarea.yloc + scafht, textureboard3.width * scale, textureboard3.height * scale), textureboard3, ScaleMode.StretchToFill, true, 0);
	}

	Rect centredonboard(Texture2D texture, float y)
	{
		return new Rect(boardplayarea.xloc + textureboard3.width * scale / 2 - texture.width * scale / 2, y, texture.width * scale, texture.height * scale);
	}

	Texture2D[] mainmenubuttons => new Texture2D[] { textureselectcat[0], texturetopscores[0], texturestore[0], texturehelp[0], texturepromo[0] };

	Rect mainmenubutton(int x)
	{
		return centredonboard(mainmenubuttons[x], boardplayarea.yloc + scafht + 150f * scale + x * 120f * scale);
	}

	void drawboardmainmenu()
	{
		drawboardplayareablank();
		for (int x = 0; x < mainmenustates.Length; x++)
			GUI.DrawTexture(mainmenubutton(x), mainmenubuttons[x], ScaleMode.ScaleToFit, true, 0);
	}

	Rect donebutton => new Rect(boardplayarea.xloc + cancelxloc, boardplayarea.yloc + cancelyloc, cancelxsize, cancelysize);
	Rect codeentrybutton => new Rect(boardplayarea.xloc + codeentryxloc, boardplayarea.yloc + codeentryyloc, codeentryxsize, codeentryysize);

	int[] ownedpacks => Enumerable.Range(0, storedatabasename.Length).Where(x => (hs.OwnedDB & storedatabaseidvalue[x]) == storedatabaseidvalue[x]).ToArray();

	// a pack's row in the packs board's scroll view
	Rect packrow(int row)
	{
		return centredonboard(texturebuttonanswer[0], wndiblist.y + row * (texturebuttonanswer[0].height + 16) * scale);
	}

	void drawboardpacks()
	{
		drawboardplayareablank();
		GUI.DrawTexture(centredonboard(textureselectcat[1], boardplayarea.yloc + scafht + 100f * scale), textureselectcat[1], ScaleMode.ScaleToFit, true, 0);
		GUI.DrawTexture(donebutton, texturecancel[cancelbuttonstate], ScaleMode.ScaleToFit, true, 0);

		float top = boardplayarea.yloc + scafht + 65f * scale + textureselectcat[1].height * scale + 4 * textysize;
		wndiblist = new Rect(62f * scale, top, textureboard3.width * scale - 174f * scale, (texturebuttonanswer[0].height + 16) * scale * storedatabasename.Length);
		wndoblist = new Rect(62f * scale, top, textureboard3.width * scale - 132f * scale, textureboard3.height * scale - top + scafht - 3f * textysize - texturecancel[cancelbuttonstate].height * scale);
		UIscroll = GUI.BeginScrollView(wndoblist, UIscroll, wndiblist);
		int[] packs = ownedpacks;
		for (int row = 0; row < packs.Length; row++)
		{
			Rect r = packrow(row);
			Texture2D radio = texturebuttoncheckbox[packs[row] == currentdatabase ? 1 : 0];
			GUI.DrawTexture(r, texturebuttonanswer[0], ScaleMode.StretchToFill, true, 0);
			GUI.DrawTexture(new Rect(r.x + 20f * scale, r.y + (r.height - radio.height * scale) / 2, radio.width * scale, radio.height * scale), radio, ScaleMode.ScaleToFit, true, 0);
			drawtext(categorydisplaynames[packs[row]], r.x + r.width / 2, r.y, basefontsize, true, Color.white);
		}
		GUI.EndScrollView();
	}

	void drawalert()
	{
		Rect r = centredonboard(texturealert, boardplayarea.yloc + scafht + (textureboard3.height - texturealert.height) * scale / 2);
		GUI.DrawTexture(r, texturealert, ScaleMode.ScaleToFit, true, 0);
		drawtextblock(alerttext, r.x + r.width / 2, r.y + r.height / 3, basefontsize, r.width - 60f * scale, true, Color.white);
	}

	void initbadcodealert()
	{
		alerttext = "Sorry, that code is not valid.";
		alertactive = true;
	}

	void initgoodcodealert()
	{
		alerttext = "Code accepted! Your new pack is on the Packs board.";
		alertactive = true;
	}

	void changeboard(int state)
	{
		gamestate = state;
		UIscroll = new Vector2(0f, 0f);
		resethosttimers();
	}

	// a press and release without a drag
	void handleclick()
	{
		Vector2 m = new Vector2(mousex, mousey);

		if (alertactive)
		{
			alertactive = false;
			return;
		}
		if (gamestate == 3)
		{
			for (int x = 0; x < mainmenustates.Length; x++)
				if (mainmenubutton(x).Contains(m)) changeboard(mainmenustates[x]);
			return;
		}
		if (gamestate == 13)
		{
			if (codeentrybutton.Contains(m))
				loadURL(codeserverurl + "?code=" + Uri.EscapeDataString(strinputcode1 + "-" + strinputcode2 + "-" + strinputcode3 + "-" + strinputcode4 + "-" + strinputcode5));
			if (new Rect(boardplayarea.xloc + codecancelxloc, boardplayarea.yloc + codecancelyloc, codecancelxsize, codecancelysize).Contains(m)) changeboard(3);
			return;
		}
		if (gamestate != 11 && gamestate != 12 && gamestate != gamestatestore && gamestate != gamestatehelp) return;

		if (donebutton.Contains(m)) changeboard(3);
		else if (gamestate == gamestatestore && codeentrybutton.Contains(m)) changeboard(13);
		else if (gamestate == 11 && wndoblist.Contains(m))
		{
			Vector2 inview = new Vector2(m.x - wndoblist.x + wndiblist.x + UIscroll.x, m.y - wndoblist.y + wndiblist.y + UIscroll.y);
			int[] packs = ownedpacks;
			for (int row = 0; row < packs.Length; row++)
				if (packrow(row).Contains(inview))
				{
					selecteddatabase = packs[row];
					loadnewcategory();
				}
		}
	}

	//
	// host
	//

	void drawhost()
	{
		Rect body = new Rect(hostx, hosty, texturehostbody.width * scale, texturehostbody.height * scale);
		GUI.DrawTexture(body, texturehostbody, ScaleMode.ScaleToFit, true, 0);
		GUI.DrawTexture(body, texturehosthead[animheadtoppos], ScaleMode.ScaleToFit, true, 0);
		GUI.DrawTexture(body, texturehostmouth[animheadbotpos], ScaleMode.ScaleToFit, true, 0);
		GUI.DrawTexture(body, texturehostarmleft[animarmleftpos], ScaleMode.ScaleToFit, true, 0);
		GUI.DrawTexture(body, texturehostarmright[animarmrightpos], ScaleMode.ScaleToFit, true, 0);

		if (animpattern == 0 || hosttalktextcnt == 0) return;
		Rect bubble = new Rect(hostx + bubblexoff, hosty + bubbleyoff, texturebubble.width * scale, texturebubble.height * scale);
		GUI.DrawTexture(bubble, texturebubble, ScaleMode.ScaleToFit, true, 0);
		for (int x = 0; x < hosttalktextcnt; x++)
			drawtext(hosttalktext[x], bubble.x + bubble.width / 2, bubble.y + 10f * scale + x * textysize * mediumfontsize, basefontsize * mediumfontsize, true, Color.black);
	}

	//
	// text: labels in the game's skin, sizes times scale
	//

	GUIStyle textstyle(float fontsize, bool wrap, Color colour)
	{
		GUIStyle style = gameshowskin.label;
		style.fontSize = (int)(fontsize * scale);
		style.wordWrap = wrap;
		style.normal.textColor = colour;
		return style;
	}

	void drawtext(string s, float x, float y, float fontsize, bool centred, Color colour)
	{
		GUIStyle style = textstyle(fontsize, false, colour);
		Vector2 v = style.CalcSize(new GUIContent(s));
		GUI.Label(new Rect(centred ? x - v.x / 2 : x, y, v.x, v.y), s, style);
	}

	void drawtextblock(string s, float x, float y, float fontsize, float maxwidth, bool centred, Color colour)
	{
		GUIStyle style = textstyle(fontsize, true, colour);
		GUI.Label(new Rect(centred ? x - maxwidth / 2 : x, y, maxwidth, style.CalcHeight(new GUIContent(s), maxwidth)), s, style);
	}

	void gettextblocksize(string s, float fontsize, float maxwidth)
	{
		size = new Vector2(maxwidth, textstyle(fontsize, true, Color.white).CalcHeight(new GUIContent(s), maxwidth));
	}

	// screen pixels (top-left origin) to world units, one pixel a unit, the camera on the screen's centre
	void convertscreentodisplayxy(float x, float y, float z)
	{
		convx = x - Screen.width / 2f;
		convy = Screen.height / 2f - y;
	}

	//
	// data
	//

	long CurrentTimeMillis()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	int parseint(string s)
	{
		int value;
		return int.TryParse(s.Trim(), out value) ? value : 0;
	}

	void savehs()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		hs.save(savefile);
	}

	void loadquestiondatabase()
	{
		questiondatabase = (Resources.Load("db" + currentdatabase + "/questions") as TextAsset).text;
	}

	// a question a line: level (1-5, 6 the bonus)|question|right answer|three wrong answers
	void unpackquestiondata()
	{
		questiondata = questiondatabase.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(line => line.Split('|')).ToArray();
	}

	void processquestions()
	{
		for (int level = 1; level <= 6; level++)
		{
			List<int> pool = Enumerable.Range(0, questiondata.Length).Where(q => parseint(questiondata[q][0]) == level).ToList();
			for (int pick = 0; pick < (level < 6 ? 2 : 1); pick++)
			{
				int at = UnityEngine.Random.Range(0, pool.Count);
				gamequestions[(level - 1) * 2 + pick] = pool[at];
				pool.RemoveAt(at);
			}
		}
	}

	void loadcategoryimages()
	{
		if (alreadyinitcategory) return;

		texturecategorybg = Resources.Load("db" + currentdatabase + "/background") as Texture2D;
		if (gobjBG == null)
		{
			gobjBG = new GameObject();
			gobjBG.name = "Category Background";
			gobjBG.AddComponent<SpriteRenderer>();
		}
		gobjBG.GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturecategorybg, new Rect(0, 0, texturecategorybg.width, texturecategorybg.height), new Vector2(0.0f, 1.0f), 1);
		convertscreentodisplayxy(0, 0, 1);
		gobjBG.transform.position = new Vector3(convx, convy, 200);
		gobjBG.transform.localScale = new Vector3(hscale, vscale, 0);
		alreadyinitcategory = true;
	}
}
