using UnityEngine;
using UnityEngine.UI;

/*디버그 모드는
1. DebugOptionBtn을 ON,OFF 할 수 있는 기능
2. IsDebugMode 활성화 해야 DebugOptionBtn 활성화
3. DebugOptionBtn 활성화 후 클릭하면 DebugOption의 수정 권한 획득
4. DebugOption에서 0.5초마다 동적으로 수정이 필요한 것 너무 많아서 Debugmode에 일단 때려박음*/
public class DebugMode : MonoBehaviour
{
	public bool IS_DEBUG_MODE;
	public GameObject debugOptionBtn;
	public DebugOption debugOption;

	[HideInInspector] public bool TreasureBeggarNoCoolTime;

	void Start()
	{

		if(IS_DEBUG_MODE)
		{
			debugOptionBtn.gameObject.SetActive(true);
		}
		
	}

	public void OnClickDebugMode()
    {
        if(IS_DEBUG_MODE)
        {
            debugOption.OpenWin();
        }
    }
}
