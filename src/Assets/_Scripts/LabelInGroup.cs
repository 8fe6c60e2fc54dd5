/*
 * Holds the label that AddAward sets to the award count.
 */
using UnityEngine;

//奖励：图标加数字
public class LabelInGroup : MonoBehaviour {
	public UILabel label;
}
