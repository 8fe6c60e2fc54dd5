using UnityEngine;

public class IAPItems  {

	public const string czFewGold = "com.prilabex.ChineseZombies.FewGold";
	public const string czSomeGold = "com.prilabex.ChineseZombies.SomeGold";
	public const string czMoreGold = "com.prilabex.ChineseZombies.MoreGold";
	public const string czLotsOfGold = "com.prilabex.ChineseZombies.LotsOfGold";
	public const string czFewSP = "com.prilabex.ChineseZombies.FewSkillPoints";
	public const string czSomeSP = "com.prilabex.ChineseZombies.SomeSkillPoints";
	public const string czMoreSP = "com.prilabex.ChineseZombies.MoreSkillPoints";
	public const string czLotsOfSP = "com.prilabex.ChineseZombies.LotsOfSkillPoints";
	
	public const string tvzFewGold = "zc.prilabex.TaoistVsZombies.FewGold";
	public const string tvzSomeGold = "zc.prilabex.TaoistVsZombies.SomeGold";
	public const string tvzMoreGold = "zc.prilabex.TaoistVsZombies.MoreGold";
	public const string tvzLotsOfGold = "zc.prilabex.TaoistVsZombies.LotsOfGold";
	public const string tvzFewSP = "zc.prilabex.TaoistVsZombies.FewSkillPoints";
	public const string tvzSomeSP = "zc.prilabex.TaoistVsZombies.SomeSkillPoints";
	public const string tvzMoreSP = "zc.prilabex.TaoistVsZombies.MoreSkillPoints";
	public const string tvzLotsOfSP = "zc.prilabex.TaoistVsZombies.LotsOfSkillPoints";

    public static string IAP_FewGold {
        get {
            string letter = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    letter = czFewGold;
                    break;

                case VersionType.TaoistVsZombies:
                    letter = tvzFewGold;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return letter;
        }
    }

    public static string IAP_SomeGold {
        get {
            string letter = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    letter = czSomeGold;
                    break;

                case VersionType.TaoistVsZombies:
                    letter = tvzSomeGold;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return letter;
        }
    }

    public static string IAP_MoreGold {
        get {
            string letter = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    letter = czMoreGold;
                    break;

                case VersionType.TaoistVsZombies:
                    letter = tvzMoreGold;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return letter;
        }
    }

    public static string IAP_LotsOfGold {
        get {
            string letter = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    letter = czLotsOfGold;
                    break;

                case VersionType.TaoistVsZombies:
                    letter = tvzLotsOfGold;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return letter;
        }
    }

    public static string IAP_FewSkillPoints {
        get {
            string letter = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    letter = czFewSP;
                    break;

                case VersionType.TaoistVsZombies:
                    letter = tvzFewSP;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return letter;
        }
    }

    public static string IAP_SomeSkillPoints {
        get {
            string letter = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    letter = czSomeSP;
                    break;

                case VersionType.TaoistVsZombies:
                    letter = tvzSomeSP;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return letter;
        }
    }

    public static string IAP_MoreSkillPoints {
        get {
            string letter = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    letter = czMoreSP;
                    break;

                case VersionType.TaoistVsZombies:
                    letter = tvzMoreSP;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return letter;
        }
    }

    public static string IAP_LotsOfSkillPoints {
        get {
            string letter = string.Empty;

            switch (VersionsManager.instance.version) {
                case VersionType.ChineseZombies:
                    letter = czLotsOfSP;
                    break;

                case VersionType.TaoistVsZombies:
                    letter = tvzLotsOfSP;
                    break;

                default:
                    Debug.LogError("setting is null");
                    break;
            }

            return letter;
        }
    }
}
