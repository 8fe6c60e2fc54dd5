/*
 * At start, destroys every object in ios_objs and asks the table to lay out the children that
 * remain.
 */
using UnityEngine;

public class IAPMenuCtrl : MonoBehaviour {
	public GameObject[] ios_objs;
	//Android保留空位
	public GameObject[] android_objs;

	public UITable objParent;
	
	void Start () {
		foreach(GameObject item in ios_objs){
			Destroy(item);
		}
		objParent.repositionNow = true;
		
	}
}
