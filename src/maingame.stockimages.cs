using UnityEngine;


using System.Linq.Expressions;
using System.Security.Cryptography;


#if UNITY_IPHONE
using UnityEngine.iOS;
 
#endif


public partial class maingame : MonoBehaviour {

	//
	// images
	//


	public void loadstockimages() {
		if (!alreadyinit) {




			//stock mainmenu images
            texturehelperHL = Resources.Load("lifeline_portraitbg") as Texture2D;
            texturefbrecommend = Resources.Load("fb_like") as Texture2D;
            texturestorebuy = Resources.Load("button_buynow") as Texture2D;
            texturestorecancel = Resources.Load("button_cancel") as Texture2D;
			texturelightoff = Resources.Load("bulb") as Texture2D;
			texturelighton = Resources.Load("bulb_lit") as Texture2D;




            //lights




            Rect rect;
            Vector2 vector;
			for (int count = 0; count<mainmenulights; count++) {
				gobjLightsMMoff[count] = new GameObject();
				gobjLightsMMoff[count].name = "Light MM Off";
				gobjLightsMMoff[count].AddComponent<SpriteRenderer>();
				gobjLightsMMoff[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturelightoff.width,texturelightoff.height);
				gobjLightsMMoff[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturelightoff,rect,vector,1);
				convertscreentodisplayxy(lightsmmxlocs[count],lightsmmylocs[count],1);
				gobjLightsMMoff[count].transform.position = new Vector3(convx,convy,50);
				gobjLightsMMoff[count].transform.localScale = new Vector3(scale*2,scale*2,0);
				gobjLightsMMoff[count].SetActive(false);

				gobjLightsMMon[count] = new GameObject();
				gobjLightsMMon[count].name = "Light MM On";
				gobjLightsMMon[count].AddComponent<SpriteRenderer>();
				gobjLightsMMon[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturelighton.width,texturelighton.height);
				gobjLightsMMon[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturelighton,rect,vector,1);
				convertscreentodisplayxy(lightsmmxlocs[count],lightsmmylocs[count],1);
				gobjLightsMMon[count].transform.position = new Vector3(convx,convy,50);
				gobjLightsMMon[count].transform.localScale = new Vector3(scale*2,scale*2,0);
				gobjLightsMMon[count].SetActive(false);

			}
			for (int count = 0; count<playarealights; count++) {
				gobjLightsPAoff[count] = new GameObject();
				gobjLightsPAoff[count].name = "Light PA Off";
				gobjLightsPAoff[count].AddComponent<SpriteRenderer>();
				gobjLightsPAoff[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturelightoff.width,texturelightoff.height);
				gobjLightsPAoff[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturelightoff,rect,vector,1);
				gobjLightsPAoff[count].transform.localScale = new Vector3(scale*2,scale*2,0);
				gobjLightsPAoff[count].SetActive(false);

				gobjLightsPAon[count] = new GameObject();
				gobjLightsPAon[count].name = "Light PA On";
				gobjLightsPAon[count].AddComponent<SpriteRenderer>();
				gobjLightsPAon[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturelighton.width,texturelighton.height);
				gobjLightsPAon[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturelighton,rect,vector,1);
				gobjLightsPAon[count].transform.localScale = new Vector3(scale*2,scale*2,0);
				gobjLightsPAon[count].SetActive(false);
			}

			//lifeline icons
				texturelifelineicon[0] = Resources.Load("lifeline_remove") as Texture2D;
				texturelifelineicon[1] = Resources.Load("lifeline_hint") as Texture2D;
				texturelifelineicon[2] = Resources.Load("lifeline_swap") as Texture2D;

            //splash image
            texturesplash = Resources.Load("splash_title") as Texture2D;
			gobjSplash = new GameObject();
			gobjSplash.name = "Background";
			gobjSplash.AddComponent<SpriteRenderer>();
			gobjSplash.GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,texturesplash.width,texturesplash.height);
			gobjSplash.GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturesplash,rect,vector,1);
			convertscreentodisplayxy(0,0,1);
			gobjSplash.transform.position = new Vector3(convx,convy,50);
			gobjSplash.transform.localScale = new Vector3(scale*2,scale*2,0);
			gobjSplash.SetActive(false);


			//spotlight
			texturespotlight = Resources.Load("spot") as Texture2D;
			gobjSpotlight = new GameObject();
			gobjSpotlight.name = "Background";
			gobjSpotlight.AddComponent<SpriteRenderer>();
			gobjSpotlight.GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,texturespotlight.width,texturespotlight.height);
			gobjSpotlight.GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturespotlight,rect,vector,1);
			gobjSpotlight.transform.localScale = new Vector3(scale,scale,0);
			gobjSpotlight.GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,0.5f);
			gobjSpotlight.SetActive(false);

			//board
			textureboard1 = Resources.Load("maingameframe2") as Texture2D;
			gobjBoards[0] = new GameObject();
			gobjBoards[0].name = "Game Board 1";
			gobjBoards[0].AddComponent<SpriteRenderer>();
			gobjBoards[0].GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,textureboard1.width,textureboard1.height);
			gobjBoards[0].GetComponent<SpriteRenderer>().sprite = Sprite.Create(textureboard1,rect,vector,1);
			gobjBoards[0].transform.localScale = new Vector3(scale,scale,0);
			gobjBoards[0].SetActive(false);

			textureboard2 = Resources.Load("lifelinescreen_big") as Texture2D;
			gobjBoards[1] = new GameObject();
			gobjBoards[1].name = "Game Board 2";
			gobjBoards[1].AddComponent<SpriteRenderer>();
			gobjBoards[1].GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,textureboard2.width,textureboard2.height);
			gobjBoards[1].GetComponent<SpriteRenderer>().sprite = Sprite.Create(textureboard2,rect,vector,1);
			gobjBoards[1].transform.localScale = new Vector3(scale*lifelinescale,scale*lifelinescale,0);
			gobjBoards[1].SetActive(false);

			textureboard3 = Resources.Load("maingameframe") as Texture2D;
			gobjBoards[2] = new GameObject();
			gobjBoards[2].name = "Game Board 3";
			gobjBoards[2].AddComponent<SpriteRenderer>();
			gobjBoards[2].GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,textureboard3.width,textureboard3.height);
			gobjBoards[2].GetComponent<SpriteRenderer>().sprite = Sprite.Create(textureboard3,rect,vector,1);
			gobjBoards[2].transform.localScale = new Vector3(scale,scale,0);
			gobjBoards[2].SetActive(false);



			//question area
			texturequestion = Resources.Load("questionfield") as Texture2D;
			gobjQuestion = new GameObject();
			gobjQuestion.name = "Question Area";
			gobjQuestion.AddComponent<SpriteRenderer>();
			gobjQuestion.GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,texturequestion.width,texturequestion.height);
			gobjQuestion.GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturequestion,rect,vector,1);
			gobjQuestion.transform.localScale = new Vector3(scale,scale,0);
			gobjQuestion.SetActive(false);

			//correct
			texturecorrect = Resources.Load("answer_correct") as Texture2D;
			gobjCorrect = new GameObject();
			gobjCorrect.name = "Correct";
			gobjCorrect.AddComponent<SpriteRenderer>();
			gobjCorrect.GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,texturecorrect.width,texturecorrect.height);
			gobjCorrect.GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturecorrect,rect,vector,1);
			gobjCorrect.transform.localScale = new Vector3(scale,scale,0);
			gobjCorrect.SetActive(false);

			//wrong
			texturewrong = Resources.Load("answer_wrong") as Texture2D;
			gobjWrong = new GameObject();
			gobjWrong.name = "Wrong";
			gobjWrong.AddComponent<SpriteRenderer>();
			gobjWrong.GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,texturewrong.width,texturewrong.height);
			gobjWrong.GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturewrong,rect,vector,1);
			gobjWrong.transform.localScale = new Vector3(scale,scale,0);
			gobjWrong.SetActive(false);

			//alert
			texturealert = Resources.Load("textpop") as Texture2D;

			//category area
			textureheader = Resources.Load("categoryfield") as Texture2D;
			gobjHeader = new GameObject();
			gobjHeader.name = "Cat Field";
			gobjHeader.AddComponent<SpriteRenderer>();
			gobjHeader.GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,textureheader.width,textureheader.height);
			gobjHeader.GetComponent<SpriteRenderer>().sprite = Sprite.Create(textureheader,rect,vector,1);
			gobjHeader.transform.localScale = new Vector3(scale,scale,0);
			gobjHeader.SetActive(false);

			//select category
			textureselectcat[0] = Resources.Load("selectcategorybutton") as Texture2D;
			gobjSelectCat[0] = new GameObject();
			gobjSelectCat[0].name = "Select Category Text";
			gobjSelectCat[0].AddComponent<SpriteRenderer>();
			gobjSelectCat[0].GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,textureselectcat[0].width,textureselectcat[0].height);
			gobjSelectCat[0].GetComponent<SpriteRenderer>().sprite = Sprite.Create(textureselectcat[0],rect,vector,1);
			gobjSelectCat[0].transform.localScale = new Vector3(scale,scale,0);
			gobjSelectCat[0].SetActive(false);
			textureselectcat[1] = Resources.Load("selectcategorybutton_lit") as Texture2D;
			gobjSelectCat[1] = new GameObject();
			gobjSelectCat[1].name = "Select Category Text";
			gobjSelectCat[1].AddComponent<SpriteRenderer>();
			gobjSelectCat[1].GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,textureselectcat[1].width,textureselectcat[1].height);
			gobjSelectCat[1].GetComponent<SpriteRenderer>().sprite = Sprite.Create(textureselectcat[1],rect,vector,1);
			gobjSelectCat[1].transform.localScale = new Vector3(scale,scale,0);
			gobjSelectCat[1].SetActive(false);

			//final messages
			texturefinalmsg[0,0] = Resources.Load("dumberthana") as Texture2D;
			texturefinalmsg[0,1] = Resources.Load("dumberthana_lit") as Texture2D;
			texturefinalmsg[1,0] = Resources.Load("couldbebetter") as Texture2D;
			texturefinalmsg[1,1] = Resources.Load("couldbebetter_lit") as Texture2D;
			texturefinalmsg[2,0] = Resources.Load("notbad") as Texture2D;
			texturefinalmsg[2,1] = Resources.Load("notbad_lit") as Texture2D;
			texturefinalmsg[3,0] = Resources.Load("welldone") as Texture2D;
			texturefinalmsg[3,1] = Resources.Load("welldone_lit") as Texture2D;
			texturefinalmsg[4,0] = Resources.Load("excellent") as Texture2D;
			texturefinalmsg[4,1] = Resources.Load("excellent_lit") as Texture2D;
			texturefinalmsg[5,0] = Resources.Load("brilliant") as Texture2D;
			texturefinalmsg[5,1] = Resources.Load("brilliant_lit") as Texture2D;
			texturefinalmsg[6,0] = Resources.Load("knowitall") as Texture2D;
			texturefinalmsg[6,1] = Resources.Load("knowitall_lit") as Texture2D;


			//menu buttons
			texturepromo[0] = Resources.Load("enterpromocode") as Texture2D;
			texturepromo[1] = Resources.Load("enterpromocode_lit") as Texture2D;
			texturehelp[0] = Resources.Load("help") as Texture2D;
			texturehelp[1] = Resources.Load("help_lit") as Texture2D;
			texturetopscores[0] = Resources.Load("topscores") as Texture2D;
			texturetopscores[1] = Resources.Load("topscores_lit") as Texture2D;
			texturestore[0] = Resources.Load("store") as Texture2D;
			texturestore[1] = Resources.Load("store_lit") as Texture2D;
			textureconfirm[0] = Resources.Load("buzz_confirm") as Texture2D;
			textureconfirm[1] = Resources.Load("buzz_confirm_lit") as Texture2D;
			texturepanic[0] = Resources.Load("buzz_panic") as Texture2D;
			texturepanic[1] = Resources.Load("buzz_panic_lit") as Texture2D;
			textureoptions[0] = Resources.Load("options") as Texture2D;
			textureoptions[1] = Resources.Load("options_lit") as Texture2D;

			//answer buttons
			for (int count0 = 0; count0<16; count0++) {
				for (int count1 = 0; count1<5; count1++) {
					texturebuttonmenu[count1] = Resources.Load("button_category_base") as Texture2D;
				}
			}
			for (int count = 0; count<6; count++) {
					texturebuttonmenuHL[count] = Resources.Load("button_category_edge_"+count) as Texture2D;
					gobjMenuButtonHL[count] = new GameObject();
					gobjMenuButtonHL[count].name = "Menu Button " + count;
					gobjMenuButtonHL[count].AddComponent<SpriteRenderer>();
					gobjMenuButtonHL[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
					vector = new Vector2(0.0f,1.0f);
					rect = new Rect(0,0,texturebuttonmenuHL[count].width,texturebuttonmenuHL[count].height);
					gobjMenuButtonHL[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturebuttonmenuHL[count],rect,vector,1);
					gobjMenuButtonHL[count].transform.localScale = new Vector3(scale,scale,0);
					gobjMenuButtonHL[count].SetActive(false);
			}

			//checkboxes
			for (int count = 0; count<8; count++) {
					texturebuttoncheckbox[0] = Resources.Load("radio_off") as Texture2D;
					gobjCheckbox[count,0] = new GameObject();
					gobjCheckbox[count,0].name = "Checkbox " + count;
					gobjCheckbox[count,0].AddComponent<SpriteRenderer>();
					gobjCheckbox[count,0].GetComponent<SpriteRenderer>().sprite = new Sprite();
					vector = new Vector2(0.0f,1.0f);
					rect = new Rect(0,0,texturebuttoncheckbox[0].width,texturebuttoncheckbox[0].height);
					gobjCheckbox[count,0].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturebuttoncheckbox[0],rect,vector,1);
					gobjCheckbox[count,0].transform.localScale = new Vector3(scale,scale,0);
					gobjCheckbox[count,0].SetActive(false);
					texturebuttoncheckbox[1] = Resources.Load("radio_on") as Texture2D;
					gobjCheckbox[count,1] = new GameObject();
					gobjCheckbox[count,1].name = "Checkbox " + count;
					gobjCheckbox[count,1].AddComponent<SpriteRenderer>();
					gobjCheckbox[count,1].GetComponent<SpriteRenderer>().sprite = new Sprite();
					vector = new Vector2(0.0f,1.0f);
					rect = new Rect(0,0,texturebuttoncheckbox[1].width,texturebuttoncheckbox[1].height);
					gobjCheckbox[count,1].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturebuttoncheckbox[1],rect,vector,1);
					gobjCheckbox[count,1].transform.localScale = new Vector3(scale,scale,0);
					gobjCheckbox[count,1].SetActive(false);
			}


			for (int count = 0; count<5; count++) {
					texturebuttonanswer[count] = Resources.Load("button_answer_base") as Texture2D;
			}
			for (int count = 0; count<6; count++) {
					texturebuttonanswerHL[count] = Resources.Load("button_answer_edge_"+count) as Texture2D;
					gobjAnsButtonHL[count] = new GameObject();
					gobjAnsButtonHL[count].name = "Menu Button " + count;
					gobjAnsButtonHL[count].AddComponent<SpriteRenderer>();
					gobjAnsButtonHL[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
					vector = new Vector2(0.0f,1.0f);
					rect = new Rect(0,0,texturebuttonanswerHL[count].width,texturebuttonanswerHL[count].height);
					gobjAnsButtonHL[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturebuttonanswerHL[count],rect,vector,1);
					gobjAnsButtonHL[count].transform.localScale = new Vector3(scale,scale,0);
					gobjAnsButtonHL[count].SetActive(false);
			}

			//supports hint
			texturebubble = Resources.Load("bubble_word") as Texture2D;
			texturehelper[0] = Resources.Load("lifelinescreen") as Texture2D;
			texturehelper[1] = Resources.Load("lifelinescreen") as Texture2D;
			texturehelper[2] = Resources.Load("lifelinescreen") as Texture2D;
			for (int count = 0; count<3; count++) {
					texturehelper[count] = Resources.Load("lifelinescreen") as Texture2D;
					gobjHelper[count] = new GameObject();
					gobjHelper[count].name = "Helper " + count;
					gobjHelper[count].AddComponent<SpriteRenderer>();
					gobjHelper[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
					vector = new Vector2(0.0f,1.0f);
					rect = new Rect(0,0,texturehelper[count].width,texturehelper[count].height);
					gobjHelper[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturehelper[count],rect,vector,1);
					gobjHelper[count].transform.localScale = new Vector3(scale,scale,0);
					gobjHelper[count].SetActive(false);
			}
			texturehelperlight = Resources.Load("lifelinescreen_light") as Texture2D;
			gobjHelperLight = new GameObject();
			gobjHelperLight.name = "Helper Light";
			gobjHelperLight.AddComponent<SpriteRenderer>();
			gobjHelperLight.GetComponent<SpriteRenderer>().sprite = new Sprite();
			vector = new Vector2(0.0f,1.0f);
			rect = new Rect(0,0,texturehelperlight.width,texturehelperlight.height);
			gobjHelperLight.GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturehelperlight,rect,vector,1);
			gobjHelperLight.transform.localScale = new Vector3(scale,scale,0);
			gobjHelperLight.SetActive(false);

			//cancel button
			texturecancel[0] = Resources.Load("done1") as Texture2D;
			texturecancel[1] = Resources.Load("done2") as Texture2D;
			texturecancel[2] = Resources.Load("done3") as Texture2D;
			texturecancel[3] = Resources.Load("done4") as Texture2D;


			//promo code buttons
			texturecode[0] = Resources.Load("entercode") as Texture2D;
			texturecode[1] = Resources.Load("submit") as Texture2D;
			texturecode[2] = Resources.Load("cancel") as Texture2D;

			//level brains
			for (int count = 0; count<5; count++) {
				texturelevels[count,0] = Resources.Load("brain"+(count+1)) as Texture2D;
				texturelevels[count,1] = Resources.Load("brain"+(count+1)+"_hover") as Texture2D;
				gobjBrains[count,0] = new GameObject();
				gobjBrains[count,0].name = "Brain "+(count+1);
				gobjBrains[count,0].AddComponent<SpriteRenderer>();
				gobjBrains[count,0].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturelevels[count,0].width,texturelevels[count,0].height);
				gobjBrains[count,0].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturelevels[count,0],rect,vector,1);
				if (count==0) { gobjBrains[count,0].transform.localScale = new Vector3(scale/2,scale/2,0);
				} else { gobjBrains[count,0].transform.localScale = new Vector3(scale,scale,0); }
				gobjBrains[count,0].SetActive(false);
				gobjBrains[count,1] = new GameObject();
				gobjBrains[count,1].name = "Brain "+(count+1);
				gobjBrains[count,1].AddComponent<SpriteRenderer>();
				gobjBrains[count,1].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturelevels[count,1].width,texturelevels[count,1].height);
				gobjBrains[count,1].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturelevels[count,1],rect,vector,1);
				if (count==0) { gobjBrains[count,1].transform.localScale = new Vector3(scale/2,scale/2,0);
				} else { gobjBrains[count,1].transform.localScale = new Vector3(scale,scale,0); }
				gobjBrains[count,1].SetActive(false);
			}

			//transition doors
			for (int count = 0; count<6; count++) {
				texturedoors[count] = Resources.Load("door"+(count+1)) as Texture2D;
				gobjDoors[count] = new GameObject();
				gobjDoors[count].name = "Door "+(count+1);
				gobjDoors[count].AddComponent<SpriteRenderer>();
				gobjDoors[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturedoors[count].width,texturedoors[count].height);
				gobjDoors[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturedoors[count],rect,vector,1);
				gobjDoors[count].transform.localScale = new Vector3(hscale,vscale,0);
				gobjDoors[count].SetActive(false);
			}

			//transition scaffold
			for (int count = 0; count<4; count++) {
				texturescaffold[count] = Resources.Load("scaffold"+(count+1)) as Texture2D;
				gobjScaffold[count] = new GameObject();
				gobjScaffold[count].name = "Scaffold "+(count+1);
				gobjScaffold[count].AddComponent<SpriteRenderer>();
				gobjScaffold[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturescaffold[count].width,texturescaffold[count].height);
				gobjScaffold[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturescaffold[count],rect,vector,1);
				gobjScaffold[count].transform.localScale = new Vector3(vscale,vscale,0);
				gobjScaffold[count].SetActive(false);
			}

			scafht = texturescaffold[0].height * scale;
            scafht -= 10*scale;

			scafwd = texturescaffold[2].width * scale;
			scafwd -= 16*scale;
            doorspeed = texturedoors[0].width/2f;

			//for transparency fade
			texturefade = Resources.Load("blacktexture") as Texture2D;

			//xmas stuff
			textureholly = Resources.Load("dbxmas/holly") as Texture2D;
			texturebells = Resources.Load("dbxmas/ribbonbells") as Texture2D;
			texturegarland = Resources.Load("dbxmas/garland_middle") as Texture2D;
			for (int count = 0; count<4; count++) {
				gobjHolly[count] = new GameObject();
				gobjHolly[count].name = "Holly "+(count+1);
				gobjHolly[count].AddComponent<SpriteRenderer>();
				gobjHolly[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,textureholly.width,textureholly.height);
				gobjHolly[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(textureholly,rect,vector,1);
				gobjHolly[count].transform.localScale = new Vector3(scale,scale,0);
				gobjHolly[count].SetActive(false);
			}
			for (int count = 0; count<4; count++) {
				gobjGarland[count] = new GameObject();
				gobjGarland[count].name = "Garland "+(count+1);
				gobjGarland[count].AddComponent<SpriteRenderer>();
				gobjGarland[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturegarland.width,texturegarland.height);
				gobjGarland[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturegarland,rect,vector,1);
				gobjGarland[count].transform.localScale = new Vector3(scale/1.5f,scale/1.5f,0);
				gobjGarland[count].SetActive(false);
			}

			for (int count = 0; count<4; count++) {
				gobjBells[count] = new GameObject();
				gobjBells[count].name = "Bells "+(count+1);
				gobjBells[count].AddComponent<SpriteRenderer>();
				gobjBells[count].GetComponent<SpriteRenderer>().sprite = new Sprite();
				vector = new Vector2(0.0f,1.0f);
				rect = new Rect(0,0,texturebells.width,texturebells.height);
				gobjBells[count].GetComponent<SpriteRenderer>().sprite = Sprite.Create(texturebells,rect,vector,1);
				gobjBells[count].transform.localScale = new Vector3(scale,scale,0);
				gobjBells[count].SetActive(false);
			}


			gameshowskin = Resources.Load("GameShowGUI") as GUISkin;

		} //init if


		bubblexoff = -125 * scale;
        bubbleyoff = -120 * scale;

        alreadyinit = true;
	}

}
