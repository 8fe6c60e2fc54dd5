/*
 * A level button that passes itself to LevelSelectCtrl.self when clicked.
 */
using UnityEngine;

public class BtnLevelSelect : MonoBehaviour {

	public string levelName;	//如"Level_1_2"

	void OnClick(){
		LevelSelectCtrl.self.BtnLevel(this);
	}
}
