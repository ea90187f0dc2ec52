/*
 * Shows eleven assigned GameObjects one at a time, in order. Start turns on the first. Each
 * numbered Next method hides its own object and shows the following one. The last Next method, or
 * the skip method, destroys the GameObject this component sits on. No field records the current
 * step, so the caller must invoke the Next methods in sequence.
 */
using UnityEngine;

public class Remember250 : MonoBehaviour {

    public GameObject school1;
    public GameObject school2;
    public GameObject school3;
    public GameObject school4;
    public GameObject school5;
    public GameObject school6;
    public GameObject school7;
    public GameObject school8;
    public GameObject school9;
    public GameObject school10;
	public GameObject school11;
	
	void Start()
    {
        // Only the first object is switched on here. The other ten keep whatever active state the
        // scene gives them, because none is switched off.
        school1.SetActive(true);
    }
	
    //----------------------------------------
    public void School1Next()
    {
        school1.SetActive(false);
        school2.SetActive(true);
    }

    public void School2Next()
    {
        school2.SetActive(false);
        school3.SetActive(true);
    }

    public void School3Next()
    {
        school3.SetActive(false);
        school4.SetActive(true);
    }

    public void School4Next()
    {
        school4.SetActive(false);
        school5.SetActive(true);
    }

    public void School5Next()
    {
        school5.SetActive(false);
        school6.SetActive(true);
    }

    public void School6Next()
    {
        school6.SetActive(false);
        school7.SetActive(true);
    }

    public void School7Next()
    {
        school7.SetActive(false);
        school8.SetActive(true);
    }

    public void School8Next()
    {
        school8.SetActive(false);
        school9.SetActive(true);
    }

    public void School9Next()
    {
        school9.SetActive(false);
        school10.SetActive(true);
    }

    public void School10Next()
    {
        school10.SetActive(false);
        school11.SetActive(true);
    }

    public void School11Next()
    {
        // Unlike the earlier steps, school11 is not deactivated here; ending the sequence relies
        // on EndCard alone.
        EndCard();
    }
    //----------------------------------------

    public void SchoolSkip()
    {
        EndCard();
    }

    private void EndCard()
    {
        // Destroy removes this component's whole GameObject at the end of the current frame rather
        // than instantly.
        Destroy(this.gameObject);
    }
}
