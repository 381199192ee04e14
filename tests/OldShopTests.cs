/*
 * Checks the older shop, shopcontrol, started with a given saved gold and its first run marked
 * done. The tests cover list choices opening panels, yes buttons buying weapons or gold, warnings
 * that hide after a second, and back loading level 2. IntroTests checks that the intro's next
 * button plays its background clip.
 */
using PreviewLabs;
using Xunit;

public class OldShopTests : GameTest
{
	shopcontrol Start(int money)
	{
		StartWithGold(money);
		return scene.oldshop;
	}

	[Fact]
	public void ListChoiceOpensItsPanelAndASecondChoiceKeepsTheOpenOne()
	{
		shopcontrol shop = Start(0);
		shop.list.Choose(2);
		Assert.Equal(OldShopShown, shop.table3.position);
		shop.list.Choose(5);
		// Choose(5) selects 5 first, so reading 2 here means the shop set the selection back.
		Assert.Equal(2, shop.list.SelectedItem.Index);
		Assert.NotEqual(OldShopShown, shop.table6.position);
	}

	[Fact]
	public void YesBuysAWeaponFor500AndSavesIt()
	{
		shopcontrol shop = Start(600);
		shop.list.Choose(0);
		shop.yesbutton1.Touch();
		Assert.Equal(100, shop.moneyC);
		Assert.Equal(Hidden, shop.table1.position);
		Restart();
		Assert.Equal(100, scene.oldshop.moneyC);
		Assert.Equal(1, scene.oldshop.weapon1);
	}

	[Fact]
	public void WarningsForTooLittleGoldAndAWeaponOwnedGoAfterASecond()
	{
		// Set before the start frame, so the shop reads weapon 3 as owned at Start.
		PlayerPrefs.SetInt("w3", 1);
		shopcontrol shop = Start(400);
		shop.yesbutton2.Touch();
		Assert.Equal(OldShopShown, shop.warning2.position);
		Assert.Equal(0, shop.weapon2);
		scene.Frame(0.5f);
		shop.yesbutton3.Touch();
		Assert.Equal(OldShopShown, shop.warning1.position);
		Assert.Equal(400, shop.moneyC);
		scene.Frame(0.5f);
		// warning2 was shown 1 s earlier and is now hidden, while warning1, shown 0.5 s earlier,
		// stays until the next half second.
		Assert.Equal(Hidden, shop.warning2.position);
		Assert.Equal(OldShopShown, shop.warning1.position);
		scene.Frame(0.5f);
		Assert.Equal(Hidden, shop.warning1.position);
	}

	[Fact]
	public void NoClosesThePanel()
	{
		shopcontrol shop = Start(0);
		shop.list.Choose(3);
		shop.nobutton4.Touch();
		Assert.Equal(Hidden, shop.table4.position);
		shop.list.Choose(4);
		Assert.Equal(OldShopShown, shop.table5.position);
	}

	[Fact]
	public void GoldButtonsAdd1000And2000And3000()
	{
		shopcontrol shop = Start(0);
		shop.buymoney1.Touch();
		Assert.Equal(OldShopShown, shop.table10.position);
		shop.yesbutton10.Touch();
		Assert.Equal(1000, shop.moneyC);
		shop.buymoney2.Touch();
		shop.yesbutton11.Touch();
		shop.buymoney3.Touch();
		shop.yesbutton12.Touch();
		// 1000 + 2000 + 3000 gives 6000.
		Assert.Equal(6000, shop.moneyC);
		// The text shows the gold only after a frame.
		scene.Frame();
		Assert.Equal("6000", shop.txt.Text);
	}

	[Fact]
	public void BackLoadsLevel2()
	{
		Start(0).backbutton.Touch();
		Assert.Equal(2, UnityEngine.Application.loadedLevel);
	}
}

public class IntroTests : GameTest
{
	[Fact]
	public void NextPlaysTheBackgroundClip()
	{
		scene.Frame();
		scene.intro.nextbutton.Touch();
		Assert.Equal("background", scene.intro.bg.animation.playing);
	}
}
