/*
 * Holds the shop panels. It sets self in Awake and starts the IAP controller in Start, which runs
 * after every Awake.
 */
using UnityEngine;

public class MenuCtrl : MonoBehaviour {

	public GameObject iapPanelMain;
	public GameObject iapPanelDialog;
	public GameObject[] iapDialogContents;	//0购买中 1成功 2失败

	public static MenuCtrl self;

	void Awake(){self = this;}

	void Start(){
		IAPController.self.Init();
	}
}
