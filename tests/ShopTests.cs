/*
 * Drives the shop scene through GameTest helpers: each test seeds gold and saved keys, touches
 * buttons or picks list entries, then checks panel positions, the shop's fields and PlayerPrefs
 * values. Assertions made after Restart read scene.shop again, so they check what carries over
 * into the next run rather than what was only held in memory. Button and Table look up controls by
 * item number, so each theory row covers one shop item.
 */
using PreviewLabs;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// Seeds the starting gold through StartWithGold and returns the scene's shop, so tests can
	/// touch its controls directly.
	/// </summary>
	shopcontrol1 Start(int money)
	{
		StartWithGold(money);
		return scene.shop;
	}

	[Fact]
	public void FirstRunStartsWith100GoldInBothTextsAndALaterRunKeepsWhatIsLeft()
	{
		// With no gold seeded, one frame is enough for both gold texts to show the 100 a first run
		// begins with.
		scene.Frame();
		Assert.Equal("100", scene.shop.txt.Text);
		Assert.Equal("100", scene.shop.txt2.Text);
		// yesbutton1 costs 30 (see the price rows below), so the next run should read 100 - 30 =
		// 70.
		scene.shop.yesbutton1.Touch();
		Restart();
		Assert.Equal(70, scene.shop.moneyC);
	}

	[Fact]
	public void ListChoiceOpensItsPanelAndASecondChoiceKeepsTheOpenOne()
	{
		shopcontrol1 shop = Start(0);
		shop.list.Choose(3);
		Assert.Equal(ShopShown, shop.table3.position);
		// Item 3 is still open here, so this second choice leaves the selection on 3 and does not
		// bring its own panel on screen.
		shop.list.Choose(10);
		Assert.Equal(3, shop.list.SelectedItem.Index);
		Assert.NotEqual(ShopShown, shop.table9.position);
	}

	[Theory]
	[InlineData(1, 30, "w1", 2)]
	[InlineData(2, 50, "w2", 2)]
	[InlineData(3, 100, "w3", 2)]
	[InlineData(4, 100, "w4", 2)]
	[InlineData(5, 50, "w5", 2)]
	[InlineData(6, 200, "energy", 1)]
	[InlineData(7, 500, "w1", 3)]
	[InlineData(8, 500, "w2", 3)]
	[InlineData(9, 700, "w3", 3)]
	[InlineData(10, 700, "w4", 3)]
	[InlineData(11, 500, "w5", 3)]
	[InlineData(12, 700, "energy", 2)]
	[InlineData(13, 900, "energy", 3)]
	[InlineData(14, 1500, "w1", 1)]
	[InlineData(15, 1500, "w2", 1)]
	[InlineData(16, 1500, "w3", 1)]
	[InlineData(17, 1500, "w4", 1)]
	[InlineData(18, 1500, "w5", 1)]
	[InlineData(19, 1500, "w6", 1)]
	[InlineData(20, 1500, "w7", 1)]
	[InlineData(21, 1500, "w8", 1)]
	[InlineData(22, 1500, "w9", 1)]
	[InlineData(27, 300, "w0", 2)]
	[InlineData(28, 1000, "w0", 1)]
	public void YesBuysTheItemAtItsPriceAndSavesIt(int item, int price, string key, int saved)
	{
		// 2000 covers the dearest item, 1500, so every row reaches the buy path; for example, item
		// 7 leaves 1500 gold and saves w1 as 3.
		shopcontrol1 shop = Start(2000);
		Button(shop, "yesbutton" + item).Touch();
		Assert.Equal(Hidden, Table(shop, item).position);
		Restart();
		Assert.Equal(2000 - price, scene.shop.moneyC);
		Assert.Equal(saved, PlayerPrefs.GetInt(key));
	}

	// What is owned already decides: an upgrade needs the basic weapon or nothing, premium blocks
	// it, and energy goes up a level at a time.
	[Theory]
	[InlineData("w1", 2, 7, 500, 3)]
	[InlineData("w1", 1, 7, 0, 1)]
	[InlineData("w1", 3, 1, 0, 3)]
	[InlineData("w1", 3, 14, 1500, 1)]
	[InlineData("energy", 1, 12, 700, 2)]
	[InlineData("energy", 2, 6, 0, 2)]
	[InlineData("energy", 3, 12, 0, 3)]
	[InlineData("w0", 2, 28, 1000, 1)]
	[InlineData("w0", 1, 27, 0, 1)]
	public void WhatIsOwnedDecidesWhatCanBeBought(string key, int owned, int item, int paid, int now)
	{
		// The key is saved before Start so the shop already sees it when it loads.
		PlayerPrefs.SetInt(key, owned);
		shopcontrol1 shop = Start(2000);
		Button(shop, "yesbutton" + item).Touch();
		Assert.Equal(2000 - paid, shop.moneyC);
		Assert.Equal(now, PlayerPrefs.GetInt(key));
		// A refused purchase (paid 0) must show warning1, and a paid one must not.
		Assert.Equal(paid == 0, shop.warning1.position == ShopShown);
	}

	[Fact]
	public void WarningsForTooLittleGoldAndAThingOwnedGoAfterASecond()
	{
		// Owning w5 at 2 makes item 5, which sets w5 to 2, an owned item, while 100 gold is short
		// of item 13's 900.
		PlayerPrefs.SetInt("w5", 2);
		shopcontrol1 shop = Start(100);
		shop.yesbutton13.Touch();
		shop.yesbutton5.Touch();
		Assert.Equal(ShopShown, shop.warning2.position);
		Assert.Equal(ShopShown, shop.warning1.position);
		// The refused energy purchase leaves playerE at 0.
		Assert.Equal(0, shop.playerE);
		// Half a second in, the warnings are still shown; after one second in total, both are
		// hidden.
		scene.Frame(0.5f);
		Assert.Equal(ShopShown, shop.warning2.position);
		scene.Frame(0.5f);
		Assert.Equal(Hidden, shop.warning2.position);
		Assert.Equal(Hidden, shop.warning1.position);
	}

	[Fact]
	public void NoClosesThePanel()
	{
		shopcontrol1 shop = Start(0);
		shop.list.Choose(4);
		shop.nobutton4.Touch();
		Assert.Equal(Hidden, shop.table4.position);
		Assert.False(shop.onoffA);
	}

	[Theory]
	[InlineData(1, "com.branevik.fbengold1")]
	[InlineData(2, "com.branevik.fbengold2")]
	[InlineData(3, "com.branevik.fbengold3")]
	public void GoldPacksAskGooglePlayWhichLeavesThemUnpaid(int pack, string product)
	{
		shopcontrol1 shop = Start(100);
		Button(shop, "buymoney" + pack).Touch();
		// Gold packs use items 23 to 25, so pack 1 opens table 23 and is confirmed with
		// yesbutton23.
		Assert.Equal(ShopShown, Table(shop, 22 + pack).position);
		Button(shop, "yesbutton" + (22 + pack)).Touch();
		scene.Frame();
		// Confirming records the requested product and keeps the pack number in standBy, while
		// gold stays at 100 and the panel closes.
		Assert.Equal(product, Prime31.GoogleIAB.lastProduct);
		Assert.Equal(pack, shop.standBy);
		Assert.Equal(100, shop.moneyC);
		Assert.Equal(Hidden, Table(shop, 22 + pack).position);
	}

	[Fact]
	public void OpenAllStagesForThreeHundredOpensTheStagesNowAndAfterARestart()
	{
		shopcontrol1 shop = Start(300);
		// Stage locks start visible; item 26 costs the whole 300 gold.
		Assert.NotEqual(Hidden, scene.level.stageLocks.position);
		shop.list.Choose(0);
		shop.yesbutton26.Touch();
		Assert.Equal(0, shop.moneyC);
		Assert.Equal(Hidden, scene.level.stageLocks.position);
		Restart();
		Assert.Equal(Hidden, scene.level.stageLocks.position);
		// stageKey reading 1 after the restart shows that the unlock was saved.
		Assert.Equal(1, scene.shop.stageKey);
	}

	[Fact]
	public void BackMovesTheCameraToTheLevelScreen()
	{
		Start(0).backbutton.Touch();
		Assert.Equal(scene.levelCamPos.position, scene.mainCamera.position);
	}

	[Fact]
	public void ResetEqmtClearsTheSavedWeaponsEnergyGoldAndStageKey()
	{
		// Seeding a weapon, energy and the stage key lets the test show that resetEqmt clears each
		// one, together with the 500 gold, both in memory and after a restart.
		PlayerPrefs.SetInt("w9", 1);
		PlayerPrefs.SetInt("energy", 3);
		PlayerPrefs.SetInt("openall", 1);
		shopcontrol1 shop = Start(500);
		shop.resetEqmt();
		Assert.Equal(0, shop.weapon9);
		Assert.Equal(0, shop.playerE);
		Assert.Equal(0, shop.stageKey);
		Restart();
		Assert.Equal(0, scene.shop.weapon9);
		Assert.Equal(0, scene.shop.playerE);
		Assert.Equal(0, scene.shop.moneyC);
		Assert.Equal(0, scene.shop.stageKey);
	}
}
