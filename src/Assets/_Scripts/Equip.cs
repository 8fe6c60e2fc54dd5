/// <summary>
/// An equipment piece whose eStat returns the same object as its inherited stat.
/// </summary>
public class Equip : Props {
	public StatEquip eStat{
		get{
			return stat;
		}
	}
}
