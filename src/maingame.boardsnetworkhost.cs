/*
 * Draws three scrolling board screens: a high-score table, a store list of downloadable packs, and
 * help text. It also lets mouse drags scroll those screens, runs a one-at-a-time web request whose
 * tagged reply updates the owned-pack mask and flags, and animates the host character. The drawing
 * methods write the visible rect (wndoblist), the content rect (wndiblist) and the scroll position
 * (UIscroll). checkhandledragwindow reads the same fields, so drags and the GUI scroll view share
 * one position. For the network, loadURL starts a WWW or queues one link, and managenetwork is
 * polled to handle timeouts, errors and completion, passing finished bytes to UnpackWwwData, which
 * pulls tags through GetNextTagWwwData. For the host, inithost sets up the slide-in,
 * handlehostanimation slides and then steps keyframes and lip-sync, inithostanimation loads a
 * pattern, and managehost starts random idle patterns only while pattern 0 is active.
 */
using System;

using UnityEngine;

public partial class maingame : MonoBehaviour
{
	/// <summary>
	/// Draws a centred heading texture, the cancel button, an optional winner line and a heading,
	/// then a scroll view listing rank, name, category and score for each row. It uses GUI calls,
	/// so it must run during Unity's GUI pass.
	/// </summary>
	void drawboardhighscores()
	{ int x;
	  string s;
	  
		drawboardplayareablank();
		
		
				// The heading is centred by taking the board's left edge plus half the board
				// width, minus half the texture width, all scaled; with a board 1000 wide, a
				// texture 400 wide and scale 1, the offset is 500 - 200 = 300.
				GUI.DrawTexture(new Rect(boardplayarea.xloc + textureboard3.width * scale / 2 - texturetopscores[1].width * scale / 2,
							  boardplayarea.yloc + scafht + 65f * scale,
							  texturetopscores[1].width * scale,
							  texturetopscores[1].height * scale)
							  , texturetopscores[1], ScaleMode.ScaleToFit, true, 0);

		GUI.DrawTexture(new Rect(boardplayarea.xloc + cancelxloc,
						  boardplayarea.yloc + cancelyloc,
						  cancelxsize,
						  cancelysize)
						  , texturecancel[cancelbuttonstate], ScaleMode.ScaleToFit, true, 0);
						
				// When the first entry's score equals 11, that entry is shown here as the winner
				// line and is skipped in the list below, because cnt becomes 1.
				if(hs.score[0] == 11)
				{
					s = "Most Recent Winner: "+hs.name[0];
					drawtext(s,
							 boardplayarea.xloc + textureboard3.width * scale / 2,
							  boardplayarea.yloc + scafht + 65f * scale + texturetopscores[1].height * scale,
							  basefontsize * 1.5f,
							  true,
							  new Color(0.015f, 0.73f, 0.015f, 1f));
				}
				
					s = "Most Questions Answered";
					drawtext(s,
							 boardplayarea.xloc + textureboard3.width * scale / 2,
							  boardplayarea.yloc + scafht + 65f * scale + texturetopscores[1].height * scale + 2 * textysize,
							  basefontsize ,
							  true,
							  new Color(0.945f, 0.8125f, 0.328f, 1f));
							  
			
			// The content height allows one textysize line per row plus one extra; for example, 10
			// rows at textysize 30 give 330. The GUI adds scrollbars once this is taller than
			// wndoblist.
			wndiblist = new Rect(62f * scale,
								  boardplayarea.yloc + scafht + 65f * scale + texturetopscores[1].height * scale + 4 * textysize,
								  textureboard3.width * scale - 174f * scale,
								 	highscores.rows * textysize + 1 * textysize);
						
			// The visible window starts at the same y as the content and runs down to the bottom
			// of the board, stopping three text lines plus the cancel button's height short of it.
			wndoblist = new Rect(62f*scale,
								  boardplayarea.yloc + scafht + 65f * scale + texturetopscores[1].height * scale + 4 * textysize,
								  textureboard3.width * scale - 132f * scale,
								  textureboard3.height * scale - (boardplayarea.yloc + scafht + 65f * scale + texturetopscores[1].height * scale + 4 * textysize) + scafht - 3f * textysize - texturecancel[cancelbuttonstate].height * scale);

			// BeginScrollView returns the updated scroll offset, which is stored back into
			// UIscroll so that GUI scrolling and checkhandledragwindow's drag scrolling move the
			// same position.
			UIscroll = GUI.BeginScrollView(wndoblist, UIscroll, wndiblist);
						
			// Rows are drawn in the content rect's coordinates, so starting at the content rect's
			// own top y puts the first row at the top of the scroll area.
			float ypos = boardplayarea.yloc + scafht + 65f * scale + texturetopscores[1].height * scale + 4 * textysize; 
			
			int cnt = 0;
			if(hs.score[0] == 11) cnt = 1;
			
			// Starting at cnt keeps the winner row from being listed twice; the rank shown is x +
			// 1, so when the winner is skipped the list begins at 2.
			for(x=cnt;x<highscores.rows;x++)
			{
				// The rank, name, category and score columns sit at fixed scaled x offsets of 68,
				// 120, 480 and 845 from the board's left edge.
				s = "" + (x + 1);
				drawtext(s,
							 boardplayarea.xloc + 68f * scale,
							  ypos,
							  basefontsize ,
							  false,
							  Color.white);
								
				s = hs.name[x];
				drawtext(s,
						 boardplayarea.xloc + 120f * scale,
						  ypos,
						   basefontsize ,
						  false,
						  Color.white);
				
				s = hs.cat[x];
				drawtext(s,
						 boardplayarea.xloc + 480f * scale,
						  ypos,
						   basefontsize ,
						  false,
						  Color.white);
				s = ""+hs.score[x];
				drawtext(s,
						 boardplayarea.xloc + 845f * scale,
						  ypos,
						   basefontsize ,
						  false,
						  Color.white);
				// Each row advances by one textysize, which matches the per-row height used for
				// wndiblist.
				ypos += textysize;
				
			}
			
	
			GUI.EndScrollView();
			
					
		
	}

	/// <summary>
	/// Draws the store screen: the heading texture, the cancel button, a code-entry texture near
	/// the bottom and a scrolling column with one button per pack name. Packs already owned are
	/// drawn faded.
	/// </summary>
	void drawboardstore()
	{
		
		int x;
		string s;

		drawboardplayareablank();
	
    	GUI.DrawTexture(new Rect(boardplayarea.xloc + textureboard3.width * scale / 2 - texturestore[1].width * scale / 2,
							  boardplayarea.yloc + scafht + 100f * scale,
							  texturestore[1].width * scale,
							  texturestore[1].height * scale)
							  , texturestore[1], ScaleMode.ScaleToFit, true, 0);
		
		
		GUI.DrawTexture(new Rect(boardplayarea.xloc + cancelxloc,
						  boardplayarea.yloc + cancelyloc,
						  cancelxsize,
						  cancelysize)
						  , texturecancel[cancelbuttonstate], ScaleMode.ScaleToFit, true, 0);
		
			
		

		// The code-entry position is saved in fields: x is indented by half the texture width, and
		// y sits two texture heights above the board's bottom edge.
		codeentryxloc = texturecode[0].width * scale / 2;
		codeentryyloc = textureboard3.height * scale + scafht - texturecode[0].height * scale - texturecode[0].height * scale;

		GUI.DrawTexture(new Rect(boardplayarea.xloc + codeentryxloc,
						  boardplayarea.yloc + codeentryyloc,
						  codeentryxsize,
						  codeentryysize)
						  , texturecode[0], ScaleMode.ScaleToFit, true, 0);
		
		    s = "Packs Available To Download";
  		  drawtext(s,
						 boardplayarea.xloc + textureboard3.width * scale / 2,
						  boardplayarea.yloc + scafht + 65f * scale + texturestore[1].height * scale + 1.5f * textysize,
						  basefontsize ,
						  true,
						  new Color(0.015f, 0.73f, 0.015f, 1f));
							  
	
	
		
			
			// The content height is one button pitch, (button height + 16) × scale, times the
			// number of packs, which matches the ypos step at the end of each loop pass.
			wndiblist = new Rect(62f * scale,
								  boardplayarea.yloc + scafht + 65f * scale + texturestore[1].height * scale + 4 * textysize,
								  textureboard3.width * scale - 174f * scale,
								  (texturebuttonanswer[0].height + 16) * scale * storedatabasename.Length);
						
			wndoblist = new Rect(62f*scale,
								  boardplayarea.yloc + scafht + 65f * scale + texturestore[1].height * scale + 4 * textysize,
								  textureboard3.width * scale - 132f * scale,
								  textureboard3.height * scale - (boardplayarea.yloc + scafht + 65f * scale + texturestore[1].height * scale + 4 * textysize) + scafht - 3f * textysize - texturecancel[cancelbuttonstate].height * scale);

			UIscroll = GUI.BeginScrollView(wndoblist, UIscroll, wndiblist);
			
			float ypos = boardplayarea.yloc + scafht + 65f * scale + texturestore[1].height * scale + 4 * textysize; 
			for(x=0;x<storedatabasename.Length;x++)
			{
				// This is a bitmask test: a pack counts as owned when every bit of its id value is
				// set in OwnedDB. For example, OwnedDB 6 (binary 110) with id 4 matches and is
				// faded, while id 8 does not; an id of 0 always matches.
				if((hs.OwnedDB & storedatabaseidvalue[x]) == storedatabaseidvalue[x])
				{
					//got this one, fade it
					GUI.color = new Color(1f,1f,1f,0.2f);
				}
				
				// Each button is centred horizontally on the board and stretched to the button
				// texture's scaled size, with the pack name drawn centred over it.
				GUI.DrawTexture(new Rect(boardplayarea.xloc + (textureboard3.width * scale / 2) - (texturebuttonanswer[0].width * scale / 2),
							  ypos,
							  texturebuttonanswer[0].width * scale,
							  texturebuttonanswer[0].height * scale)
				                  , texturebuttonanswer[0], ScaleMode.StretchToFill, true, 0);
				
				s = storedatabasename[x];
				
				drawtext(s,
						 boardplayarea.xloc + textureboard3.width * scale / 2,
						  ypos,
						  basefontsize,
						  true,
						  Color.white);

				ypos += (texturebuttonanswer[0].height + 16) * scale;
				// GUI.color is reset to opaque white on every pass so the fade applies only to the
				// owned pack just drawn, not to later buttons or later GUI drawing.
				GUI.color = new Color(1f,1f,1f,1f);
			}
			
	
			GUI.EndScrollView();
		
	}

	/// <summary>
	/// Scrolls the board list by the vertical mouse movement since the last sample. For example, if
	/// mousey goes from 400 to 395, deltay is 5 and UIscroll.y rises by 5. It tests the mouse
	/// against the wndoblist most recently set by a draw method.
	/// </summary>
	void checkhandledragwindow()
	{
		deltay = (lastmousey - mousey);
      
		// Drag scrolling applies only in these game states; in any other state deltay is still
		// computed but not used.
		if(gamestate == 11 || gamestate == 12 || gamestate == gamestatestore || gamestate == gamestatehelp)
		{
			if(mousex >= wndoblist.xMin && mousex <= wndoblist.xMax && mousey >= wndoblist.yMin && mousey <= wndoblist.yMax)
			{
			    
				UIscroll.y += deltay;
				// A movement of more than 3 units in one step marks the gesture as a drag;
				// mousehasdragged is only set here, never cleared.
				if(Mathf.Abs(deltay) > 3) mousehasdragged = true;
			}
		}

	}

	/// <summary>
	/// Polled to advance the active request; it does nothing while unityurl is null.
	/// </summary>
	void managenetwork()
	{
		
		//requires immediate processing of data
		if(unityurl != null)
		{
			//check timeout
		    if(CurrentTimeMillis() > networkconnectstart + networktimeout)
		    {
    			unityurl.Dispose();
    			unityurl = null;
				loadURL(currentlink);
				return;
            }
            
            //check for error
			if(!string.IsNullOrEmpty(unityurl.error))
			{
				// On an error the message is kept in errormsg, the request is dropped, and the
				// same link is tried again, and loadURL restarts the timeout clock.
				errormsg = unityurl.error;
				unityurl = null;
				loadURL(currentlink);
			}
			else
			{
				//check for done
				if(unityurl.isDone)
				{
					// The downloaded byte count and bytes are copied into the shared buffer fields
					// that UnpackWwwData and GetNextTagWwwData read.
					wwwbufflength = unityurl.bytesDownloaded;
					wwwbuff = unityurl.bytes;
					
					UnpackWwwData();
					
					// unityurl is cleared before any loadURL call, because loadURL only queues the
					// link while a request is active and would not start it.
					unityurl = null;
					
					// If the reply lacked a DATAOK tag the same link is fetched again; otherwise
					// currentlink is cleared and the queued link, if any, is started.
					if(!DATAOK)
					{
						loadURL(currentlink);
					}
					else
					{
						currentlink = string.Empty;
					  	if(nextlink != null)
					    {
					    	loadURL(nextlink);
					    	// loadURL started nextlink directly, because unityurl was already
					    	// null, so clearing nextlink afterwards does not drop a pending
					    	// request.
					    	nextlink = null;
					    }
					}
				}
			}
		}
	}

	/// <summary>
	/// Allows one request at a time. While one is active the link goes to nextlink, replacing any
	/// link already queued, so only the latest is kept. A null link or one shorter than 10
	/// characters is ignored.
	/// </summary>
	void loadURL(string link)
	{ 
		if(unityurl != null)
		{
		    nextlink = link;
			return;
		}
		
		if(link == null) return;
		if(link.Length < 10) return;
		
		currentlink = link;
		unityurl = new WWW(link);
		// The start time in milliseconds is the base for managenetwork's timeout check.
		networkconnectstart = CurrentTimeMillis();
	}

	/// <summary>
	/// Clears DATAOK, then reads tag and value pairs until the buffer is used up, acting on the
	/// tags it knows and ignoring others. A reply shorter than 10 bytes leaves DATAOK false, which
	/// makes managenetwork retry.
	/// </summary>
	void UnpackWwwData()
	{ 
		
		DATAOK = false;
		
	    if(wwwbufflength < 10) return;

        wwwbuffpos = 0;

		try
		{
			while(true)
			{
				if(wwwbuffpos >= wwwbufflength) break;

				GetNextTagWwwData();

               	// DB replaces the owned mask outright, whereas GOODCODE ORs its bits in and saves;
               	// for example, OwnedDB 3 with a GOODCODE value of 4 becomes 7.
               	if(wwwcurtag.Equals("<DB>"))
                {
                    hs.OwnedDB = parseint(wwwcurtagvalue);
                }
             	if(wwwcurtag.Equals("<FLAGS>"))
                {
                    Flags = parseint(wwwcurtagvalue);
                }
                
                // A DATAOK tag anywhere in the reply marks it as good; its value is not read.
                if(wwwcurtag.Equals("<DATAOK>"))
			   	{
				    DATAOK = true;
			    }
			    if(wwwcurtag.Equals("<BADCODE>"))
                {
                    initbadcodealert();
                }
                if(wwwcurtag.Equals("<GOODCODE>"))
                {
					hs.OwnedDB |= parseint(wwwcurtagvalue);

					savehs();
					
					initgoodcodealert();
                }
				
			}

		}
		catch(Exception er)
		{
			print("error:"+er);
		}

		// The summary is rebuilt after every parse, including a failed or empty one.
		lastResponse = "OwnedDB:"+hs.OwnedDB+"   Flags:"+Flags;
	}
	
	/// <summary>
	/// Reads one element starting at wwwbuffpos into the shared fields. It skips to a '&lt;',
	/// collects the tag through '&gt;', builds the matching closing tag and gathers the value up to
	/// that closing tag. For example, "&lt;DB&gt;5&lt;/DB&gt;" gives wwwcurtag "&lt;DB&gt;",
	/// wwwcurtagend "&lt;/DB&gt;" and value "5". Each byte is cast straight to a char.
	/// </summary>
	void GetNextTagWwwData()
	{
	  	int i,c;
		string s = string.Empty;

		wwwcurtag = string.Empty;
		wwwcurtagend = "</";
		wwwcurtagvalue = string.Empty;

		while(true)
		{
			if(wwwbuffpos >= wwwbufflength) break;
			
			c = wwwbuff[wwwbuffpos];
			wwwbuffpos += 1;

			// Bytes before the first '<' are discarded.
			if(c == '<')
			{
				wwwcurtag  += (char)c;
				break;
			}
		}

		while(true)
		{
			if(wwwbuffpos >= wwwbufflength) break;
			
			c = wwwbuff[wwwbuffpos];
			wwwbuffpos += 1;

			wwwcurtag += (char)c;
			if(c == '>')
			{
				break;
			}
		}
		

		// The closing tag is built by adding the tag without its leading '<' to "</".
		for(i=1;i<wwwcurtag.Length;i++)
		{
			c = wwwcurtag[i];
			wwwcurtagend += (char)c;
		}

		// Each pass adds text up to the next '<' to the value, then reads that tag into s. If s is
		// the closing tag reading stops; otherwise s is added to the value as text, so
		// "<A>x<b>y</A>" gives the value "x<b>y".
		while(true)
		{
			s = string.Empty;
			if(wwwbuffpos >= wwwbufflength) break;

			while(true)
			{
				if(wwwbuffpos >= wwwbufflength) break;

				c = wwwbuff[wwwbuffpos];
				wwwbuffpos += 1;

				if(c == '<')
				{
					s += (char)c;
					break;
				}
				wwwcurtagvalue += (char)c;

			}

			while(true)
			{
				if(wwwbuffpos >= wwwbufflength) break;
				
				c = wwwbuff[wwwbuffpos];
				wwwbuffpos += 1;

				s += (char)c;

				if(c == '>')
				{
					break;
				}
			}


			// If the buffer ends before the closing tag, the value is kept as read and wwwbuffpos
			// is left at the end, which ends UnpackWwwData's loop.
			if(s.Equals(wwwcurtagend))
			{
				break;
			}

			wwwcurtagvalue += s;
		}

	}


/// <summary>
/// Starts animation pattern pat unless over is false and a non-zero pattern is still running. Each
/// limb table row holds pairs, a position at index × 2 and a duration at index × 2 + 1, and a
/// position of 99 ends the sequence.
/// </summary>
void inithostanimation(int pat,string txt1,string txt2,string txt3,string txt4,string txta,int tind, bool over)
{
    
    //if not overriding, then check there is no current speech happening
    if(!over)
    {
    	if(animpattern != 0)
    	{
	   		return;
	   	}
	}
	
	
	
	animpattern = pat;
	animtimer = 2.5f;
	
    animheadtopindex = 0;
	// Each limb begins at its first keyframe, taking the position from the even slot and the
	// countdown from the odd slot.
	animheadtoppos = (int) animheadtop[animpattern,animheadtopindex * 2];
	animheadtopcount = animheadtop[animpattern,animheadtopindex * 2 + 1];
	
	animheadbotindex = 0;
	animheadbotpos = (int) animheadbot[animpattern,animheadbotindex * 2];
	animheadbotcount = animheadbot[animpattern,animheadbotindex * 2 + 1];
	
	animarmleftindex = 0;
	animarmleftpos = (int) animarmleft[animpattern,animarmleftindex * 2];
	animarmleftcount = animarmleft[animpattern,animarmleftindex * 2 + 1];
	
	animarmrightindex = 0;
	animarmrightpos = (int) animarmright[animpattern,animarmrightindex * 2];
	animarmrightcount = animarmright[animpattern,animarmrightindex * 2 + 1];
	
	// tind selects an entry of animtextind; an entry of 99 means no text-driven mouth, while any
	// other value makes handlehostanimation set the bottom head from hosttalktextfull.
	animtextindex = tind;
	animtextcount = 0f;

	    hosttalktext[0] = txt1;
	    hosttalktext[1] = txt2;
	    hosttalktext[2] = txt3;
	    hosttalktext[3] = txt4;
	
	    // The text is upper-cased so that the A–Z mapping in handlehostanimation applies to every
	    // letter.
	    hosttalktextfull = txta.ToUpper();
	hosttalktextpos = 0;
	hosttalktextcnt = 0;
	// Only non-null, non-empty lines of the four are counted.
	for(int x=0;x<4;x++)
	{
	   if(hosttalktext[x] != null)if(hosttalktext[x].Length > 0) hosttalktextcnt++;
	}
	
}


/// <summary>
/// Runs once per frame. While the host is still right of its final x, it only slides and bobs;
/// afterwards it runs the lip-sync and the limb keyframes, and returns to pattern 0 once everything
/// has finished.
/// </summary>
void handlehostanimation()
{
    int i;
    bool complete = true;
    
    if(hostx > hostxfinal)
	{
	   // hostcnt steps up once per 10.2 seconds and wraps from 11 to 0, and the bob uses it as a
	   // triangle wave.
	   hosttime += Time.deltaTime;
	   if(hosttime > 10.2f)
	   {
		  hosttime = 0f;
		  hostcnt++;
		  if(hostcnt > 10) hostcnt = 0;
	   }

	    hostx -= hostspd * Time.deltaTime;
	    

	    // Overshoot is clamped to the final x; the intro speech then starts, both timers are set,
	    // and the spotlight is placed at the host's converted screen position. Because hostx now
	    // equals hostxfinal, the slide branch is not entered again.
	    if(hostx < hostxfinal)
	    {
		    hostx = hostxfinal;
		    hostcnt = 0;
		    hostlit = true;

		    starthosttalkintro();
	    	animtimer = 10f;
	    	animtimer2 = 10f;
	    	
		    convertscreentodisplayxy(hostx, 0f, 1f);
		    gobjSpotlight.transform.position = new Vector3(convx,convy,199);
			gobjSpotlight.SetActive(true);	  
	    }

	   // The bob offset rises 5 per step for hostcnt 0–4 and falls back for 5–10; for example,
	   // hostcnt 3 and hostcnt 7 both give +15.
	   if(hostcnt < 5)
	   {
		  hosty = hostyfinal + hostcnt * 5;
	   }
	   else
	   {
		  hosty = hostyfinal + (10 - hostcnt) * 5;
	   }
	
	    return;
	}
	

 
    
  	// Lip-sync takes the next character every 0.1 s. A space maps to talkheadspace, other
  	// non-letters to talkheadother, and A–Z to 0–25 (so 'C' is 2), and that index is looked up in
  	// talkheadpos. When the text runs out, animtextindex moves on.
  	if(animtextind[animtextindex] != 99)
  	{
  	 complete = false;
  	
	  	animtextcount -= Time.deltaTime;
	  	if(animtextcount < 0)
	  	{
	      
	        if(hosttalktextpos >= hosttalktextfull.Length)
	        {
	            animtextindex++;
	            return;
	        }
	       else
	       {
	  		
		  	animtextcount = 0.1f;
		  	i = hosttalktextfull[hosttalktextpos];
		  	if(i == ' ')
		  	{
				i = talkheadspace;
		  	}
		  	else if(i < 'A')
		  	{
			i = talkheadother;
		  	}
		  	else if(i > 'Z')
		  	{
			i = talkheadother;
		  	}
		  	else
		  	{
			i -= 'A';
		  	}
	      
		  	animheadbotpos = talkheadpos[i];
		
		  	hosttalktextpos++;
	  	}
	  }
  	}
  	   
  
   //check for new positions
   
  	animheadtopcount -= Time.deltaTime;
  	// When a limb's countdown drops below 0 it moves to the next keyframe, unless that keyframe's
  	// position is 99. A limb counts as finished only once its current entry is 99; until then, and
  	// while its countdown is running, it clears complete.
  	if(animheadtopcount < 0)
  	{
  		if((int)animheadtop[animpattern,animheadtopindex * 2] == 99)
  		{
	  		
  		}
  		else
  		{
  		complete = false;
	  	animheadtopindex++;
	  
	  	if((int)animheadtop[animpattern,animheadtopindex * 2] != 99)
	  	{
    	animheadtoppos = (int) animheadtop[animpattern,animheadtopindex * 2];
	  	animheadtopcount = animheadtop[animpattern,animheadtopindex * 2 + 1];
	  
	 	}
	 	 }
   	}
   	else { complete = false; }
   
  	animheadbotcount -= Time.deltaTime;
  	// Bottom-head keyframes advance only when no text-driven mouth is active, so lip-sync has sole
  	// control of the mouth while text is playing.
  	if((animheadbotcount < 0) && (animtextind[animtextindex] == 99) )
  	{
	 	if((int)animheadbot[animpattern,animheadbotindex * 2] == 99)
  		{
	  		
  		}
  		else
  		{
  		complete = false;
	  	animheadbotindex++;
	  
	  	if((int)animheadbot[animpattern,animheadbotindex * 2] != 99)
	  	{
    	animheadbotpos = (int) animheadbot[animpattern,animheadbotindex * 2];
	  	animheadbotcount = animheadbot[animpattern,animheadbotindex * 2 + 1];
	  	}
	  	}
  	}
  	else { complete = false; }
    
    //move arm
    animarmleftcount -= Time.deltaTime;
  	if(animarmleftcount < 0)
  	{
 		if((int)animarmleft[animpattern,animarmleftindex * 2] == 99)
  		{
	  		
  		}
  		else
  		{
  		complete = false;
	  	animarmleftindex++;
	  
	  	if((int)animarmleft[animpattern,animarmleftindex * 2] != 99)
	  	{
	    	animarmleftpos = (int) animarmleft[animpattern,animarmleftindex * 2];
		  	animarmleftcount = animarmleft[animpattern,animarmleftindex * 2 + 1];
		}
		}
   	}
   	else { complete = false; }

    //move arm
    animarmrightcount -= Time.deltaTime;
  	if(animarmrightcount < 0)
  	{
 		if((int)animarmright[animpattern,animarmrightindex * 2] == 99)
  		{
	  		
  		}
  		else
  		{
  		complete = false;
	  	animarmrightindex++;
	  
	  	if((int)animarmright[animpattern,animarmrightindex * 2] != 99)
	  	{
	    	animarmrightpos = (int) animarmright[animpattern,animarmrightindex * 2];
		  	animarmrightcount = animarmright[animpattern,animarmrightindex * 2 + 1];
		}
		}
   	}
   	else { complete = false; }
   	
   	
   	// When every limb and the text are finished, pattern 0 is started with override and text index
   	// 1, which returns the host to idle.
   	if(complete && animpattern != 0) inithostanimation(0,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,1,true);
   	
} 

/// <summary>
/// Starts the intro pattern with override so it replaces whatever is running; the third line is the
/// current category's display name.
/// </summary>
void starthosttalkintro()
{
    inithostanimation(1,"Let's play","Are you Dumber Than...",categorydisplaynames[currentdatabase],string.Empty,"Let's play Are you Dumber Than... ",0,true);
}

/// <summary>
/// Puts the host at the right screen edge, bottom-aligned, with its final centre over the board's
/// right edge. The speed makes the slide take 3 seconds; for example, a 1920 screen with a board
/// 1000 wide and a host 300 wide at scale 1 gives a final x of 460 + 1000 - 150 = 1310 and a speed
/// of about 203 per second.
/// </summary>
void inithost()
{
	hostx = Screen.width;
	hosty = Screen.height - texturehostbody.height * scale;

	//board start
	hostxfinal = (Screen.width - textureboard3.width * scale) / 2;
	hostxfinal += textureboard3.width * scale - texturehostbody.width * scale / 2;
	hostyfinal = hosty;

	hostcnt = 0;
	hostlit = false;

	hostspd = (hostx - hostxfinal) / 3f;
}

void clearhost()
{
}

/// <summary>
/// Acts only while pattern 0 is active. It counts both timers down, then in the listed game states
/// rolls once per frame to start a pattern. Random.Range(0, 10000) on ints excludes 10000, so i
/// &lt; 100 is a 1% chance per frame and i &lt; 35 is 0.35%.
/// </summary>
void managehost()
{
	int i;
	
	if(animpattern != 0)
	{
	    return;
	}
	
	 if(animtimer > 0)
	 {
	 	animtimer -= Time.deltaTime;
	 	
	 }
	 if(animtimer2 > 0)
	 {
	   animtimer2 -= Time.deltaTime;
	   
	 }
	
	if(gamestate == 3 || gamestate == 4 || gamestate == 5 || gamestate == gamestatefinalscore || gamestate == gamestatestore || gamestate == gamestatehelp || gamestate == 11 || gamestate == 13 || gamestate == 12 || gamestate == 10)
	{
	    if(animtimer <= 0)
	    {
	       // This roll starts a random pattern from animmainmenupatterns without text and without
	       // override. It does not reset animtimer, so the roll repeats on each idle frame.
	       i = UnityEngine.Random.Range(0,10000);
	       
	       if(i < 100)
	       {
	         
      		i = UnityEngine.Random.Range(0,animmainmenupatterns.Length);
      	
      		inithostanimation(animmainmenupatterns[i],string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,1,false);
      		
      		
      		
      		return;
      	    }

	    }
	}
	
	if(gamestate == 3 || gamestate == gamestatefinalscore || gamestate == gamestatestore || gamestate == gamestatehelp || gamestate == 13 || gamestate == 12)
	{
	    if(animtimer2 <= 0)
	    {
	       i = UnityEngine.Random.Range(0,10000);
	       
	       if(i < 35)
	       {
	       		// The pick is rerolled until it differs from the previous one, so the same spoken
	       		// line does not play twice in a row.
	       		while(true)
	       		{
	             i = UnityEngine.Random.Range(0,animmainmenupatterns2.Length);

				if(i != lastanimtext2)
				{
	            	lastanimtext2 = i;
	            	break;
	            }
	            }
	

      		inithostanimation(animmainmenupatterns2[i],animtext2[i,0],animtext2[i,1],animtext2[i,2],animtext2[i,3],animtext2[i,4],0,false);
      		// After a spoken line, animtimer2 is set to 12, 14 or 16 seconds depending on the
      		// state, which spaces out the lines.
      		animtimer2 = 12f;
      		return;
      	    }
      	
	    }
	}
	
	if(gamestate == 4)
	{
	    if(animtimer2 <= 0)
	    {
	       i = UnityEngine.Random.Range(0,10000);
	       
	       if(i < 35)
	       {
	       		while(true)
	       		{
	             	i = UnityEngine.Random.Range(0,animmainmenupatterns3.Length);
				
				if(i != lastanimtext3)
				{
	            		lastanimtext3 = i;
	            		break;
	            }
	            }
      		inithostanimation(animmainmenupatterns3[i],animtext3[i,0],animtext3[i,1],animtext3[i,2],animtext3[i,3],animtext3[i,4],0,false);
      		animtimer2 = 14f;
      		return;
      	    }
      	
	    }
	}

	if(gamestate == 5)
	{
	    if(animtimer2 <= 0)
	    {
	       i = UnityEngine.Random.Range(0,10000);
	       
	       if(i < 35)
	       {
	       		while(true)
	       		{
	             	i = UnityEngine.Random.Range(0,animmainmenupatterns4.Length);
				
				if(i != lastanimtext4)
				{
	            		lastanimtext4 = i;
	            		break;
	            }
	            }
      		inithostanimation(animmainmenupatterns4[i],animtext4[i,0],animtext4[i,1],animtext4[i,2],animtext4[i,3],animtext4[i,4],0,false);
      		animtimer2 = 16f;
      		return;
      	    }
      	
	    }
	}

}


/// <summary>
/// Switches to the selected category. It loads, unpacks and processes the questions in that order,
/// then loads images, shows the background, sets gamestate 11, and sets timers so the host's first
/// idle animation waits 10 s and the first spoken line waits 40 s.
/// </summary>
void loadnewcategory()
{      
      currentdatabase = selecteddatabase;
      
      loadquestiondatabase();

      unpackquestiondata();

      processquestions();
      
      alreadyinitcategory = false;
      
      loadcategoryimages();

      gobjBG.SetActive(true);
		
	  gamestate = 11;

	  animtimer = 10;
	  animtimer2 = 40;    
}

/// <summary>
/// Sets a shorter first idle delay of 5 s and the same 40 s wait before a spoken line.
/// </summary>
void resethosttimers()
{
	 animtimer = 5;
	 animtimer2 = 40;
}





/// <summary>
/// Runs two passes over the same text blocks. The first measures each block with gettextblocksize,
/// which leaves its result in the size field, and sums the heights plus a textysize gap after each
/// body block to get the scroll content height. The second pass draws the blocks inside the scroll
/// view. Any text change must be made in both passes or the scroll height will not match.
/// </summary>
void DrawHelpBoard()
	{
		string s;
		float fs,maxwidth,ypos,ysize;

		
		drawboardplayareablank();
		
		
				GUI.DrawTexture(new Rect(boardplayarea.xloc + textureboard3.width * scale / 2 - texturehelp[1].width * scale / 2,
							  boardplayarea.yloc + scafht + 85f * scale,
							  texturehelp[1].width * scale,
							  texturehelp[1].height * scale)
							  , texturehelp[1], ScaleMode.ScaleToFit, true, 0);
							  

		GUI.DrawTexture(new Rect(boardplayarea.xloc + cancelxloc,
						  boardplayarea.yloc + cancelyloc,
						  cancelxsize,
						  cancelysize)
						  , texturecancel[cancelbuttonstate], ScaleMode.ScaleToFit, true, 0);
			
		
		//____figure out ypos
		
	 	
      		ypos = 0f;
    	  
    		// Body text uses basefontsize × mediumfontsize, while headings use basefontsize, and
    		// every block wraps at the same maxwidth.
    		fs = basefontsize * mediumfontsize;
	    	s = "At most times during the game, clicking/tapping the screen will quickly skip to the next screen to speed up play.";
   		    maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    	ypos += 1f * textysize;
	    
	    
	    	fs = basefontsize;
    		s = "The goal:";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    
    		fs = basefontsize * mediumfontsize;

	    	s = "To answer 10 questions and unlock the BONUS question. Answer the BONUS question to be the ultimate Know-It-All and show you're not Dumber Than...\n\r";
			s += "There are 5 skill levels of questions, two of each level from 1 - 5. The questions at the top of the Category Board with the small brain next to them are the easiest and get harder as you move down the Category Board.\n\r";
			s += "You can choose to answer them in any order you want.";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    	ypos += 1f * textysize;
	    
	    	s = "Once you select an answer, you have 3 seconds before it LOCKS in and can't be changed. During this time you can hit the CANCEL button to change your answer.\n\r";
	    	s += "From the OPTIONS Menu, you can turn on CONFIRM ANSWERS, this forces you to confirm all your answers with CONFIRM button.";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    	ypos += 1f * textysize;


	    	fs = basefontsize;
    		s = "Experts:";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    
    		fs = basefontsize * mediumfontsize;
	    	s = "At the beginning of each game, 3 Experts are chosen randomly to give advice. Each Expert has a specialty and will be more helpful if the question is from the Category that matches their area of expertise.\n\r";
			s += "There are 3 ways they can help, REMOVE an answer, HINT, tell you what they think the answer is and SWAP the question for another one.\n\r";
			s += "If you make it to the BONUS question, any Experts that haven't been used are removed, you're on your own for the BONUS question.";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    	ypos += 1f * textysize;
	    	
	    	
	    	
	    	fs = basefontsize;
    		s = "Question Packs:";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    	
    		fs = basefontsize * mediumfontsize;
    		s = "You can download new Question Packs from the STORE option on the main menu.\n\r";
			s += "You can choose which Question Pack to play from the PACKS option on the main menu.";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    	ypos += 1f * textysize;
	    	
	    	
	    	
	    	
	    	
	    	fs = basefontsize;
    		s = "Contact:";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    
    		fs = basefontsize * mediumfontsize;
	    	s = "Email:support@quizhelpdesk.example\n\r";
			s += "Forums:www.quizhelpdesk.example";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
	    	ypos += size.y;
	    	ypos += 1f * textysize;



	    maxwidth = textureboard3.width * scale - 174f * scale;
	    // The measured total becomes the content rect's height, so the scroll range depends on it.
	    ysize = ypos;

		
		wndiblist = new Rect(62 * scale,
						  boardplayarea.yloc + scafht + 80f * scale + texturehelp[1].height * scale,
						  textureboard3.width * scale - 174f * scale,
						  ysize);

		wndoblist = new Rect(62*scale,
						  boardplayarea.yloc + scafht + 80f * scale + texturehelp[1].height * scale,
						  textureboard3.width * scale - 100f*scale,
						  textureboard3.height * scale - (boardplayarea.yloc + scafht + 80f * scale + texturehelp[1].height * scale) + scafht - 3f*textysize - texturecancel[cancelbuttonstate].height * scale);

		UIscroll = GUI.BeginScrollView(wndoblist, UIscroll, wndiblist);
		
	 	// Drawing starts from a y based on the help heading texture, and each block is drawn in
	 	// black at a scaled x of 68.
	 	ypos = boardplayarea.yloc + scafht + 65f * scale + texturehelp[1].height * scale + 1f * textysize;
	 	
	 	
	 	
		fs = basefontsize * mediumfontsize;
		s = "At most times during the game, clicking/tapping the screen will quickly skip to the next screen to speed up play.";
		maxwidth = textureboard3.width * scale - 174f * scale;
		gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		// size.y is read here, immediately after the gettextblocksize call for this same block.
		ypos += size.y;
		ypos += 1f * textysize;

		fs = basefontsize;
    	s = "The goal:";
    	maxwidth = textureboard3.width * scale - 174f * scale;
   	    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;

	    
    	
    		fs = basefontsize * mediumfontsize;
    		s = "To answer 10 questions and unlock the BONUS question. Answer the BONUS question to be the ultimate Know-It-All and show you're not Dumber Than...\n\r";
			s += "There are 5 skill levels of questions, two of each level from 1 - 5. The questions at the top of the Category Board with the small brain next to them are the easiest and get harder as you move down the Category Board.\n\r";
			s += "You can choose to answer them in any order you want.";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;
	    	ypos += 1f * textysize;
	    
	    	s = "Once you select an answer, you have 3 seconds before it LOCKS in and can't be changed. During this time you can hit the CANCEL button to change your answer.\n\r";
	    	s += "From the OPTIONS Menu, you can turn on CONFIRM ANSWERS, this forces you to confirm all your answers with CONFIRM button.";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;
	    	ypos += 1f * textysize;


	    	fs = basefontsize;
    		s = "Experts:";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;
	    
    		fs = basefontsize * mediumfontsize;
	    	s = "At the beginning of each game, 3 Experts are chosen randomly to give advice. Each Expert has a specialty and will be more helpful if the question is from the Category that matches their area of expertise.\n\r";
			s += "There are 3 ways they can help, REMOVE an answer, HINT, tell you what they think the answer is and SWAP the question for another one.\n\r";
			s += "If you make it to the BONUS question, any Experts that haven't been used are removed, you're on your own for the BONUS question.";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;
	    	ypos += 1f * textysize;
	    	
	    	
	    	
	    	fs = basefontsize;
    		s = "Question Packs:";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;
	    	
    		fs = basefontsize * mediumfontsize;
    		s = "You can download new Question Packs from the STORE option on the main menu.\n\r";
			s += "You can choose which Question Pack to play from the PACKS option on the main menu.";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;
	    	ypos += 1f * textysize;
	    	
	    	
	    	
   	
	    	fs = basefontsize;
    		s = "Contact Us:";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;
	    
    		fs = basefontsize * mediumfontsize;

    		s = "Email: support@quizhelpdesk.example\n\r";
			s += "Forums: www.quizhelpdesk.example";
    		maxwidth = textureboard3.width * scale - 174f * scale;
   		    gettextblocksize(s, fs, maxwidth);
		drawtextblock(s,
			boardplayarea.xloc + 68f * scale,
			ypos,
			fs,
			maxwidth,
			false,
			Color.black);
		ypos += size.y;
	    	ypos += 1f * textysize;
	 	
	GUI.EndScrollView();
    
    }
}
