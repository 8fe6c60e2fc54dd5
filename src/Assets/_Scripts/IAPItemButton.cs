/*
 * When clicked, starts the purchase of the item chosen for this button in the inspector, through
 * IAPController.
 */
using UnityEngine;

public class IAPItemButton : MonoBehaviour {
	
	public IAPItemEnum iapItem;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnClick(){
		IAPController.self.DoBuyIAPItems(iapItem);
	}
}
