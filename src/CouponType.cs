/*
 * 알바 레벨업 쿠폰 종류 (itemData_LvUpCoupon의 순서, LvUpCoupon의 슬롯 0~2)
 */
public enum CouponType
{
	CH_1UP = 0,
	CH_5UP = 1,
	CH_10UP = 2,
}
