/*
 * Checks level selection and the achievements list by clicking named scene objects through
 * MenuScene, then reading labels and which objects are active. Each test starts a fresh scene with
 * Play.Start, whose arguments seed saved values such as a level's score. The difficulty tests show
 * that a harder setting unlocks only once the easier one has a score, and that showing the panel
 * again resets the choice to Easy. The achievements test changes progress directly, refreshes one
 * entry, then reopens the list to see the button labels change.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuScene;

public class LevelTests {
	[Fact]
	public void ChoosingALevelShowsItsNumberPlotAndDifficulties(){
		Play.Start();
		Click("Level_1_2");
		Assert.True(Play.Active("pnlDifficulty"));
		Assert.Equal("1-2", Play.Text("txtLevel"));
		Assert.Equal("The village well is haunted.", Play.Text("labPlot"));
	}

	[Fact]
	public void ADifficultyOpensWhenThePreviousHasAScore(){
		Play.Start("Level_1_2Easy=300");
		Click("Level_1_2");
		Assert.False(Play.Active("Normal lock"));
		Assert.True(Play.Active("Hard lock"));
		// Hard is still locked, so this click leaves the setting at Easy.
		Click("btnHard");
		Assert.Equal(Difficulty.Easy, DifficultyCtrl.self.current);
		Click("btnNormal");
		Assert.Equal(Difficulty.Normal, DifficultyCtrl.self.current);
	}

	[Fact]
	public void ShownAgainTheDifficultyIsEasyAndALevelWithoutScoresLocksBoth(){
		Play.Start("Level_1_2Easy=300");
		Click("Level_1_2");
		Click("btnNormal");
		GameObject.Find("pnlDifficulty").SetActive(false);
		Click("Level_1_3");
		Assert.Equal(Difficulty.Easy, DifficultyCtrl.self.current);
		Assert.True(Play.Active("Normal lock"));
		Assert.False(GameObject.Find("btnNormal").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void AchievementsListEachWithItsAwardsAndStateThenRefresh(){
		Play.Start();
		Click("btnAchievements");
		UIAchievement ach = GameObject.Find("achievement20").GetComponent<UIAchievement>();
		Assert.Equal("Upgrade equipment 10 times", ach.labDesc.text);
		Assert.Equal("Doing", ach.labButton.text);
		Assert.Equal(new[]{ "2000", "1000" }, ach.tblAward.transform.Cast<Transform>().Select(t => t.GetComponent<LabelInGroup>().label.text));
		AchievementCtrl.curAch.upgradeEquipCount = 1;
		AchievementCtrl.RefreshAch(18);
		AchievementCtrl.GetAchState.isGot[1] = true;
		Click("btnAchievements");
		Assert.Equal(3, GameObject.Find("tblAchievement").transform.Cast<Transform>().Count());
		Assert.Equal(new[]{ "Get", "Got", "Doing" }, new[]{ 18, 19, 20 }.Select(id => GameObject.Find("achievement" + id).GetComponent<UIAchievement>().labButton.text));
	}
}
