/*
 * Tests the shop: in-app purchases, store callbacks and trading gold for copper, judged by GM's
 * totals and which dialog labels are active. Purchases are completed through
 * IAPController.self.PurchaseSucceed with a full product id. Store callbacks are sent by name as
 * messages to the IAPController object. A plain click on a product only logs the buy request, and
 * with nothing paid it ends on the not-bought label.
 */
using UnityEngine;
using Xunit;
using static MenuScene;

public class ShopTests {
	/// <summary>
	/// Product id prefixes of the two game versions; a full id is a prefix followed by an
	/// IAPItemEnum name.
	/// </summary>
	const string cz = "com.prilabex.ChineseZombies.", tvz = "zc.prilabex.TaoistVsZombies.";

	[Fact]
	public void BuyingAnItemAnswersUnpaid(){
		Play.Start();
		Click("btnShop");
		Click("MoreGold");
		Assert.Contains("Buying product: " + cz + "MoreGold", Play.Log);
		Assert.True(Play.Active("labNotBought"));
		Assert.False(Play.Active("labBuying"));
		Assert.Equal(0, GM.gold);
	}

	[Fact]
	public void EachProductOfBothVersionsGrantsItsAmount(){
		Play.Start();
		int[] amounts = { 55, 115, 250, 900, 5000, 11000, 25000, 90000 };
		foreach(string prefix in new[]{ cz, tvz })
			for(int i = 0; i < amounts.Length; i++){
				int gold = GM.gold, exp = GM.EXP;
				IAPController.self.PurchaseSucceed(prefix + (IAPItemEnum)i);
				// The first four items grant gold and the last four grant experience, so each
				// purchase changes exactly one of the two.
				Assert.Equal(i < 4 ? amounts[i] : 0, GM.gold - gold);
				Assert.Equal(i < 4 ? 0 : amounts[i], GM.EXP - exp);
			}
		Assert.True(Play.Active("labBought"));
	}

	[Fact]
	public void StoreCallbacksForAnUnknownIdAFailureAndACancel(){
		Play.Start();
		IAPController.self.PurchaseSucceed(cz + "Nothing");
		Assert.Contains("Error: the iap is not found", Play.Log);
		Assert.Equal(0, GM.gold + GM.EXP);
		GameObject store = GameObject.Find("IAPController");
		store.SendMessage("purchaseFailed", "declined");
		Assert.True(Play.Active("labNotBought"));
		Assert.False(Play.Active("labBought"));
		store.SendMessage("purchaseCancelled", "closed");
		Assert.False(Play.Active("pnlIAPDialog"));
		Assert.Contains("Tapjoy event: abandon_iap", Play.Log);
	}

	[Fact]
	public void GoldChangesIntoCopper(){
		Play.Start("gold=60");
		Click("btnFewCoppers");
		Assert.Equal("Change 10 gold into 2000 copper?", Play.Text("labText"));
		Click("btnOK");
		Assert.Equal(2000, GM.copper);
		Assert.Equal(50, GM.gold);
		// The larger offer takes the remaining 50 gold for 12000 copper, so copper reaches 14000
		// and gold 0.
		Click("btnSomeCoppers");
		Click("btnOK");
		Assert.Equal(14000, GM.copper);
		Assert.Equal(0, GM.gold);
		Assert.False(Play.Active("pnlMessageBox"));
	}

	[Fact]
	public void CancelOrTooLittleGoldChangesNothing(){
		// 49 gold is one short of the 50 the larger offer costs, so OK shows a one-button warning
		// and nothing changes.
		Play.Start("gold=49");
		Click("btnFewCoppers");
		Click("btnCancel");
		Assert.False(Play.Active("pnlMessageBox"));
		Click("btnSomeCoppers");
		Click("btnOK");
		Assert.Equal("Not enough gold.", Play.Text("labText"));
		Assert.False(Play.Active("btnCancel"));
		Assert.Equal(0, GM.copper);
		Assert.Equal(49, GM.gold);
	}

	[Fact]
	public void ShopPanelComesInWithoutTheIOSItems(){
		Play.Start();
		Click("btnShop");
		Assert.Equal(0, GameObject.Find("pnlShop").transform.position.x);
		Assert.False(Play.Active("labRestore"));
		Assert.Equal(-280, GameObject.Find("LotsOfSkillPoints").transform.localPosition.y);
	}

	[Fact]
	public void ProductIdsFollowTheVersion(){
		Play.Start();
		foreach(VersionType version in new[]{ VersionType.ChineseZombies, VersionType.TaoistVsZombies }){
			VersionsManager.instance.version = version;
			foreach(IAPItemEnum item in System.Enum.GetValues(typeof(IAPItemEnum)))
				Assert.Equal((version == VersionType.ChineseZombies ? cz : tvz) + item, typeof(IAPItems).GetProperty("IAP_" + item).GetValue(null));
		}
	}
}
