/*
 * Builds and refreshes the achievement list. The first Init creates one row per achievement
 * target, with its copper, gold and EXP rewards, its description and its button state. Later calls
 * only refresh each row's button state from AchievementCtrl.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocalAchieveCtrl : MonoBehaviour {
	public UIAchievement achPre;
	public LabelInGroup grpCopperPre;
	public LabelInGroup grpGoldPre;
	public LabelInGroup grpEXPPre;

	public UITable tblAchievement;
	
	public static LocalAchieveCtrl self;
	
	protected List<UIAchievement> achsList = new List<UIAchievement>();
	
	void Awake(){self = this;}

	//初始化状态条【用于更新成就条状态】
	public void Init(){
		
		//列出所有选项
		AchievementParam[] achs = AchievementCtrl.GetAchTarget;
		
		// Rows are built only while achsList is empty. During the build, achsList.Count is the
		// index into the state arrays, so each row reads the state at its own position in the
		// target order.
		if(achsList.Count == 0){
			
			foreach (AchievementParam item in achs) {
				UIAchievement ach = KMTools.AddChild<UIAchievement>(tblAchievement.gameObject,achPre,true,false);
				ach.Init( item );
				// A reward is added only when its amount is above zero, so a target with just 500
				// copper shows one reward.
				if(item.copper > 0)
					ach.AddAward(grpCopperPre,item.copper);
				if(item.gold > 0)
					ach.AddAward(grpGoldPre,item.gold);
				if(item.EXP > 0)
					ach.AddAward(grpEXPPre,item.EXP);
				
				ach.ChangeDesc(item.desc);
				ach.RefreshButton(AchievementCtrl.GetAchState.isDone[achsList.Count],AchievementCtrl.GetAchState.isGot[achsList.Count]);
				
				achsList.Add(ach);
			}
	
			
		}else{
			
			// The refresh reads the state arrays by row index, so they must be at least as long as
			// the list that was built.
			for(int i = 0; i < achsList.Count; i++){
				achsList[i].RefreshButton(AchievementCtrl.GetAchState.isDone[i],AchievementCtrl.GetAchState.isGot[i]);
			}
		}
		
		// Asks the table to lay out its rows again after they are built or refreshed.
		tblAchievement.repositionNow = true;
	}
}
