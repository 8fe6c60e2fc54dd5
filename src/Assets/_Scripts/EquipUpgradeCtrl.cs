/*
 * Runs the upgrade panel for the equipment in PropsCtrl's current slot. BtnToUpgradePnl opens the
 * panel and fills it through RefreshStat. The copper and gold entry points store the payment kind
 * and amount and set isUpgrading. Update then moves the progress slider each frame, and when the
 * slider reaches 1 the upgrade is resolved: a copper upgrade rolls against a success rate that
 * depends on the level, while a gold upgrade always succeeds. Every entry point treats level 10 as
 * the cap and shows the full panel instead.
 */
using UnityEngine;

public class EquipUpgradeCtrl : MonoBehaviour {
	
	public UISlider sliUpgrading;
	public GameObject pnlUpgrade;//装备没有强化时的显示
	public GameObject pnlUpgrading;//装备正在强化的显示
	public GameObject pnlSucceed;//装备强化成功的显示
	public GameObject pnlFail;	//装备强化失败的显示
	public GameObject pnlFull;	//装备强化过程中发现等级已满的显示

	public EquipUpgradeInfo preHP;
	public EquipUpgradeInfo preMP;
	public EquipUpgradeInfo preATK;
	public EquipUpgradeInfo preDEF;
	public EquipUpgradeInfo preMoveSpeed;
	public EquipUpgradeInfo preHitRecover;
	public EquipUpgradeInfo preForce;
	public EquipUpgradeInfo preMPRecover;

	public UISprite sprEquip;
	public UILabel labNameEquip;
	public UILabel labLevelEquip;
	public UILabel labCopperUpgrade;
	public UILabel labGoldUpgrade;
	public UILabel labSucceesRate;//强化成功率
	public UITable tblStat;
	public AudioClip soundEffectSuccess;
	public AudioClip soundEffectFail;
	
	protected bool isUpgrading;  //是否正在进行强化
	protected bool isCopper;
	protected int cashCount;
	protected float paramTime;
	
	public static EquipUpgradeCtrl self;
	public PropsCtrl propsCtrl;	//for code refact

	/// <summary>
	/// Success percentage for the current item's level. It is 100 at level 1 and falls to 30 at
	/// level 9 and 0 at level 10; any other level keeps the starting 100. For example, level 4
	/// gives 80.
	/// </summary>
	protected int succeeRate{
		get{
			int i = 100;
			switch(PropsCtrl.self.currentSlot.props.stat.level){
			case 1: i=100;break;
			case 2: i=95;break;
			case 3: i=90;break;
			case 4: i=80;break;
			case 5: i=70;break;
			case 6: i=60;break;
			case 7: i=50;break;
			case 8: i=40;break;
			case 9: i=30;break;
			case 10:i= 0;break;
			default:break;
			}
			return i;
		}
	}
	
	void Awake(){self = this;}
	
	// Use this for initialization
	void Start () {
		if(propsCtrl == null) propsCtrl = PropsCtrl.self;
	}
	
	// Update is called once per frame
	void Update () {
		if(isUpgrading){
			UpgradeSlider();
		}
	}

	/// <summary>
	/// Adds half the frame time to paramTime and lerps the slider toward 1 by that factor, so the
	/// fill speeds up as it goes. Once paramTime reaches 1, which happens after two seconds at
	/// most, the clamped lerp returns exactly 1, the only value that ends the animation.
	/// </summary>
	protected void UpgradeSlider(){
		paramTime += Time.deltaTime * 0.5f;
		sliUpgrading.sliderValue = Mathf.Lerp(sliUpgrading.sliderValue,1,paramTime);
		if(sliUpgrading.sliderValue == 1){
			// At level 10 the full panel is shown. isUpgrading is left set, so this branch runs
			// again on each frame.
			if(propsCtrl.currentSlot.props.stat.level !=10){
				if(isCopper){
					// Copper roll: on success, GM applies the upgrade with the cost. On failure,
					// the copper is still paid through PayCash(copper, 0) and the failure count
					// feeds achievement 19.
					if(CalcResult()){
						GM.UpgradeEquipByCopper(propsCtrl.currentSlot,cashCount);
						KMTools.SetActive(pnlSucceed,true);
						NGUITools.PlaySound(soundEffectSuccess);
					}else{
						NGUITools.PlaySound(soundEffectFail);
						GM.PayCash(cashCount, 0);
						KMTools.SetActive(pnlFail,true);
						AchievementCtrl.curAch.upgradeEquipFails++;
						AchievementCtrl.RefreshAch(19);
					}
				}else{
					GM.UpgradeEquipByGold(propsCtrl.currentSlot,cashCount);
					KMTools.SetActive(pnlSucceed,true);
					NGUITools.PlaySound(soundEffectSuccess);
				}
				// Every resolved upgrade counts toward achievements 20 and 18. Clearing
				// isUpgrading stops Update from calling this method again.
				AchievementCtrl.curAch.upgradeEquipCount++;
				AchievementCtrl.RefreshAch(20);
				AchievementCtrl.RefreshAch(18);
				KMTools.SetActive(pnlUpgrading,false);
				isUpgrading = false;
			}else{
				KMTools.SetActive(pnlFull,true);
			}
			
		}
	}

	/// <summary>
	/// The slider and timer are reset before isUpgrading is set, so Update starts from an empty
	/// bar. The count is only stored here and is spent when the slider finishes.
	/// </summary>
	public void EnableSliderByCopper(int count){
		StatEquip stat = propsCtrl.currentSlot.props.GetComponent<Equip>().eStat;
		if(stat.level != 10){
			paramTime = 0f;
			sliUpgrading.sliderValue = 0;
			isCopper = true;
			isUpgrading = true;
			cashCount = count;
			KMTools.SetActive(pnlUpgrading,true);
			KMTools.SetActive(pnlUpgrade,false);
		}else{
			KMTools.SetActive(pnlFull,true);
		}
	}
	
	/// <summary>
	/// Same as the copper path, except isCopper is false, so the finished slider upgrades without a
	/// success roll.
	/// </summary>
	public void EnableSliderByGold(int count){
		StatEquip stat = propsCtrl.currentSlot.props.GetComponent<Equip>().eStat;
		if(stat.level != 10){
			paramTime = 0f;
			sliUpgrading.sliderValue = 0;
			isCopper = false;
			isUpgrading = true;
			cashCount = count;
			KMTools.SetActive(pnlUpgrading,true);
			KMTools.SetActive(pnlUpgrade,false);
		}else{
			KMTools.SetActive(pnlFull,true);
		}
	}
	
	/// <summary>
	/// Passes the current level's success percentage to KMTools.OddsByInt and returns its result.
	/// </summary>
	protected bool CalcResult(){

		//为了保证强化成功率准确，删除矫正代码
		return KMTools.OddsByInt(succeeRate);
	}
	
	//装备强化按钮（因结构变动从脚本中迁移出来）
	public void BtnToUpgradePnl(){
		// The panel is opened and filled only below level 10.
		StatEquip stat = propsCtrl.currentSlot.props.GetComponent<Equip>().eStat;
		if(stat.level != 10){
			KMTools.SetActive(pnlUpgrade,true);
			RefreshStat();
		}else{
			KMTools.SetActive(pnlFull,true);
		}
	}
	
	//点击装备按钮后刷新信息
	protected void RefreshStat(){
		// Fills the labels from the current item's stats, then rebuilds the stat table. Old rows
		// are deactivated before Destroy because Destroy finishes only at the end of the frame.
		StatEquip stat = propsCtrl.currentSlot.props.GetComponent<Equip>().eStat;
		labSucceesRate.text = succeeRate + "%";
		sprEquip.spriteName = stat.strKey;
		labLevelEquip.text = stat.level.ToString();
		labNameEquip.text = stat.Name;
		labCopperUpgrade.text = stat.upgradeCostByCopper.ToString();
		labGoldUpgrade.text = stat.upgradeCostByGlod.ToString();
		
		foreach (Transform item in tblStat.transform ){
			item.gameObject.SetActive(false);
			Destroy(item.gameObject);
		}
		
		// Stats one level higher feed the "after" column. A row is added only for stats whose
		// current value is non-zero; for example, an item with ATK 12 and HP 0 gets only the ATK
		// row.
		StatEquip nextStat = GM.FindEquipStat(stat.strKey,stat.level + 1);

			if(stat.HP != 0){
				EquipUpgradeInfo add = KMTools.AddChild<EquipUpgradeInfo>(tblStat.gameObject,preHP,true,false);
				add.labPrevious.text = stat.HP.ToString();
				add.labAfter.text = nextStat.HP.ToString();
			}

			if(stat.MP != 0){
				EquipUpgradeInfo add = KMTools.AddChild<EquipUpgradeInfo>(tblStat.gameObject,preMP,true,false);
				add.labPrevious.text = stat.MP.ToString();
				add.labAfter.text = nextStat.MP.ToString();
			}
			
			if(stat.ATK != 0){
				EquipUpgradeInfo add = KMTools.AddChild<EquipUpgradeInfo>(tblStat.gameObject,preATK,true,false);
				add.labPrevious.text = stat.ATK.ToString();
				add.labAfter.text = nextStat.ATK.ToString();
			}

			if(stat.DEF != 0){
				EquipUpgradeInfo add = KMTools.AddChild<EquipUpgradeInfo>(tblStat.gameObject,preDEF,true,false);
				add.labPrevious.text = stat.DEF.ToString();
				add.labAfter.text = nextStat.DEF.ToString();
			}
			
			if(stat.moveSpeed != 0f){
				EquipUpgradeInfo add = KMTools.AddChild<EquipUpgradeInfo>(tblStat.gameObject,preMoveSpeed,true,false);
				add.labPrevious.text = stat.moveSpeed.ToString();
				add.labAfter.text = nextStat.moveSpeed.ToString();
			}
			
			if(stat.hitRecover != 0f){
				EquipUpgradeInfo add = KMTools.AddChild<EquipUpgradeInfo>(tblStat.gameObject,preHitRecover,true,false);
				add.labPrevious.text = stat.hitRecover.ToString();
				add.labAfter.text = nextStat.hitRecover.ToString();
			}

			if(stat.force != 0f){
				EquipUpgradeInfo add = KMTools.AddChild<EquipUpgradeInfo>(tblStat.gameObject,preForce,true,false);
				add.labPrevious.text = stat.force.ToString();
				add.labAfter.text = nextStat.force.ToString();
			}
			
			if(stat.MPRecover != 0){
				EquipUpgradeInfo add = KMTools.AddChild<EquipUpgradeInfo>(tblStat.gameObject,preMPRecover,true,false);
				add.labPrevious.text = stat.MPRecover.ToString();
				add.labAfter.text = nextStat.MPRecover.ToString();
			}

		// Asks the table to lay out the newly added rows.
		tblStat.repositionNow = true;
	
	}
	
}
