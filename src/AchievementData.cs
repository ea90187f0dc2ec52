/*
 * 업적 그림. 달성 여부는 "achievement" + 인덱스 키에 저장된다.
 */
public class AchievementData
{
	public static string[] Pic = { "ach_gold", "ach_ceo", "ach_mana", "ach_goldenMana", "ach_alba", "ach_city" };
}
