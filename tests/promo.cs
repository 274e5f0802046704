using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class promo
{
	static void entercode(player p)
	{
		p.open("enterpromocode");
		p.click("focuscode1");
		p.type("abcdefg");
		p.click("submit");
	}

	[Fact]
	public void a_refused_code_goes_to_the_server_upper_cased_and_ends_in_the_bad_code_alert()
	{
		using codelistener server = new codelistener((200, 0, "<BADCODE></BADCODE><DATAOK></DATAOK>"));
		player p = setup.start(server: server.url);
		entercode(p);

		GUIDraw field = setup.drawn("focuscode1").Single(), banner = setup.drawn("enterpromocode_lit").Single();
		// The seven typed letters are upper cased and cut to five.
		Assert.Equal("ABCDE", field.text);
		// the fields stand under the banner, as the board is drawn: within 30 board units of its centre
		Assert.InRange(field.rect.x + field.rect.width / 2 - (banner.rect.x + banner.rect.width / 2), -30 * p.game.scale, 30 * p.game.scale);
		Assert.True(p.until(() => p.game.alertactive));
		// The five characters go out followed by four dashes.
		Assert.Equal("/?code=ABCDE----", server.requests.Single());
		p.frame();
		Assert.Single(setup.drawn("textpop"));
		Assert.True(setup.said("Sorry, that code is not valid."));
		Assert.Equal(1, p.game.hs.OwnedDB);

		// A click anywhere dismisses the alert and leaves the code board, state 13, open.
		p.click(10, 10);
		Assert.False(p.game.alertactive);
		Assert.Equal(13, p.game.gamestate);
	}

	[Fact]
	public void a_good_code_owns_the_pack_saves_it_and_the_store_shows_it_owned()
	{
		using codelistener server = new codelistener((200, 0, "<GOODCODE>2</GOODCODE><DATAOK></DATAOK>"));
		player p = setup.start(server: server.url);
		entercode(p);

		Assert.True(p.until(() => p.game.alertactive));
		p.frame();
		Assert.True(setup.said("Code accepted! Your new pack is on the Packs board."));
		// Code 2 takes OwnedDB from 1 to 3, and the save file is written at once.
		Assert.Equal(3, p.game.hs.OwnedDB);
		Assert.StartsWith("OwnedDB 3\n", File.ReadAllText(Path.Combine(Application.persistentDataPath, "topscores.txt")));

		p.click(10, 10);
		p.click("cancel");
		p.click("store");
		p.frame();
		Assert.Equal(new[] { 0.2f, 0.2f, 1f }, setup.drawn("button_answer_base").Select(d => d.color.a).ToArray());
	}

	[Theory]
	[InlineData(500, 0)]
	[InlineData(200, 1500)]
	[InlineData(200, 0)]
	public void an_error_a_timeout_or_a_reply_without_dataok_asks_for_the_same_link_again(int status, int delay)
	{
		using codelistener server = new codelistener((status, delay, "<FLAGS>0</FLAGS>"), (200, 0, "<BADCODE></BADCODE><DATAOK></DATAOK>"));
		player p = setup.start(server: server.url);
		// This is shorter than the 1500 delay, so that case times out.
		p.game.networktimeout = 300;
		entercode(p);

		Assert.True(p.until(() => p.game.alertactive));
		Assert.True(server.requests.Count >= 2);
		Assert.All(server.requests, link => Assert.Equal("/?code=ABCDE----", link));
	}
}
