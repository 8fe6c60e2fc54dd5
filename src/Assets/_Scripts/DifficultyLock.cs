/*
 * Each time it is enabled, this locks and disables its difficulty button when the previous
 * difficulty's score is zero, and unlocks it otherwise.
 */
using UnityEngine;

//挂接物体必定有btnDifficulty
public class DifficultyLock : MonoBehaviour {
	
	public BtnDifficultySelect select;
	public BtnDifficultySelect previous;

	void Start(){
		if(select == null)
			select = GetComponent<BtnDifficultySelect>();
	}

	//每次启用都检测解锁情况
	void OnEnable(){
		// The check is skipped until LevelSelectCtrl exists and a level has been picked.
		if(LevelSelectCtrl.self == null || LevelSelectCtrl.self.level == null)
			return;
		if(previous.score == 0){
			select.Lock();
			select.enabled = false;
		}else{
			select.enabled = true;
			select.UnLock();
		}
	}
	
}
