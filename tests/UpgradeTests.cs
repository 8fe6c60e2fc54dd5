/*
 * Tests the equipment upgrade panel. Clicking a slot and then btnToUpgrade fills in the item's
 * name, level, costs and success rate, plus a now/next row for each stat. A copper or gold button
 * then starts the upgrade. The helpers read a slot's stat, count the visible rows of tblStat, and
 * run a whole upgrade, waiting 3 seconds for the slider. A copper upgrade can fail and still
 * charge, while a gold upgrade always succeeds. Too little money opens the IAP tip panel, an empty
 * slot starts nothing, and level 10 shows the full panel.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuScene;

public class UpgradeTests {
	static StatEquip Stat(string slot){ return GameObject.Find(slot).GetComponent<PropsSlot>().props.stat; }
	/// <summary>
	/// Only active children are counted, so hidden rows in the table are ignored.
	/// </summary>
	static int Rows(){ return GameObject.Find("tblStat").transform.Cast<Transform>().Count(t => t.gameObject.activeSelf); }
	static void Upgrade(string slot, string button){
		Click(slot);
		Click("btnToUpgrade");
		Click(button);
		Wait(3);
	}

	[Fact]
	public void UpgradePanelShowsTheEquipmentAndARowPerStat(){
		Play.Start();
		Click("slot2");
		Click("btnToUpgrade");
		Assert.Equal(new[]{ "Taoist Robe", "3", "1200", "12", "90%" },
			new[]{ "labNameEquip", "labLevelEquip", "labCopperUpgrade", "labGoldUpgrade", "labSucceesRate" }.Select(Play.Text));
		Assert.Equal(new[]{ "140", "160", "0.3", "0.35" }, new[]{ "HP now", "HP next", "HitRecover now", "HitRecover next" }.Select(Play.Text));
		Assert.False(Play.Active("ATK now"));
		Assert.Equal(6, Rows());
		Click("btnToUpgrade");
		// Opening the panel again still leaves six visible rows, not twelve.
		Assert.Equal(6, Rows());
	}

	[Fact]
	public void CopperUpgradeRunsTheSliderThenRaisesTheLevel(){
		Play.Start("copper=1000");
		Click("btnToUpgrade");
		Click("btnUseCopper");
		Wait(1);
		Assert.True(Play.Active("pnlUpgrading"));
		Assert.Equal(1, Stat("slot1").level);
		Wait(2);
		Assert.Equal(2, Stat("slot1").level);
		// A level-1 upgrade costs 300 copper, so 1000 falls to 700.
		Assert.Equal(700, GM.copper);
		Assert.True(Play.Active("pnlSucceed"));
		Assert.False(Play.Active("pnlUpgrading"));
		Assert.Contains("sound: upgrade succeeded", Play.Log);
		Assert.True(AchievementCtrl.GetAchState.isDone[0]);
	}

	[Fact]
	public void FailedCopperUpgradePaysAndCountsTheFail(){
		Play.Start("copper=5000");
		// With two fails already counted, this third fail completes the second achievement.
		AchievementCtrl.curAch.upgradeEquipFails = 2;
		Random.seed = 10;	//draws 95, over level 3's 90%
		Upgrade("slot2", "btnUseCopper");
		Assert.Equal(3, Stat("slot2").level);
		// Level 3 costs 1200 copper even when it fails, so 5000 falls to 3800.
		Assert.Equal(3800, GM.copper);
		Assert.True(Play.Active("pnlFail"));
		Assert.Contains("sound: upgrade failed", Play.Log);
		Assert.True(AchievementCtrl.GetAchState.isDone[1]);
	}

	[Fact]
	public void GoldUpgradeAlwaysSucceeds(){
		Play.Start("gold=20");
		Random.seed = 10;
		Upgrade("slot2", "btnUseGold");
		Assert.Equal(4, Stat("slot2").level);
		// A level-3 gold upgrade costs 12 gold, so 20 falls to 8.
		Assert.Equal(8, GM.gold);
		Assert.True(Play.Active("pnlSucceed"));
	}

	[Fact]
	public void SuccessRateFallsWithTheLevel(){
		Play.Start();
		int[] rates = { 100, 95, 90, 80, 70, 60, 50, 40, 30 };
		for(int level = 1; level < 10; level++){
			GameObject.Find("slot1").GetComponent<PropsSlot>().props.stat = GM.FindEquipStat("PeachWoodSword", level);
			Click("btnToUpgrade");
			Assert.Equal(rates[level - 1] + "%", Play.Text("labSucceesRate"));
		}
	}

	[Fact]
	public void TooLittleMoneyOrAnEmptySlotStartsNoUpgrade(){
		// 299 copper is one short of the 300 a level-1 upgrade costs.
		Play.Start("copper=299", "gold=2");
		Click("btnToUpgrade");
		Click("btnUseCopper");
		Assert.True(Play.Active("pnlIapTip"));
		PropsCtrl.self.ToIapTipPnl(false);
		Click("btnUseGold");
		Assert.True(Play.Active("pnlIapTip"));
		PropsCtrl.self.ToIapTipPnl(false);
		GM.copper = 5000;
		Click("slot4");
		Click("btnUseCopper");
		Assert.False(Play.Active("pnlIapTip"));
		Assert.False(Play.Active("pnlUpgrading"));
		Assert.Equal(5000, GM.copper);
	}

	[Fact]
	public void LevelTenShowsTheFullPanel(){
		Play.Start("copper=5000");
		Click("slot3");
		Click("btnToUpgrade");
		Assert.True(Play.Active("pnlFull"));
		Assert.False(Play.Active("pnlUpgrade"));
	}
}
