using System.Linq;
using UnityEngine;
using Xunit;

public class host
{
	[Fact]
	public void the_host_walks_in_the_spotlight_comes_on_and_the_intro_is_in_the_bubble()
	{
		player p = setup.start();
		// The host starts at the right edge of the screen and walks to hostxfinal.
		Assert.Equal(Screen.width, p.game.hostx);
		Assert.False(p.game.gobjSpotlight.activeSelf);

		p.wait(3.1);
		Assert.Equal(p.game.hostxfinal, p.game.hostx);
		Assert.True(p.game.gobjSpotlight.activeSelf);
		Assert.Equal(1, p.game.animpattern);
		Assert.Single(setup.drawn("bubble_word"));
		Assert.True(setup.said("Let's play") && setup.said("Are you Dumber Than...") && setup.said("General Knowledge"));
		Assert.Equal(p.game.hostx, setup.drawn("host_body").Single().rect.x);
	}

	[Fact]
	public void the_mouth_follows_letters_spaces_and_other_characters_then_the_host_rests()
	{
		player p = setup.start();
		p.wait(3.1);
		string said = p.game.hosttalktextfull;
		int seen = 0;
		while (p.game.hosttalktextpos < said.Length)
		{
			int pos = p.game.hosttalktextpos;
			p.frame();
			// Frames where the text does not advance are skipped.
			if (p.game.hosttalktextpos == pos) continue;
			char c = said[pos];
			// A to Z give mouths 0 to 25, a space gives 26, and anything else gives 27, lower case
			// too; 'C' gives 2.
			int mouth = c == ' ' ? 26 : c >= 'A' && c <= 'Z' ? c - 'A' : 27;
			Assert.Equal(p.game.talkheadpos[mouth], p.game.animheadbotpos);
			// The bits are 1 for a letter, 2 for a space and 4 for anything else, so 7 means all
			// three were seen.
			seen |= mouth < 26 ? 1 : mouth == 26 ? 2 : 4;
		}
		Assert.Equal(7, seen);

		Assert.True(p.until(() => p.game.animpattern == 0));
		p.frame();
		Assert.Equal(0, p.game.animheadbotpos);
		Assert.Empty(setup.drawn("bubble_word"));
	}

	[Fact]
	public void on_the_main_menu_the_host_says_lines_of_the_menu_set()
	{
		player p = setup.start();
		string[] lines = Enumerable.Range(0, 2).Select(i => p.game.animtext2[i, 0]).ToArray();
		// The wait is capped at 9000 frames.
		for (int frame = 0; frame < 30 * 300 && !lines.Any(setup.said); frame++) p.frame();
		Assert.Contains(p.game.animpattern, p.game.animmainmenupatterns2);
		Assert.Single(setup.drawn("bubble_word"));
	}
}
