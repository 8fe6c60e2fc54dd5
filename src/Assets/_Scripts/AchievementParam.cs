//一条成就：计数字段(AchievementState)达到target即完成
public class AchievementParam {
	public int id;
	/// <summary>
	/// The name of an int field of AchievementState, read by reflection.
	/// </summary>
	public string counter;
	public int target;
	public int copper;
	public int gold;
	public int EXP;
	public string desc;
}
