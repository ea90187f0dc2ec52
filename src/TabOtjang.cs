/*
 * Forwards otjang tab button clicks to the otjangScript on GameManager's save object. Five fixed
 * entries map to their own methods, and rare ones pass an index.
 */
using UnityEngine;

public class TabOtjang : MonoBehaviour {

	public void OnClickOt1()
	{
		GameManager.Instance.save.otjangScript.ot1Click ();
	}
	public void OnClickOt2()
	{
		GameManager.Instance.save.otjangScript.ot2Click ();
	}
	public void OnClickOt3()
	{
		GameManager.Instance.save.otjangScript.ot3Click ();
	}
	public void OnClickOt4()
	{
		GameManager.Instance.save.otjangScript.ot4Click ();
	}
	public void OnClickOt5()
	{
		GameManager.Instance.save.otjangScript.ot5Click ();
	}
    public void OnClickRareOt(int idx)
    {
        GameManager.Instance.save.otjangScript.otClickRare(idx);
    }
}
