using System.Linq;
using UnityEngine;
using Xunit;

public class boards
{
	[Fact]
	public void start_shows_the_main_menu_and_makes_the_stock_sprites()
	{
		player p = setup.start();
		p.frame();

		// Gamestate 3 is the main menu, the state the Done buttons in the later tests return to.
		Assert.Equal(3, p.game.gamestate);
		foreach (string button in new[] { "selectcategorybutton", "topscores", "store", "help", "enterpromocode" })
			Assert.Single(setup.drawn(button));
		Assert.Equal("maingameframe", p.game.gobjBoards[2].GetComponent<SpriteRenderer>().sprite.name);
		// These objects are made at start, including the four garlands that stay hidden outside
		// December.
		Assert.Equal(16, GameObject.all.Count(g => g.name == "Light MM Off"));
		Assert.Equal(4, GameObject.all.Count(g => g.name.StartsWith("Garland")));
	}

	[Fact]
	public void top_scores_open_from_the_menu_list_the_rows_and_close()
	{
		player p = setup.start(setup.save(1, "10\tAnn\tGeneral Knowledge"));
		p.open("topscores");

		Assert.Equal(12, p.game.gamestate);
		Assert.Single(setup.drawn("topscores_lit"));
		// The saved row shows as rank 1 with its name, and a row named player2 follows it.
		Assert.True(setup.said("Most Questions Answered") && setup.said("1") && setup.said("Ann") && setup.said("player2"));
		// With ten answers the row stays in the list; the eleven-answer test below puts it in the
		// winner heading instead.
		Assert.DoesNotContain(GUI.drawn, d => d.kind == "label" && d.text.StartsWith("Most Recent Winner"));

		// Zeroed so that the value above 39 after Done can only come from closing the board.
		p.game.animtimer2 = 0;
		p.click("done1");
		Assert.Equal(3, p.game.gamestate);
		Assert.True(p.game.animtimer2 > 39);
	}

	[Fact]
	public void a_winner_with_eleven_answers_heads_the_top_scores_and_the_list_starts_at_row_two()
	{
		player p = setup.start(setup.save(1, "11\tAnn\tGeneral Knowledge"));
		p.open("topscores");

		Assert.True(setup.said("Most Recent Winner: Ann"));
		// The winner takes the place of rank 1, so the list starts at rank 2.
		Assert.False(setup.said("1"));
		Assert.True(setup.said("2") && setup.said("player2"));
	}

	[Fact]
	public void the_store_fades_the_packs_owned_and_its_enter_code_button_opens_the_code_board()
	{
		player p = setup.start();
		p.open("store");

		Assert.Single(setup.drawn("store_lit"));
		GUIDraw[] rows = setup.drawn("button_answer_base").ToArray();
		Assert.Equal(3, rows.Length);
		// With no save only the first pack is owned, so only its row is drawn at alpha 0.2.
		Assert.Equal(0.2f, rows[0].color.a, 3);
		Assert.Equal(1f, rows[1].color.a);
		Assert.Equal(0.2f, GUI.drawn.Single(d => d.text == "General Knowledge Pack").color.a, 3);

		p.click("entercode");
		Assert.Equal(13, p.game.gamestate);
	}

	[Fact]
	public void help_shows_its_text_blocks_in_a_scroll_view_and_closes()
	{
		player p = setup.start();
		p.open("help");

		Assert.Single(setup.drawn("help_lit"));
		Assert.True(setup.said("The goal:"));
		Assert.False(setup.said("Contact Us:"));
		// Four drags of 300 up reach the end of the help text, where the first block has left the
		// view.
		for (int count = 0; count < 4; count++) p.drag(300, 700, -300);
		Assert.True(setup.said("Contact Us:") && setup.said("Email: support@quizhelpdesk.example\n\rForums: www.quizhelpdesk.example"));
		Assert.False(setup.said("The goal:"));

		p.click("done1");
		Assert.Equal(3, p.game.gamestate);
	}

	[Fact]
	public void a_drag_over_a_list_scrolls_it_and_its_release_is_not_a_click()
	{
		player p = setup.start();
		p.open("topscores");
		p.drag(300, 650, -200);

		// A 200 drag scrolls 200, which moves the rank 1 row out of the view.
		Assert.Equal(200f, p.game.UIscroll.y, 1);
		Assert.False(setup.said("1"));

		// from the list to the Done button: still a drag
		p.drag(600, 500, 390);
		// The release over Done is the end of the drag, not a click, so the board stays open.
		Assert.Equal(12, p.game.gamestate);
	}

	[Fact]
	public void the_garland_hangs_at_the_boards_top_corners_in_december_only()
	{
		player p = setup.start();
		p.game.currentmonth = 11;
		// Months count from 1, so 11 is November.
		p.wait(0.1);
		Assert.False(p.game.gobjGarland[0].activeSelf || p.game.gobjGarland[1].activeSelf);

		p.game.currentmonth = 12;
		p.frame();
		Assert.True(p.game.gobjGarland[0].activeSelf && p.game.gobjGarland[1].activeSelf);
		Assert.False(p.game.gobjGarland[2].activeSelf);
		// The board is 30 scaled units in from its left edge, shifted by half the screen width to
		// centre-based positions.
		float left = p.game.boardplayarea.xloc + 30 * p.game.scale - Screen.width / 2f;
		Assert.Equal(left, p.game.gobjGarland[0].transform.position.x, 2);
		Assert.True(p.game.gobjGarland[1].transform.position.x > left);
	}
}
