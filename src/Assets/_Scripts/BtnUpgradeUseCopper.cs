/*
 * When clicked, reads the copper upgrade cost of the equipment in PropsCtrl's current slot. If the
 * player has that much copper, it starts the upgrade slider with that cost; otherwise it opens the
 * purchase tip panel.
 */
using UnityEngine;

public class BtnUpgradeUseCopper : MonoBehaviour {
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
		// An empty slot, or an item with no Equip component, makes the click do nothing.
		if(slot.props == null)
			return;
		Equip equip = slot.props.GetComponent<Equip>();
		if(equip != null){

			if(GM.IsHasCopper(equip.eStat.upgradeCostByCopper)){
				EquipUpgradeCtrl.self.EnableSliderByCopper(equip.eStat.upgradeCostByCopper);
			}else{
				PropsCtrl.self.ToIapTipPnl(true);
			}
		}
	}
}
