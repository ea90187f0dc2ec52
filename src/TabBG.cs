/*
 * Forwards background tab button clicks to the bgScript on GameManager's save object. Six fixed
 * backgrounds each call their own method, and rare backgrounds pass their index through.
 */
using UnityEngine;

public class TabBG : MonoBehaviour {

	public void OnClickBg1()
	{
		GameManager.Instance.save.bgScript.bg1Click ();
	}
	public void OnClickBg2()
	{
		GameManager.Instance.save.bgScript.bg2Click ();
	}
	public void OnClickBg3()
	{
		GameManager.Instance.save.bgScript.bg3Click ();
	}
	public void OnClickBg4()
	{
		GameManager.Instance.save.bgScript.bg4Click ();
	}
	public void OnClickBg5()
	{
		GameManager.Instance.save.bgScript.bg5Click ();
	}
	public void OnClickBg6()
	{
		GameManager.Instance.save.bgScript.bg6Click ();
	}
    public void OnClickRareBg(int idx)
    {
        GameManager.Instance.save.bgScript.bgClickRare(idx);
    }
}
