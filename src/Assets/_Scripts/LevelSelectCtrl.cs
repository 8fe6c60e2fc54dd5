/*
 * Records the level button the player picked, plays the tween, shows the level number and shows
 * the level's plot. The choice is cleared each time the object is enabled.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class LevelSelectCtrl : MonoBehaviour {

	//注意：此脚本的成员会被其他脚本调用，要非静态依附在场景中的对象
	[System.NonSerialized]
	public BtnLevelSelect level;

	public static LevelSelectCtrl self;
	public GameObject panelDifficulty;
	public UILabel txtLevel;
	public UIButtonTween tweenEvent;
	
	void Awake(){self = this;}
	
	void OnEnable(){
		// While level is null, DifficultyLock skips its unlock check.
		level = null;
	}

	public void BtnLevel(BtnLevelSelect s){
		level = s;
		tweenEvent.Play(true);
		// Takes the text that starts two characters after the last lowercase "l" in the level name
		// and turns underscores into dashes. For example, "level_1_3" gives "1_3" and then "1-3".
		string replaceStr = s.levelName.Substring(s.levelName.LastIndexOf("l") + 2);
		txtLevel.text = Regex.Replace(replaceStr,"_","-");
		PlotCtrl.self.ShowPlot(s);
	}
}
