using UnityEngine;

public class CameraMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Init();
	}
	
	void Init(){
		// Moves back and forth along the path named "path", 240 seconds per leg at constant speed.
		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("path"),"time",240f,"LoopType","pingPong","EaseType","linear"));
		
	}	
	// Update is called once per frame
	void Update () {
	
	}
}
