//成就计数，及与AchievementCtrl.GetAchTarget平行的完成、领取状态
public class AchievementState {
	/// <summary>
	/// These field names must match the counter strings, since RefreshAch looks them up by name.
	/// </summary>
	public int upgradeEquipCount;
	public int upgradeEquipFails;
	public bool[] isDone = new bool[AchievementCtrl.GetAchTarget.Length];
	public bool[] isGot = new bool[AchievementCtrl.GetAchTarget.Length];
}
