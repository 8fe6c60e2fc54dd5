/*
 * Holds the two labels of one stat row, showing the value before and after an upgrade.
 */
using UnityEngine;

public class EquipUpgradeInfo : MonoBehaviour {

	public UILabel labPrevious;
	public UILabel labAfter;
}
