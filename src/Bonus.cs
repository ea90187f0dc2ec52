/// <summary>
/// Defines two sets of integer codes as static fields, BonusItem from 0 to 7 and BonusItem_Rare in
/// grouped ranges. The sets share values: for example, 0 is both BonusItem.FAIL and
/// BonusItem_Rare.COUPON_1UP, so a bare number does not tell which set it belongs to.
/// </summary>
public class BonusItem
{
    public static int GOLDMANA = 1;
    public static int MANAx5 = 2;
    public static int MANAx2 = 3;
    public static int MANA = 4;
    public static int COIN = 5;
    public static int GOLDMANAx5 = 6;
    public static int MANAx10 = 7;
    public static int FAIL = 0;
}

/// <summary>
/// Each kind keeps its own range: coupons 0 to 2, dresses 10 to 14, rooms 100 to 110 and pets 200
/// to 205.
/// </summary>
public class BonusItem_Rare
{
    public static int COUPON_1UP = 0;
    public static int COUPON_5UP = 1;
    public static int COUPON_10UP = 2;
    public static int DRESS_1 = 10;
    public static int DRESS_2 = 11;
    public static int DRESS_3 = 12;
    public static int DRESS_4 = 13;
    public static int DRESS_5 = 14;
    public static int ROOM_1 = 100;
    public static int ROOM_2 = 101;
    public static int ROOM_3 = 102;
    public static int ROOM_4 = 103;
    public static int ROOM_5 = 104;
    public static int ROOM_6 = 105;
    public static int ROOM_7 = 106;
    public static int ROOM_8 = 107;
    public static int ROOM_9 = 108;
    public static int ROOM_10 = 109;
    public static int ROOM_11 = 110;
    public static int PET_1 = 200;
    public static int PET_2 = 201;
    public static int PET_3 = 202;
    public static int PET_4 = 203;
    public static int PET_5 = 204;
    public static int PET_6 = 205;
}
