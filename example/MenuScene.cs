// The host's part in place of Unity: builds the menu scene in code from the game's classes,
// seeds the save, then drives the player loop and clicks.
using System.Linq;
using UnityEngine;
using static System.Console;

/// <summary>
/// Every helper that is given no parent hangs its object under root, so Build must run before any
/// of them. Objects, prefs, pending invokes and Time are static state that each Build resets.
/// Click, Wait and Load all advance that same player loop, so the order of input lines decides what
/// the scripts see.
/// </summary>
public static class MenuScene {
	/// <summary>
	/// One simulated frame is a thirtieth of a second, so Wait(1) runs 30 frames and Time.time
	/// grows by about 0.0333 for each frame.
	/// </summary>
	public const float frame = 1f / 30;
	public static GameObject camera;
	/// <summary>
	/// Parent of every object made by Go without a parent. Prefab objects are kept out of it.
	/// </summary>
	static GameObject root;

	/// <summary>
	/// A null parent falls back to root, so root must already be set. Only the local x offset is
	/// given, and y and z stay 0.
	/// </summary>
	static GameObject Go(string name, GameObject parent = null, float x = 0, bool active = true){
		GameObject g = new GameObject(name);
		g.transform.parent = (parent ?? root).transform;
		g.transform.localPosition = new Vector3(x, 0, 0);
		g.SetActive(active);
		return g;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new(){
		return Go(name, parent).AddComponent<T>();
	}

	static UILabel Label(string name, GameObject parent, string text = ""){
		UILabel label = Add<UILabel>(name, parent);
		label.text = text;
		return label;
	}

	//a hidden panel with one line of text
	static GameObject Panel(string name, string text){
		GameObject panel = Go(name, null, 0, false);
		Label("lab" + name.Substring(3), panel, text);
		return panel;
	}

	//clickable: a collider, and a message to target if one is given
	static GameObject Button(string name, GameObject parent, GameObject target = null, string function = null, float x = 0){
		GameObject g = Go(name, parent, x);
		g.AddComponent<Collider>();
		if(target != null){
			UIButtonMessage msg = g.AddComponent<UIButtonMessage>();
			msg.target = target;
			msg.functionName = function;
		}
		return g;
	}

	//prefabs stay outside the scene, inactive
	static T Prefab<T>(string name) where T : Component, new(){
		// These objects are not under root and start inactive, so they get no Awake until
		// KMTools.AddChild clones them and activates the copy.
		GameObject g = new GameObject(name);
		g.SetActive(false);
		return g.AddComponent<T>();
	}

	/// <summary>
	/// The award group is named "grp" plus the name, and its label is named by the name alone, so
	/// "gold" gives grpgold with a label gold.
	/// </summary>
	static LabelInGroup Award(string name){
		LabelInGroup award = Prefab<LabelInGroup>("grp" + name);
		award.label = Label(name, award.gameObject);
		return award;
	}

	//arguments KEY=VALUE seed the save; screen=WIDTHxHEIGHT sets the screen
	public static void Build(params string[] args){
		// Reset and DeleteAll come first so that objects, invokes, time and prefs left from an
		// earlier Build don't leak in. Only the arguments seed the save.
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		Screen.width = 1024;
		Screen.height = 768;
		// Each argument is split on '='. An argument without '=' throws at kv[1], and a value that
		// is not an integer throws in int.Parse.
		foreach(string[] kv in args.Select(a => a.Split('='))){
			string[] wh = kv[1].Split('x');
			if(kv[0] == "screen"){
				Screen.width = int.Parse(wh[0]);
				Screen.height = int.Parse(wh[1]);
			}else
				PlayerPrefs.SetInt(kv[0], int.Parse(kv[1]));
		}
		// root stays inactive while it is wired, so no Awake or OnEnable runs beneath it until
		// every field is set at the end of Build.
		root = new GameObject("Menu");
		root.SetActive(false);
		Add<VersionsManager>("VersionsManager");
		Add<LoadScene>("LoadScene");
		camera = Go("Main Camera");
		camera.AddComponent<CameraMove>();
		// iTweenPath registers its name in OnEnable, so the path "path" can be looked up only
		// after root is activated.
		iTweenPath path = Add<iTweenPath>("path");
		path.pathName = "path";
		path.nodes.AddRange(new[]{ new Vector3(0, 0, -10), new Vector3(100, 20, -10), new Vector3(200, 0, -10) });

		//shop, purchase dialog, gold-to-copper exchange and the message box
		GameObject iap = Go("IAPController");
		iap.AddComponent<IAPController>();
		MenuCtrl menu = Add<MenuCtrl>("MenuCtrl");
		Button("btnShop", null, iap, "ShowIAPMainPanel");
		Button("btnFewCoppers", null, iap, "ShowConvertGoldsToFewCoppersWin");
		Button("btnSomeCoppers", null, iap, "ShowConvertGoldsToSomeCoppersWin");
		// The shop panel sits at x 2000 and starts hidden.
		menu.iapPanelMain = Go("pnlShop", null, 2000, false);
		IAPMenuCtrl shop = menu.iapPanelMain.AddComponent<IAPMenuCtrl>();
		shop.objParent = Add<UITable>("tblItems", menu.iapPanelMain);
		// Each IAPItemEnum value gives one button named after the value, in declaration order.
		foreach(IAPItemEnum item in System.Enum.GetValues(typeof(IAPItemEnum)))
			Button(item.ToString(), shop.objParent.gameObject).AddComponent<IAPItemButton>().iapItem = item;
		shop.ios_objs = new[]{ Label("labRestore", menu.iapPanelMain, "Restore purchases (iOS)").gameObject };
		shop.android_objs = new GameObject[0];
		GameObject dialog = menu.iapPanelDialog = Go("pnlIAPDialog", null, 2000, false);
		// The order is buying, bought, not bought, to match the indices MenuCtrl uses.
		menu.iapDialogContents = new[]{ Label("labBuying", dialog, "Buying...").gameObject,
			Label("labBought", dialog, "Thank you!").gameObject, Label("labNotBought", dialog, "Purchase failed").gameObject };
		KMUITools box = Add<KMUITools>("KMUITools");
		box.msgBox = Go("pnlMessageBox", null, 0, false);
		box.labTitle = Label("labTitle", box.msgBox);
		box.labText = Label("labText", box.msgBox);
		// The OK label is the child of btnOK, whose click sends BtnOK to KMUITools.
		box.labOK = Label("labOK", Button("btnOK", box.msgBox, box.gameObject, "BtnOK"));
		box.btnCancel = Button("btnCancel", box.msgBox, box.gameObject, "BtnCancel");
		box.labCancel = Label("labCancel", box.btnCancel);

		//equipment slots (the first selected, the last empty) and the upgrade panel
		PropsCtrl props = Add<PropsCtrl>("PropsCtrl");
		props.pnlIapTip = Panel("pnlIapTip", "Not enough money");
		// Each entry is "key level", looked up in EquipTable. A null entry leaves that slot's
		// props null. The slots are named slot1 to slot4.
		string[] equips = { "PeachWoodSword 1", "TaoistRobe 3", "PeachWoodSword 10", null };
		for(int i = 0; i < equips.Length; i++){
			PropsSlot slot = Button("slot" + (i + 1), null).AddComponent<PropsSlot>();
			if(equips[i] != null){
				string[] e = equips[i].Split(' ');
				slot.props = Add<Equip>(e[0], slot.gameObject);
				// If the table has no such row, stat is null.
				slot.props.stat = GM.FindEquipStat(e[0], int.Parse(e[1]));
			}
			// The first slot starts selected.
			if(i == 0) props.currentSlot = slot;
		}
		EquipUpgradeCtrl up = Add<EquipUpgradeCtrl>("EquipUpgradeCtrl");
		Button("btnToUpgrade", null, up.gameObject, "BtnToUpgradePnl");
		up.pnlUpgrade = Go("pnlUpgrade", null, 0, false);
		up.sprEquip = Add<UISprite>("sprEquip", up.pnlUpgrade);
		up.labNameEquip = Label("labNameEquip", up.pnlUpgrade);
		up.labLevelEquip = Label("labLevelEquip", up.pnlUpgrade);
		up.labCopperUpgrade = Label("labCopperUpgrade", up.pnlUpgrade);
		up.labGoldUpgrade = Label("labGoldUpgrade", up.pnlUpgrade);
		up.labSucceesRate = Label("labSucceesRate", up.pnlUpgrade);
		up.tblStat = Add<UITable>("tblStat", up.pnlUpgrade);
		Button("btnUseCopper", up.pnlUpgrade).AddComponent<BtnUpgradeUseCopper>();
		Button("btnUseGold", up.pnlUpgrade).AddComponent<BtnUpgradeUseGlod>();
		up.pnlUpgrading = Panel("pnlUpgrading", "Upgrading...");
		up.sliUpgrading = Add<UISlider>("sliUpgrading", up.pnlUpgrading);
		up.pnlSucceed = Panel("pnlSucceed", "Upgrade succeeded");
		up.pnlFail = Panel("pnlFail", "Upgrade failed");
		up.pnlFull = Panel("pnlFull", "Highest level reached");
		up.soundEffectSuccess = new AudioClip{ name = "upgrade succeeded" };
		up.soundEffectFail = new AudioClip{ name = "upgrade failed" };
		// Each name fills the EquipUpgradeCtrl field "pre" plus that name, by reflection, so "HP"
		// sets preHP. If no such public field exists, GetField gives null and SetValue throws.
		foreach(string s in new[]{ "HP", "MP", "ATK", "DEF", "MoveSpeed", "HitRecover", "Force", "MPRecover" }){
			EquipUpgradeInfo row = Prefab<EquipUpgradeInfo>("row" + s);
			row.labPrevious = Label(s + " now", row.gameObject);
			row.labAfter = Label(s + " next", row.gameObject);
			typeof(EquipUpgradeCtrl).GetField("pre" + s).SetValue(up, row);
		}

		//levels in a scroll list (Level_1_4 lies outside its clip), plot, difficulty panel with locks
		LevelSelectCtrl levels = Add<LevelSelectCtrl>("LevelSelectCtrl");
		levels.txtLevel = Label("txtLevel", null);
		PlotCtrl plot = Add<PlotCtrl>("PlotCtrl");
		plot.labPlot = Label("labPlot", null);
		plot.labPlot.lineWidth = 600;
		DisableColliderOutPanel scroll = Add<DisableColliderOutPanel>("pnlLevels");
		// The clip range 400 wide, centred on 0, spans x -200 to 200.
		scroll.panel = scroll.gameObject.AddComponent<UIPanel>();
		scroll.panel.clipRange = new Vector4(0, 0, 400, 100);
		scroll.isHorizontal = true;
		scroll.topOrLeft = Go("levelsLeft", null, -200).transform;
		scroll.bottomOrRight = Go("levelsRight", null, 200).transform;
		scroll.items = new Collider[4];
		for(int i = 0; i < 4; i++){
			// The buttons sit at x -150, -30, 90 and 210, so Level_1_4 at 210 falls past the right
			// edge at 200.
			GameObject btn = Button("Level_1_" + (i + 1), scroll.gameObject, null, null, -150 + 120 * i);
			btn.AddComponent<BtnLevelSelect>().levelName = btn.name;
			scroll.items[i] = btn.GetComponent<Collider>();
		}
		levels.panelDifficulty = Go("pnlDifficulty", null, 0, false);
		levels.panelDifficulty.AddComponent<DifficultyCtrl>();
		levels.tweenEvent = Add<UIButtonTween>("tweenDifficulty");
		levels.tweenEvent.tweenTarget = levels.panelDifficulty;
		BtnDifficultySelect previous = null;
		// The first difficulty in the enum gets no lock. Each later one gets a "locked" label and
		// a DifficultyLock that points at the button before it.
		foreach(Difficulty d in System.Enum.GetValues(typeof(Difficulty))){
			BtnDifficultySelect btn = Button("btn" + d, levels.panelDifficulty).AddComponent<BtnDifficultySelect>();
			btn.difficulty = d;
			if(previous != null){
				btn.sprLock = Label(d + " lock", btn.gameObject, "locked").gameObject;
				DifficultyLock lck = btn.gameObject.AddComponent<DifficultyLock>();
				lck.select = btn;
				lck.previous = previous;
			}
			previous = btn;
		}

		//local achievements
		LocalAchieveCtrl achs = Add<LocalAchieveCtrl>("LocalAchieveCtrl");
		achs.tblAchievement = Add<UITable>("tblAchievement");
		// btnAchievements sends Init to LocalAchieveCtrl.
		Button("btnAchievements", null, achs.gameObject, "Init");
		achs.achPre = Prefab<UIAchievement>("achievement");
		achs.achPre.labDesc = Label("labDesc", achs.achPre.gameObject);
		achs.achPre.labButton = Label("labButton", achs.achPre.gameObject);
		achs.achPre.tblAward = Add<UITable>("tblAward", achs.achPre.gameObject);
		achs.grpCopperPre = Award("copper");
		achs.grpGoldPre = Award("gold");
		achs.grpEXPPre = Award("EXP");

		//widened on an iPhone screen
		FitToResolution fit = Add<FitToResolution>("FitToResolution");
		fit.panels = new[]{ scroll.panel };
		fit.labels = new[]{ plot.labPlot };
		fit.sprites = new[]{ Add<UISprite>("sprBackground") };
		// The background is scaled to the 1024 by 768 design size.
		fit.sprites[0].transform.localScale = new Vector3(1024, 768, 1);

		// Activating root runs Awake and OnEnable across the tree. The first frame then runs each
		// Start before its Update.
		root.SetActive(true);
		PlayerLoop.Frame(frame);
	}

	//OnClick to the active object of that name, if its collider lets NGUI's camera hit it; then one frame
	public static void Click(string name){
		GameObject g = GameObject.Find(name);
		Collider c = g == null ? null : g.GetComponent<Collider>();
		if(g == null || (c != null && !c.enabled))
			WriteLine("nothing to click: " + name);
		else
			g.SendMessage("OnClick");
		PlayerLoop.Frame(frame);
	}

	/// <summary>
	/// The frame count is seconds divided by a frame, rounded, so 0.5 gives 15 frames. Anything
	/// under half a frame, or negative, gives none.
	/// </summary>
	public static void Wait(float seconds){
		for(int i = (int)System.Math.Round(seconds / frame); i > 0; i--)
			PlayerLoop.Frame(frame);
	}

	/// <summary>
	/// Labels are listed in creation order, active ones only, and clones come last.
	/// </summary>
	public static void Show(){
		foreach(UILabel label in Object.FindObjectsOfType<UILabel>())
			WriteLine(label.gameObject.name + ": " + label.text);
		WriteLine("copper " + GM.copper + ", gold " + GM.gold + ", EXP " + GM.EXP);
		if(DifficultyCtrl.self != null)
			WriteLine("difficulty " + DifficultyCtrl.self.current);
		WriteLine("level loaded: " + Application.loadedLevelName + ", camera at " + camera.transform.position);
	}

	//what the loading screen does: LoadScene.Init with the level to load next
	public static void Load(string level, float wait){
		GM.currentSceneName = level;
		GameObject.Find("LoadScene").GetComponent<LoadScene>().Init(wait);
	}

	/// <summary>
	/// Each line is "click NAME", where the name may contain spaces, "wait SECONDS", "show" or
	/// "load LEVEL SECONDS". Other words are ignored, and the loop ends at end of input.
	/// </summary>
	public static void Main(string[] args){
		Build(args);
		string line;
		while((line = ReadLine()) != null){
			string[] w = line.Trim().Split(' ');
			string rest = string.Join(" ", w.Skip(1));
			if(w[0] == "click") Click(rest);
			else if(w[0] == "wait") Wait(float.Parse(rest));
			else if(w[0] == "show") Show();
			else if(w[0] == "load") Load(w[1], float.Parse(w[2]));
		}
	}
}
