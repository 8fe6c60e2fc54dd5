/*
 * Singleton holding the player's chosen difficulty, which resets to Easy each time the object is
 * enabled and changes when a difficulty button is pressed.
 */
using UnityEngine;

public class DifficultyCtrl : MonoBehaviour {

	public Difficulty current;
	public static DifficultyCtrl self;

	void Awake(){self = this;}

	void OnEnable(){
		current = Difficulty.Easy;
	}

	void LateUpdate () {
	}

	public void BtnDifficultySelect(BtnDifficultySelect btn){
		current = btn.difficulty;
	}
}
