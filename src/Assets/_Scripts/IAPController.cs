/*
 * Handles in-app purchases and exchanges of gold for copper. DoBuyIAPItems builds a product id
 * from the version prefix and the item's enum name. It shows the buy dialog when CheckProductData
 * accepts that id and the failure dialog when it does not. PurchaseSucceed credits gold or skill
 * points according to the product id, saves, and shows the success dialog. Init must run before
 * any panel is shown, because it copies the panel references from MenuCtrl.
 */
using UnityEngine;

public class IAPController : MonoBehaviour {

	/// <summary>
	/// Exchange rates: 10 gold buys 2000 copper, and 50 gold buys 12000 copper.
	/// </summary>
	private const int fewCoppersNeedGolds = 10;
	private const int fewCoppers = 2000;
	private const int someCoppersNeedGolds = 50;
	private const int someCoppers = 12000;

	private GameObject iapPanelMain;
	private GameObject iapPanelDialog;
	private GameObject[] iapDialogContents;

	private string curIAPName;
	private string curIAPString;

	public static IAPController self;

	/// <summary>
	/// Amounts that PurchaseSucceed credits for each gold and skill point tier.
	/// </summary>
	private int fewGolds = 55;
	private int someGolds = 115;
	private int moreGolds = 250;
	private int lotOfGolds = 900;
	private int fewSkillPoints = 5000;
	private int someSkillPoints = 11000;
	private int moreSkillPoints = 25000;
	private int lotOfSkillPoints = 90000;

	/// <summary>
	/// Product id prefix for the running version. For any other version it logs an error and
	/// returns an empty prefix.
	/// </summary>
	private static string IAP_PREV{
		get{
			string prev = string.Empty;
			switch(VersionsManager.instance.version){
			case VersionType.ChineseZombies:
				prev = "com.prilabex.ChineseZombies.";
				break;
			case VersionType.TaoistVsZombies:
				prev = "zc.prilabex.TaoistVsZombies.";
				break;
			default:
				Debug.LogError(".......");
				break;
			}
			return prev;
		}
	}

	void Awake(){self = this;}

	public void Init(){
		iapPanelMain = MenuCtrl.self.iapPanelMain;
		iapPanelDialog = MenuCtrl.self.iapPanelDialog;
		iapDialogContents = MenuCtrl.self.iapDialogContents;
	}

	void Update () {
	
	}

	public bool CheckProductData(string productIdentifier){
		return false;
	}

	public void DoBuyIAPItems(IAPItemEnum iap_item){
		curIAPName = iap_item.ToString();
		// The id is the prefix plus the enum name. It matches the IAPItems constants when the enum
		// name is the tier suffix, such as FewGold.
		curIAPString = IAP_PREV + curIAPName;
		Debug.Log("Buying product: " + curIAPString);
		if(CheckProductData(curIAPString)){
			ShowIAPDialog(0);
		}else{
			PurchaseFailed();
		}
	}

	public void ShowConvertGoldsToFewCoppersWin(){
		KMUITools.Instance.ShowMessageBox(string.Empty,Localization.instance.Get("tipExchangeSomeCoppers"),Localization.instance.Get("OK"),Localization.instance.Get("cancel"),DoConvertGoldsToFewCoppers);
	}

	/// <summary>
	/// Message box callback. A cancel does nothing; otherwise, if the player has 10 gold, 2000
	/// copper is added and the gold is paid, and if not, a lack-of-gold box is shown.
	/// </summary>
	public void DoConvertGoldsToFewCoppers(bool isSure){
		if(!isSure)
			return;
		if(GM.IsHasGold(fewCoppersNeedGolds)){
			GM.AddCopper(fewCoppers);
			GM.PayCash(0,fewCoppersNeedGolds);
		}else{
			KMUITools.Instance.ShowMessageBox(string.Empty,Localization.instance.Get("tipLackGold"),Localization.instance.Get("OK"),null);
		}
	}

	public void ShowConvertGoldsToSomeCoppersWin(){
		KMUITools.Instance.ShowMessageBox(string.Empty,Localization.instance.Get("tipExchangeMoreCoppers"),Localization.instance.Get("OK"),Localization.instance.Get("cancel"),DoConvertGoldsToSomeCoppers);
	}

	/// <summary>
	/// Same flow as the smaller exchange, with 50 gold for 12000 copper.
	/// </summary>
	public void DoConvertGoldsToSomeCoppers(bool isSure){
		if(!isSure)
			return;
		if(GM.IsHasGold(someCoppersNeedGolds)){
			GM.AddCopper(someCoppers);
			GM.PayCash(0,someCoppersNeedGolds);
		}else{
			KMUITools.Instance.ShowMessageBox(string.Empty,Localization.instance.Get("tipLackGold"),Localization.instance.Get("OK"),null);
		}
	}

	/// <summary>
	/// Both versions' ids for a tier credit the same amount. Gold goes through IncomeCash(0, n) and
	/// skill points through ObtainEXP. An unknown id logs an error but still saves and shows the
	/// success dialog.
	/// </summary>
	public void PurchaseSucceed(string productIdentifier){
		switch(productIdentifier){
		case IAPItems.czFewGold:
		case IAPItems.tvzFewGold:
			GM.IncomeCash(0,fewGolds);
			break;
		case IAPItems.czSomeGold:
		case IAPItems.tvzSomeGold:
			GM.IncomeCash(0,someGolds);
			break;
		case IAPItems.czMoreGold:
		case IAPItems.tvzMoreGold:
			GM.IncomeCash(0,moreGolds);
			break;
		case IAPItems.czLotsOfGold:
		case IAPItems.tvzLotsOfGold:
			GM.IncomeCash(0,lotOfGolds);
			break;
		case IAPItems.czFewSP:
		case IAPItems.tvzFewSP:
			GM.ObtainEXP(fewSkillPoints);
			break;
		case IAPItems.czSomeSP:
		case IAPItems.tvzSomeSP:
			GM.ObtainEXP(someSkillPoints);
			break;
		case IAPItems.czMoreSP:
		case IAPItems.tvzMoreSP:
			GM.ObtainEXP(moreSkillPoints);
			break;
		case IAPItems.czLotsOfSP:
		case IAPItems.tvzLotsOfSP:
			GM.ObtainEXP(lotOfSkillPoints);
			break;
		default:
			Debug.LogError("the iap is not found ");
			break;
		}
		GM.SavePlayerData();
		ShowIAPDialog(1);
	}

	public void PurchaseFailed(){
		ShowIAPDialog(2);
	}

	public void PurchaseCancled(){
		BringOutPanel(iapPanelDialog);
		KMTapjoy.instance.NewTapjoyEvent("abandon_iap");
	}

	public void ShowIAPMainPanel(){
		Debug.Log("show main panel...");
		BringInPanel(iapPanelMain);
	}

	/// <summary>
	/// Shows the dialog with only the content at contentID active. Callers use 0 after a passed
	/// product check, 1 for success and 2 for failure.
	/// </summary>
	public void ShowIAPDialog(int contentID = 0){
		BringInPanel(iapPanelDialog);
		foreach(GameObject item in iapDialogContents){
			KMTools.SetActive(item,false);
		}
		KMTools.SetActive(iapDialogContents[contentID],true);
	}

	void BringInPanel(GameObject pnl){
		KMTools.SetActive(pnl,true);
		// Moves the panel to the world origin while keeping its z.
		pnl.transform.position = new Vector3(0,0,pnl.transform.position.z);
	}

	void BringOutPanel(GameObject pnl){
		KMTools.SetActive(pnl,false);
	}

	/// <summary>
	/// These handlers take an error string, log it, and pass on to the public failure or cancel
	/// handler.
	/// </summary>
	void purchaseFailed(string error){
		Debug.Log("purchase failed with error: " + error);
		PurchaseFailed();
	}

	void purchaseCancelled(string error){
		Debug.Log("purchase cancelled with error: " + error);
		PurchaseCancled();
	}
}
