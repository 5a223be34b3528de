/*
 * Tests the level select screen: 18 levels to a page, unlocked and locked items, star alpha, the
 * newest unlocked level being raised, the starting page with its dots, and loading a chosen level
 * or its tip scene. Page(i) reads the i-th ScrollView target, whose children are the level items
 * in order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectLevelTests
{
	static Transform Page (int index)
	{
		return Game.Find<ScrollView> ().transformTaget [index].transform;
	}

	[Fact]
	public void GridListsUnlockedLevelsWithStarsAndRaisesTheNewest ()
	{
		Game.Start ("SelectLevel", delegate {
			PlayerPrefs.SetInt (Constant.KEY_LEVEL_UNLOCK, 3);
			PlayerPrefs.SetInt ("KEY_STAR_LEVEL_1", 3);
			PlayerPrefs.SetInt ("KEY_STAR_LEVEL_2", 1);
		});
		Game.Wait (1f / 60);
		Transform[] items = Page (0).Cast<Transform> ().ToArray ();
		// With 3 unlocked, items 1-3 are ItemUnLock and 4-18 are ItemLock; page two starts at 19
		// and page three at 37.
		Assert.Equal (18, items.Length);
		ItemUnLock[] unlocked = items.Take (3).Select (t => t.GetComponent<ItemUnLock> ()).ToArray ();
		Assert.Equal (new[] { "1", "2", "3" }, unlocked.Select (i => i.TitleLevel.text));
		// Earned stars are drawn at alpha 1 and missing ones at 0.2: level 1 has 3 stars and level
		// 2 has 1.
		Assert.Equal (new[] { 1f, 1f, 1f }, unlocked [0].Star.Select (s => s.color.a));
		Assert.Equal (new[] { 1f, 0.2f, 0.2f }, unlocked [1].Star.Select (s => s.color.a));
		Assert.All (items.Skip (3), t => Assert.NotNull (t.GetComponent<ItemLock> ()));
		Assert.Equal ("18", items [17].GetComponent<ItemLock> ().TitleLevel.text);
		Assert.All (items, t => Assert.Equal (new[] { 100, 130 }, new[] { t.GetComponent<UIWidget> ().width, t.GetComponent<UIWidget> ().height }));
		Assert.Equal ("19", Page (1).Cast<Transform> ().First ().GetComponent<ItemLock> ().TitleLevel.text);
		Assert.Equal ("37", Page (2).Cast<Transform> ().First ().GetComponent<ItemLock> ().TitleLevel.text);

		// Only the newest unlocked item, level 3, moves: it is unchanged at 0.95 s and 32 higher
		// by 2.05 s, while level 2 stays put.
		float y = items [2].localPosition.y;
		Game.Wait (0.95f);
		Assert.Equal (y, items [2].localPosition.y);
		Game.Wait (1.1f);
		Assert.Equal (y + 32, items [2].localPosition.y);
		Assert.Equal (y, items [1].localPosition.y);
	}

	[Fact]
	public void ThePageOfTheNewestLevelIsCentredAndDraggingMovesTheDot ()
	{
		Game.Start ("SelectLevel", delegate { PlayerPrefs.SetInt (Constant.KEY_LEVEL_UNLOCK, 20); });
		UISprite[] dots = Game.Find<Dot> ().dot;
		Game.Wait (0.55f);
		UIScrollView view = Game.Find<UIScrollView> ();
		// With 20 unlocked, the view starts at x = -1280 and the middle dot is full, the page that
		// holds levels 19 to 36.
		Assert.Equal (-1280f, view.transform.localPosition.x);
		Assert.Equal (new[] { 0.2f, 1f, 0.2f }, dots.Select (d => d.color.a));
		// A drag of 1200 to the right makes the first dot full at once.
		view.Drag (new Vector3 (1200, 0, 0));
		Assert.Equal (new[] { 1f, 0.2f, 0.2f }, dots.Select (d => d.color.a));
	}

	[Fact]
	public void ChoosingALevelLoadsItOrItsTipAndBackGoesToTheMenu ()
	{
		Game.Start ("SelectLevel", delegate { PlayerPrefs.SetInt (Constant.KEY_LEVEL_UNLOCK, 19); });
		Game.Wait (0.1f);
		// The second item is level 2: the click sound plays and the load comes after more than 0.4
		// s, then the label and levelCurrent match.
		Page (0).Cast<Transform> ().ElementAt (1).GetComponent<ItemUnLock> ().clickItem ();
		Assert.True (Game.Find<AudioClick> ().Click.isPlaying);
		Game.Wait (0.4f);
		Assert.Equal ("SelectLevel", Application.loadedLevelName);
		Game.Wait (0.2f);
		Assert.Equal ("Level_2", Application.loadedLevelName);
		Assert.Equal (2, ManagerGame.levelCurrent);
		Assert.Equal ("Level : 2", Game.Find<ManagerGame> ().txtLevel.text);

		Application.LoadLevel ("SelectLevel");
		Game.Wait (0.1f);
		// Level 19, the first item on page two, opens TipLevel19 first; Ok then loads Level_19
		// with its table rows in ManagerGame.
		Page (1).Cast<Transform> ().First ().GetComponent<ItemUnLock> ().clickItem ();
		Game.Wait (0.6f);
		Assert.Equal ("TipLevel19", Application.loadedLevelName);
		Game.Find<TipLevel19> ().Ok ();
		Game.Wait (0.6f);
		Assert.Equal ("Level_19", Application.loadedLevelName);
		Assert.Equal (DefineLevel.getDefineLevelByLevel (19) [2].TOTAL_ENEMY, ManagerGame.mDefineLevel [2].TOTAL_ENEMY);
		Assert.Equal (19, ManagerGame.levelCurrent);

		Application.LoadLevel ("SelectLevel");
		Game.Wait (0.1f);
		Game.Find<ManagerSelectLevel> ().Back ();
		Game.Wait (0.6f);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}
