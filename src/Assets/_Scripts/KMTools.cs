/*
 * Small helpers. AddChild clones a prefab under a parent and resets its local position unless told
 * to keep it. OddsByInt draws from 0 to 99, so 30 is true for 30 values in 100, 0 is never true
 * and 100 is always true.
 */
using UnityEngine;

public static class KMTools {

	public static void SetActive(GameObject obj, bool state){
		obj.SetActive(state);
	}

	//在parent下复制一个prefab
	public static T AddChild<T>(GameObject parent, T prefab, bool isActive, bool isKeepPosition) where T : Component {
		T child = Object.Instantiate(prefab);
		child.transform.parent = parent.transform;
		if(!isKeepPosition)
			child.transform.localPosition = Vector3.zero;
		child.gameObject.SetActive(isActive);
		return child;
	}

	//percent%的几率返回true
	public static bool OddsByInt(int percent){
		return Random.Range(0,100) < percent;
	}
}
