/*
 * A difficulty button that hands its click to DifficultyCtrl.self. Its score is the saved value
 * under the selected level's name plus the difficulty, and 0 when nothing is saved. Lock shows
 * sprLock and disables the collider, so Click skips the button.
 */
using UnityEngine;

public class BtnDifficultySelect : MonoBehaviour {

	public Difficulty difficulty;
	public GameObject sprLock;

	//所选关卡在此难度的最高分，如"Level_1_2Easy"
	public int score{
		get{
			return PlayerPrefs.GetInt(LevelSelectCtrl.self.level.levelName + difficulty);
		}
	}

	public void Lock(){
		KMTools.SetActive(sprLock,true);
		GetComponent<Collider>().enabled = false;
	}

	public void UnLock(){
		KMTools.SetActive(sprLock,false);
		GetComponent<Collider>().enabled = true;
	}

	void OnClick(){
		DifficultyCtrl.self.BtnDifficultySelect(this);
	}
}
