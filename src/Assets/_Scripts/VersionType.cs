/// <summary>
/// The two game versions that VersionsManager can hold.
/// </summary>
public enum VersionType {
	ChineseZombies,TaoistVsZombies
}
