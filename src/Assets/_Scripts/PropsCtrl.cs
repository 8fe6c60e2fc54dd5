/*
 * Tracks the selected slot, which PropsSlot clicks set, and shows or hides the low-money tip. self
 * is set in Awake.
 */
using UnityEngine;

public class PropsCtrl : MonoBehaviour {

	public PropsSlot currentSlot;
	public GameObject pnlIapTip;	//钱不够时的提示

	public static PropsCtrl self;

	void Awake(){self = this;}

	public void ToIapTipPnl(bool isShow){
		KMTools.SetActive(pnlIapTip,isShow);
	}
}
