/*
 * A click makes this slot PropsCtrl's current slot, even when it is empty.
 */
using UnityEngine;

public class PropsSlot : MonoBehaviour {
	public Props props;	//空格子为null

	void OnClick(){
		PropsCtrl.self.currentSlot = this;
	}
}
