/*
 * One row of the achievement list. AddAward clones an award prefab into tblAward with its count
 * and has the table reposition. RefreshButton shows Got over Get over Doing, so once claimed the
 * row reads Got.
 */
using UnityEngine;

//成就列表中的一条
public class UIAchievement : MonoBehaviour {
	public UILabel labDesc;
	public UILabel labButton;	//进行中、可领取、已领取
	public UITable tblAward;

	public void Init(AchievementParam param){
		gameObject.name = "achievement" + param.id;
	}

	public void AddAward(LabelInGroup pre, int count){
		LabelInGroup award = KMTools.AddChild<LabelInGroup>(tblAward.gameObject,pre,true,false);
		award.label.text = count.ToString();
		tblAward.repositionNow = true;
	}

	public void ChangeDesc(string desc){
		labDesc.text = desc;
	}

	public void RefreshButton(bool isDone, bool isGot){
		labButton.text = isGot ? "Got" : (isDone ? "Get" : "Doing");
	}
}
