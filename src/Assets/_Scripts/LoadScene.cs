/*
 * Loads the scene named by GM.currentSceneName, after the delay in seconds passed to Init, by
 * using Invoke.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour {

	 public void Init(float waitTime){
		Invoke("GoToNextScene",waitTime);
	}

	private void GoToNextScene(){
		Debug.Log("scene");
		Application.LoadLevel(GM.currentSceneName);
	}
}
