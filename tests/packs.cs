using System.Linq;
using UnityEngine;
using Xunit;

public class packs
{
	[Fact]
	public void picking_an_owned_pack_on_the_board_loads_its_questions_and_background()
	{
		// OwnedDB 3 owns the first two packs, as the good-code promo test shows.
		player p = setup.start(setup.save(3, "0\t\t"));
		p.open("selectcategorybutton");
		Assert.Equal(11, p.game.gamestate);
		Assert.True(setup.said("General Knowledge") && setup.said("Science & Nature"));
		float second = setup.drawn("button_answer_base").Last().rect.y;
		Assert.True(setup.drawn("radio_on").Single().rect.y < second);

		p.click("button_answer_base");
		p.frame();
		Assert.Equal(1, p.game.currentdatabase);
		// Field 0 runs two questions each at 1 to 5, then one at 6.
		Assert.Equal(new[] { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6 }, p.game.gamequestions.Select(q => int.Parse(p.game.questiondata[q][0])));
		Assert.Equal(11, p.game.gamequestions.Distinct().Count());
		Assert.Equal("What particle has no electric charge?", p.game.questiondata[p.game.gamequestions[10]][1]);
		Assert.True(p.game.gobjBG.activeSelf);
		Assert.Equal("db1/background", p.game.gobjBG.GetComponent<SpriteRenderer>().sprite.name);
		// The radio mark has moved down to the second row.
		Assert.True(setup.drawn("radio_on").Single().rect.y > second - 1);
		Assert.Equal(11, p.game.gamestate);
	}

	[Fact]
	public void a_pack_not_owned_is_not_on_the_board()
	{
		player p = setup.start();
		p.open("selectcategorybutton");

		Assert.Single(setup.drawn("button_answer_base"));
		Assert.True(setup.said("General Knowledge"));
		Assert.False(setup.said("Science & Nature") || setup.said("Movies & TV"));
	}
}
