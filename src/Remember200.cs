/*
 * Walks a chain of 15 scene objects. Start shows daddy1, and each DaddyNNext hides page N and
 * shows page N+1. Daddy15Next or DaddySkip calls EndCard, which destroys this whole game object.
 */
using UnityEngine;

public class Remember200 : MonoBehaviour {

    public GameObject daddy1;
    public GameObject daddy2;
    public GameObject daddy3;
    public GameObject daddy4;
    public GameObject daddy5;
    public GameObject daddy6;
    public GameObject daddy7;
    public GameObject daddy8;
    public GameObject daddy9;
    public GameObject daddy10;
    public GameObject daddy11;
    public GameObject daddy12;
    public GameObject daddy13;
    public GameObject daddy14;
    public GameObject daddy15;

    void Start()
    {
        // Only the first page is activated here, so the other 14 must start inactive for a single
        // page to show.
        daddy1.SetActive(true);
    }
	
    //----------------------------------------

    public void Daddy1Next()
    {
        // Each step assumes page N is the one on screen. Calling a later Next while an earlier
        // page is up leaves both pages active.
        daddy1.SetActive(false);
        daddy2.SetActive(true);
    }

    public void Daddy2Next()
    {
        daddy2.SetActive(false);
        daddy3.SetActive(true);
    }

    public void Daddy3Next()
    {
        daddy3.SetActive(false);
        daddy4.SetActive(true);
    }

    public void Daddy4Next()
    {
        daddy4.SetActive(false);
        daddy5.SetActive(true);
    }

    public void Daddy5Next()
    {
        daddy5.SetActive(false);
        daddy6.SetActive(true);
    }

    public void Daddy6Next()
    {
        daddy6.SetActive(false);
        daddy7.SetActive(true);
    }

    public void Daddy7Next()
    {
        daddy7.SetActive(false);
        daddy8.SetActive(true);
    }

    public void Daddy8Next()
    {
        daddy8.SetActive(false);
        daddy9.SetActive(true);
    }

    public void Daddy9Next()
    {
        daddy9.SetActive(false);
        daddy10.SetActive(true);
    }

    public void Daddy10Next()
    {
        daddy10.SetActive(false);
        daddy11.SetActive(true);
    }

    public void Daddy11Next()
    {
        daddy11.SetActive(false);
        daddy12.SetActive(true);
    }

    public void Daddy12Next()
    {
        daddy12.SetActive(false);
        daddy13.SetActive(true);
    }

    public void Daddy13Next()
    {
        daddy13.SetActive(false);
        daddy14.SetActive(true);
    }

    public void Daddy14Next()
    {
        daddy14.SetActive(false);
        daddy15.SetActive(true);
    }

    public void Daddy15Next()
    {
        // The last page is not hidden separately. Destroying the object removes it.
        EndCard();
    }

    public void DaddySkip()
    {
        // Skip ends the sequence from any page, the same way as finishing it.
        EndCard();
    }

    private void EndCard()
    {
        // Destroy takes effect after the current frame's update and also removes any children of
        // this object.
        Destroy(this.gameObject);
    }
}
