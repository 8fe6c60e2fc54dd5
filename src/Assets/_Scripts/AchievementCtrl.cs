/// <summary>
/// Keeps a fixed table of achievements and one shared progress state. RefreshAch(id) marks done
/// each table entry with that id whose counter field, read by name from curAch, has reached its
/// target: with upgradeEquipFails at 3, id 19 becomes done. Nothing here clears a done flag.
/// </summary>
public static class AchievementCtrl {

	public static readonly AchievementParam[] GetAchTarget = {
		new AchievementParam{id = 18, counter = "upgradeEquipCount", target = 1, copper = 500, desc = "Upgrade an equipment"},
		new AchievementParam{id = 19, counter = "upgradeEquipFails", target = 3, gold = 5, desc = "Fail 3 upgrades"},
		new AchievementParam{id = 20, counter = "upgradeEquipCount", target = 10, copper = 2000, EXP = 1000, desc = "Upgrade equipment 10 times"},
	};

	public static AchievementState curAch = new AchievementState();

	public static AchievementState GetAchState{
		get{
			return curAch;
		}
	}

	//计数达到目标即完成
	public static void RefreshAch(int id){
		for(int i = 0; i < GetAchTarget.Length; i++){
			AchievementParam ach = GetAchTarget[i];
			if(ach.id == id && (int)typeof(AchievementState).GetField(ach.counter).GetValue(curAch) >= ach.target)
				curAch.isDone[i] = true;
		}
	}
}
