/*
 * 카드 세트 이름 (ObjectManager.ShowCardMessage)
 */
public class CardList
{
	/// <summary>
	/// Each value is the same text as its field name, for example CITY_1 is "CITY_1". When passed
	/// to CardMessage.Show, it also forms the sprite path "Cards/CITY_1".
	/// </summary>
	public static string CITY_1 = "CITY_1";
	public static string CITY_2 = "CITY_2";
	public static string CITY_3 = "CITY_3";
	public static string CITY_4 = "CITY_4";
	public static string CITY_5 = "CITY_5";
	public static string CITY_6 = "CITY_6";
	public static string CITY_7 = "CITY_7";

	public static string BUILDING_1 = "BUILDING_1";
	public static string BUILDING_2 = "BUILDING_2";
	public static string BUILDING_3 = "BUILDING_3";
	public static string BUILDING_4 = "BUILDING_4";
	public static string BUILDING_5 = "BUILDING_5";
	public static string BUILDING_6 = "BUILDING_6";
	public static string BUILDING_7 = "BUILDING_7";

	public static string PICTURE_1 = "PICTURE_1";
	public static string PICTURE_2 = "PICTURE_2";
	public static string PICTURE_3 = "PICTURE_3";
	public static string PICTURE_4 = "PICTURE_4";
	public static string PICTURE_5 = "PICTURE_5";
	public static string PICTURE_6 = "PICTURE_6";
	public static string PICTURE_7 = "PICTURE_7";

	public static string MNA_1 = "MNA_1";
	public static string MNA_2 = "MNA_2";
	public static string MNA_3 = "MNA_3";
	public static string MNA_4 = "MNA_4";
	public static string MNA_5 = "MNA_5";
	public static string MNA_6 = "MNA_6";
	public static string MNA_7 = "MNA_7";

	// 옷과 펫은 번호를 붙여 쓴다 (DRESS_NUMLESS + 6 = "DRESS_6")
	public static string DRESS_NUMLESS = "DRESS_";
	/// <summary>
	/// Static fields are initialized in textual order, so DRESS_NUMLESS is already set here and
	/// string plus int gives "DRESS_1". If these lines were placed above DRESS_NUMLESS, the result
	/// would be "1". Reassigning DRESS_NUMLESS later does not change values already built.
	/// </summary>
	public static string DRESS_1 = DRESS_NUMLESS + 1;
	public static string DRESS_2 = DRESS_NUMLESS + 2;
	public static string DRESS_3 = DRESS_NUMLESS + 3;
	public static string DRESS_4 = DRESS_NUMLESS + 4;
	public static string DRESS_5 = DRESS_NUMLESS + 5;

	/// <summary>
	/// Unlike DRESS, there are no numbered PET fields here, so callers must append the number
	/// themselves.
	/// </summary>
	public static string PET_NUMLESS = "PET_";
}
