// Stand-in for NGUI 2.x, which no registry serves: only the members that the game scripts call.
// Nothing is drawn; a table lays its rows out in one column of fixed height.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
	public int lineWidth;
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public class UISlider : MonoBehaviour {
	float mValue;
	public float sliderValue{ get{ return mValue; } set{ mValue = Mathf.Clamp01(value); } }
}

public class UIPanel : MonoBehaviour {
	public Vector4 clipRange;
}

public class UITable : MonoBehaviour {
	public bool repositionNow;

	void LateUpdate(){
		if(!repositionNow) return;
		repositionNow = false;
		float y = 0;
		foreach(Transform t in transform){
			if(!t.gameObject.activeSelf) continue;
			t.localPosition = new Vector3(0, y, 0);
			y -= 40;
		}
	}
}

//shows or hides its target
public class UIButtonTween : MonoBehaviour {
	public GameObject tweenTarget;
	public void Play(bool forward){ tweenTarget.SetActive(forward); }
}

//a button's click sends functionName to its target
public class UIButtonMessage : MonoBehaviour {
	public GameObject target;
	public string functionName;
	void OnClick(){ target.SendMessage(functionName); }
}

public class NGUITools {
	//the audio device: logs what it would play
	public static void PlaySound(AudioClip clip){
		if(clip != null) Debug.Log("sound: " + clip.name);
	}
}

//"key = value" lines of Resources/English.txt; an unknown key gives the key
public class Localization {
	static Localization mInst;
	Dictionary<string,string> mDictionary = new Dictionary<string,string>();

	public static Localization instance{
		get{
			if(mInst == null){
				mInst = new Localization();
				foreach(string line in ((TextAsset)Resources.Load("English")).text.Split('\n')){
					int i = line.IndexOf('=');
					if(i > 0) mInst.mDictionary[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
				}
			}
			return mInst;
		}
	}

	public string Get(string key){
		return mDictionary.TryGetValue(key, out string val) ? val : key;
	}
}
