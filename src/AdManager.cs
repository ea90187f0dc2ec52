using UnityEngine;

// 광고 관리자: GameManager 오브젝트에 붙어 있음 (GameManager.AdMgr)
// 광고 네트워크별 보기/오퍼월 열기를 한 곳에서 처리
public class AdManager : MonoBehaviour {
	public delegate void OnVideoComplete();

	// 애드콜로니 V4VC 보상 영상 zone
	private const string ADCOLONY_ZONE_ID = "vz_beggarking_v4vc";
	// 탭조이 보상 영상 placement
	private const string TAPJOY_PLACEMENT = "RewardVideo";

	Ad_UnityAds unityAds;

	void Awake () {
		unityAds = new Ad_UnityAds(this);
	}

	// 유니티 애즈 보상 영상
	public void ShowAD_UnityAds (OnVideoComplete cb) {
		unityAds.ShowAD(cb);
	}

	// 애드콜로니 보상 영상: V4VC 보상이 오면 cb 호출
	public void ShowAD_Adcolony (OnVideoComplete cb) {
		AdColony.ShowV4VC(ADCOLONY_ZONE_ID, () => cb());
	}

	// 벙글 영상: 보상은 Items가 Vungle.onAdEndedEvent로 직접 받음
	public void ShowAD_Vungle () {
		Vungle.playAd();
	}

	// 탭조이 영상: 광고를 닫으면 cb 호출
	public void ShowAD_Tapjoy (OnVideoComplete cb) {
		if (!TapjoyUnity.Tapjoy.IsConnected)
			TapjoyUnity.Tapjoy.Connect();
		TapjoyUnity.Tapjoy.ShowPlacement(TAPJOY_PLACEMENT, () => cb());
	}

	// IGAWorks 오퍼월
	public void ShowAD_Igaworks_Offerwall () {
		IGAWorks.OpenOfferwall();
	}

	// 앱팡 오퍼월
	public void ShowAD_Appang_OfferWall () {
		Appang.OpenOfferwall();
	}
}
