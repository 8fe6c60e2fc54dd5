//装备某一级的属性
public class StatEquip {
	public string strKey;
	public string Name;
	public int level;
	/// <summary>
	/// The costs to upgrade from this level, taken from table columns 3 and 4.
	/// </summary>
	public int upgradeCostByCopper;
	public int upgradeCostByGlod;
	public int HP;
	public int MP;
	public int ATK;
	public int DEF;
	public float moveSpeed;
	public float hitRecover;
	public float force;
	public int MPRecover;
}
