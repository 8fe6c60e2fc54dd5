/*
 * Shows a level's plot text; Level_1_2, for example, reads the key plotLevel_1_2.
 */
using UnityEngine;

public class PlotCtrl : MonoBehaviour {

	public UILabel labPlot;

	public static PlotCtrl self;

	void Awake(){self = this;}

	//关卡剧情，本地化键为"plot"+关卡名
	public void ShowPlot(BtnLevelSelect level){
		labPlot.text = Localization.instance.Get("plot" + level.levelName);
	}
}
