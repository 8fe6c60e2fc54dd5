using System.IO;
using UnityEngine;
using Xunit;

//the game's state is static, as in Unity: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//the example's menu scene, and what the program prints
static class Play {
	static StringWriter log;

	public static void Start(params string[] save){
		log = new StringWriter();
		// Console output is captured so tests can check logged messages through Log.
		System.Console.SetOut(log);
		// Achievement progress is static, so every test starts fresh.
		AchievementCtrl.curAch = new AchievementState();
		MenuScene.Build(save);
	}

	public static string Log{ get{ return log.ToString(); } }
	public static bool Active(string name){ return GameObject.Find(name) != null; }
	public static string Text(string name){ return GameObject.Find(name).GetComponent<UILabel>().text; }
}
