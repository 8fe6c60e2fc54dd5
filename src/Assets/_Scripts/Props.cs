/*
 * The base for slot contents. stat holds the current level's row and is replaced on upgrade.
 */
using UnityEngine;

public class Props : MonoBehaviour {
	public StatEquip stat;
}
