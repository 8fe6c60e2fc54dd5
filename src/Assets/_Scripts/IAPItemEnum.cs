//版本前缀加名字即商品id（见IAPItems）
public enum IAPItemEnum {
	/// <summary>
	/// This order fixes the order in which the shop buttons are built.
	/// </summary>
	FewGold,SomeGold,MoreGold,LotsOfGold,FewSkillPoints,SomeSkillPoints,MoreSkillPoints,LotsOfSkillPoints
}
