/*
 * Draws a code-entry screen over a blank play area (promo banner, cancel and submit images, a
 * prompt and five stacked five-character text fields kept in upper case) and places two garland
 * objects at the board's top corners. Both methods position everything from boardplayarea, scale
 * and scafht, and the draw method stores the cancel and entry image positions in fields.
 */
using UnityEngine;
using System;


public partial class maingame : MonoBehaviour {

    void drawboardcodeentry()
    {
        try
        {
            // Clears the play area first so everything below draws on top of it.
            drawboardplayareablank();
            
            //draw promo banner
            GUI.DrawTexture(new Rect(boardplayarea.xloc + textureboard3.width * scale / 2 - texturepromo[1].width * scale / 2, boardplayarea.yloc + scafht + 100 * scale, texturepromo[1].width * scale, texturepromo[1].height * scale), texturepromo[1], ScaleMode.ScaleToFit, true, 0.0f);
           
            // Both y positions sit two button heights above the board bottom: with board height
            // 800, scafht 20, button height 50 and scale 1, y = 820 - 100 = 720. Cancel x keeps
            // 1.5 button widths from the right edge (600 - 75 = 525).
            codeentryxloc = texturecode[0].width * scale / 2;
            codeentryyloc = (textureboard3.height * scale) + scafht - texturecode[0].height * scale - texturecode[0].height * scale;
            codecancelxloc = textureboard3.width * scale - texturecode[0].width * scale* 1.5f;
            codecancelyloc = (textureboard3.height * scale) + scafht - texturecode[0].height * scale - texturecode[0].height * scale;
            // Drawn sizes come from the size fields, which this method reads but does not set.
            GUI.DrawTexture(new Rect(boardplayarea.xloc + codecancelxloc, boardplayarea.yloc + codecancelyloc, codecancelxsize, codecancelysize), texturecode[2], ScaleMode.ScaleToFit, true, 0.0f);
            GUI.DrawTexture(new Rect(boardplayarea.xloc + codeentryxloc, boardplayarea.yloc + codeentryyloc, codeentryxsize, codeentryysize), texturecode[1], ScaleMode.ScaleToFit, true, 0.0f);
            drawtext("Enter Your Code and Press Submit", boardplayarea.xloc + textureboard3.width * scale / 2, boardplayarea.yloc + scafht + 200 * scale, basefontsize, true, Color.white);
           
            
            // This changes the shared skin, so the end of the method restores the size for other
            // text fields.
            GUI.skin.textField.fontSize = (int)(basefontsize*scale);
            
            //textfield1
            strinputcode1 = strinputcode1.ToUpper();
            // The name lets GUI.FocusControl target this field. Each field is 200 wide, starts 80
            // left of centre and sits 100 below the previous one, all times scale.
            GUI.SetNextControlName("focuscode1");
            // The third argument caps the field at 5 characters; the result is upper-cased only on
            // the next frame's pass, so a freshly typed lower-case letter shows for one frame.
            strinputcode1 = GUI.TextField(new Rect(boardplayarea.xloc + textureboard3.width * scale/2 - 160 * scale / 2, boardplayarea.yloc + scafht + 300 * scale, 200 * scale, 80 * scale), strinputcode1,5);
            
            //textfield2
            strinputcode2 = strinputcode2.ToUpper();
            GUI.SetNextControlName("focuscode2");
            strinputcode2 = GUI.TextField(new Rect(boardplayarea.xloc + textureboard3.width * scale/2 - 160 * scale / 2, boardplayarea.yloc + scafht + 400 * scale, 200 * scale, 80 * scale), strinputcode2,5);
           
            //textfield3
            strinputcode3 = strinputcode3.ToUpper();
            GUI.SetNextControlName("focuscode3");
            strinputcode3 = GUI.TextField(new Rect(boardplayarea.xloc + textureboard3.width * scale/2 - 160 * scale / 2, boardplayarea.yloc + scafht + 500 * scale, 200 * scale, 80 * scale), strinputcode3,5);
            
            //textfield4
            strinputcode4 = strinputcode4.ToUpper();
            GUI.SetNextControlName("focuscode4");
            strinputcode4 = GUI.TextField(new Rect(boardplayarea.xloc + textureboard3.width * scale/2 - 160 * scale / 2, boardplayarea.yloc + scafht + 600 * scale, 200 * scale, 80 * scale), strinputcode4, 5);
            
            //textfield5
            strinputcode5 = strinputcode5.ToUpper();
            GUI.SetNextControlName("focuscode5");
            strinputcode5 = GUI.TextField(new Rect(boardplayarea.xloc + textureboard3.width * scale/2 - 160 * scale / 2, boardplayarea.yloc + scafht + 700 * scale, 200 * scale, 80 * scale), strinputcode5, 5);
           

            //set it back afterwards
            GUI.skin.textField.fontSize = 13;


        }
        catch (FormatException ex)
        {

            // Only FormatException is caught; any other exception leaves the method without
            // restoring the font size.
            print(ex);
        }
    }

    void drawboardxmas()
    {
        // The conversion writes convx and convy, so it must run before they are read.
        convertscreentodisplayxy(boardplayarea.xloc + 30*scale, boardplayarea.yloc + scafht-46*scale/1.5f, 1);
        gobjGarland[0].transform.position = new Vector3(convx, convy, 99);
        gobjGarland[0].SetActive(true);

        // Mirrors the left garland: 30 from the right edge, less the garland width divided by 1.5.
        convertscreentodisplayxy(boardplayarea.xloc+textureboard3.width*scale - 30*scale - texturegarland.width * scale / 1.5f , boardplayarea.yloc + scafht - 46 * scale / 1.5f,1);
        gobjGarland[1].transform.position = new Vector3(convx, convy, 99);
        gobjGarland[1].SetActive(true);
    }

}
