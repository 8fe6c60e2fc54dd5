/*
 * When clicked, reads the gold upgrade cost of the equipment in the current slot. If the player
 * has enough gold, it starts the gold upgrade slider; otherwise it opens the purchase tip panel.
 */
using UnityEngine;

public class BtnUpgradeUseGlod : MonoBehaviour {
	public PropsCtrl ctrl{
		get{
			return PropsCtrl.self;
		}
	}
	public PropsSlot slot{
		get{
			return ctrl.currentSlot;
		}
	}
	void OnClick(){
		if(slot.props == null)
			return;
		Equip equip = slot.props.GetComponent<Equip>();
		if(equip != null){

			if(GM.IsHasGold(equip.eStat.upgradeCostByGlod)){
				EquipUpgradeCtrl.self.EnableSliderByGold(equip.eStat.upgradeCostByGlod);
			}else{
				ctrl.ToIapTipPnl(true);
			}
		}
	}
}
