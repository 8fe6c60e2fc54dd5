/*
 * Static game state. Copper, gold and EXP live in PlayerPrefs under those keys, so every read or
 * write goes through the store, and SavePlayerData flushes it. Equipment stats come from the text
 * resource EquipTable, one comma-separated row per item and level. An upgrade pays first and then
 * swaps the slot's stat for the row one level higher.
 */
using UnityEngine;

//全局数据：钱包（存于PlayerPrefs）与装备表
public static class GM {

	public static string currentSceneName;

	public static int copper{
		get{ return PlayerPrefs.GetInt("copper"); }
		set{ PlayerPrefs.SetInt("copper",value); }
	}
	public static int gold{
		get{ return PlayerPrefs.GetInt("gold"); }
		set{ PlayerPrefs.SetInt("gold",value); }
	}
	public static int EXP{
		get{ return PlayerPrefs.GetInt("EXP"); }
		set{ PlayerPrefs.SetInt("EXP",value); }
	}

	public static bool IsHasCopper(int count){ return copper >= count; }
	public static bool IsHasGold(int count){ return gold >= count; }

	/// <summary>
	/// This subtracts with no balance check, so a total can drop below zero. IsHasCopper and
	/// IsHasGold are the separate checks.
	/// </summary>
	public static void PayCash(int copperCount, int goldCount){
		copper -= copperCount;
		gold -= goldCount;
	}

	public static void IncomeCash(int copperCount, int goldCount){
		copper += copperCount;
		gold += goldCount;
	}

	public static void AddCopper(int count){ copper += count; }
	public static void ObtainEXP(int count){ EXP += count; }
	public static void SavePlayerData(){ PlayerPrefs.Save(); }

	//Resources/EquipTable.txt 每行：strKey,Name,level,铜,金,HP,MP,ATK,DEF,moveSpeed,hitRecover,force,MPRecover
	public static StatEquip FindEquipStat(string strKey, int level){
		foreach(string line in ((TextAsset)Resources.Load("EquipTable")).text.Split('\n')){
			string[] v = line.Trim().Split(',');
			// The level is compared as text, so "1" matches level 1. A blank line gives one empty
			// field and is skipped by the key test before v[2] is read.
			if(v[0] != strKey || v[2] != level.ToString())
				continue;
			StatEquip stat = new StatEquip();
			stat.strKey = v[0];
			stat.Name = v[1];
			stat.level = level;
			stat.upgradeCostByCopper = int.Parse(v[3]);
			stat.upgradeCostByGlod = int.Parse(v[4]);
			stat.HP = int.Parse(v[5]);
			stat.MP = int.Parse(v[6]);
			stat.ATK = int.Parse(v[7]);
			stat.DEF = int.Parse(v[8]);
			stat.moveSpeed = float.Parse(v[9]);
			stat.hitRecover = float.Parse(v[10]);
			stat.force = float.Parse(v[11]);
			stat.MPRecover = int.Parse(v[12]);
			return stat;
		}
		return null;
	}

	public static void UpgradeEquipByCopper(PropsSlot slot, int cost){
		PayCash(cost,0);
		UpgradeEquip(slot);
	}

	public static void UpgradeEquipByGold(PropsSlot slot, int cost){
		PayCash(0,cost);
		UpgradeEquip(slot);
	}

	//装备换成下一级的属性
	static void UpgradeEquip(PropsSlot slot){
		StatEquip stat = slot.props.stat;
		// For example, PeachWoodSword at level 1 looks up its level 2 row. When no row exists the
		// stat becomes null, and the money is already paid.
		slot.props.stat = FindEquipStat(stat.strKey,stat.level + 1);
	}
}
