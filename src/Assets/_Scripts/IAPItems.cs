/*
 * Holds the store product ids for both game versions and maps each purchase tier to the id for the
 * running version. Each of the eight properties switches on VersionsManager.instance.version:
 * ChineseZombies returns the cz id, TaoistVsZombies returns the tvz id, and any other version logs
 * an error and returns an empty string. IAPController.PurchaseSucceed matches the constants
 * directly, so its cases must stay in step with these values.
 */
using UnityEngine;

public class IAPItems  {

	/// <summary>
	/// Ids for the ChineseZombies version: four gold tiers, then four skill point tiers.
	/// </summary>
	public const string czFewGold = "com.prilabex.ChineseZombies.FewGold";
	public const string czSomeGold = "com.prilabex.ChineseZombies.SomeGold";
	public const string czMoreGold = "com.prilabex.ChineseZombies.MoreGold";
	public const string czLotsOfGold = "com.prilabex.ChineseZombies.LotsOfGold";
	public const string czFewSP = "com.prilabex.ChineseZombies.FewSkillPoints";
	public const string czSomeSP = "com.prilabex.ChineseZombies.SomeSkillPoints";
	public const string czMoreSP = "com.prilabex.ChineseZombies.MoreSkillPoints";
	public const string czLotsOfSP = "com.prilabex.ChineseZombies.LotsOfSkillPoints";
	
	/// <summary>
	/// Ids for the TaoistVsZombies version, in the same tier order as the cz ids.
	/// </summary>
	public const string tvzFewGold = "zc.prilabex.TaoistVsZombies.FewGold";
	public const string tvzSomeGold = "zc.prilabex.TaoistVsZombies.SomeGold";
	public const string tvzMoreGold = "zc.prilabex.TaoistVsZombies.MoreGold";
	public const string tvzLotsOfGold = "zc.prilabex.TaoistVsZombies.LotsOfGold";
	public const string tvzFewSP = "zc.prilabex.TaoistVsZombies.FewSkillPoints";
	public const string tvzSomeSP = "zc.prilabex.TaoistVsZombies.SomeSkillPoints";
	public const string tvzMoreSP = "zc.prilabex.TaoistVsZombies.MoreSkillPoints";
	public const string tvzLotsOfSP = "zc.prilabex.TaoistVsZombies.LotsOfSkillPoints";

    /// <summary>
    /// Smallest gold tier id. The version is read on every access, so the result follows the
    /// current version.
    /// </summary>
    public static string IAP_FewGold {
        get {
            string productId = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    productId = czFewGold;
                    break;

                case VersionType.TaoistVsZombies:
                    productId = tvzFewGold;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return productId;
        }
    }

    /// <summary>
    /// Second gold tier id, picked by the same version switch as the smaller tier.
    /// </summary>
    public static string IAP_SomeGold {
        get {
            string productId = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    productId = czSomeGold;
                    break;

                case VersionType.TaoistVsZombies:
                    productId = tvzSomeGold;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return productId;
        }
    }

    /// <summary>
    /// Third gold tier id. An unknown version gives an empty id, which matches no case in
    /// PurchaseSucceed.
    /// </summary>
    public static string IAP_MoreGold {
        get {
            string productId = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    productId = czMoreGold;
                    break;

                case VersionType.TaoistVsZombies:
                    productId = tvzMoreGold;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return productId;
        }
    }

    /// <summary>
    /// Largest gold tier id for the running version.
    /// </summary>
    public static string IAP_LotsOfGold {
        get {
            string productId = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    productId = czLotsOfGold;
                    break;

                case VersionType.TaoistVsZombies:
                    productId = tvzLotsOfGold;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return productId;
        }
    }

    /// <summary>
    /// Smallest skill point tier id, chosen from the cz or tvz constant by version.
    /// </summary>
    public static string IAP_FewSkillPoints {
        get {
            string productId = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    productId = czFewSP;
                    break;

                case VersionType.TaoistVsZombies:
                    productId = tvzFewSP;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return productId;
        }
    }

    /// <summary>
    /// Second skill point tier id for the running version.
    /// </summary>
    public static string IAP_SomeSkillPoints {
        get {
            string productId = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    productId = czSomeSP;
                    break;

                case VersionType.TaoistVsZombies:
                    productId = tvzSomeSP;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return productId;
        }
    }

    /// <summary>
    /// Third skill point tier id. Any version other than the two named ones logs an error.
    /// </summary>
    public static string IAP_MoreSkillPoints {
        get {
            string productId = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    productId = czMoreSP;
                    break;

                case VersionType.TaoistVsZombies:
                    productId = tvzMoreSP;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return productId;
        }
    }

    /// <summary>
    /// Largest skill point tier id for the running version.
    /// </summary>
    public static string IAP_LotsOfSkillPoints {
        get {
            string productId = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    productId = czLotsOfSP;
                    break;

                case VersionType.TaoistVsZombies:
                    productId = tvzLotsOfSP;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return productId;
        }
    }
}
