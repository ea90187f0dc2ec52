/*
 * Walks through twenty assigned GameObjects as a fixed sequence of screens. Start activates the
 * first. Each numbered Next method deactivates its own object and activates the one after it. The
 * twentieth Next method and the skip method both end the sequence by destroying this component's
 * GameObject. The active step is never stored, so the visible state is correct only while the Next
 * methods are called in numeric order starting from the first.
 */
using UnityEngine;

public class Remember300 : MonoBehaviour {

    public GameObject ceoAlba1;
    public GameObject ceoAlba2;
    public GameObject ceoAlba3;
    public GameObject ceoAlba4;
    public GameObject ceoAlba5;
    public GameObject ceoAlba6;
    public GameObject ceoAlba7;
    public GameObject ceoAlba8;
    public GameObject ceoAlba9;
    public GameObject ceoAlba10;
    public GameObject ceoAlba11;
    public GameObject ceoAlba12;
    public GameObject ceoAlba13;
    public GameObject ceoAlba14;
    public GameObject ceoAlba15;
    public GameObject ceoAlba16;
    public GameObject ceoAlba17;
    public GameObject ceoAlba18;
    public GameObject ceoAlba19;
    public GameObject ceoAlba20;
	
	
	void Start()
    {
        // Nothing deactivates ceoAlba2 through ceoAlba20 here, so they must start inactive in the
        // scene for only one screen to show. A field left unassigned in the Inspector makes its
        // SetActive call throw.
        ceoAlba1.SetActive(true);
    }
	
    //----------------------------------------
    public void CeoAlba1Next()
    {
        // Each step touches exactly two objects. For example, CeoAlba5Next turns ceoAlba5 off and
        // ceoAlba6 on. Calling it twice is harmless, since it sets the same states again. But
        // calling CeoAlba7Next while ceoAlba5 is showing leaves both ceoAlba5 and ceoAlba8 active.
        ceoAlba1.SetActive(false);
        ceoAlba2.SetActive(true);
    }

    public void CeoAlba2Next()
    {
        ceoAlba2.SetActive(false);
        ceoAlba3.SetActive(true);
    }

    public void CeoAlba3Next()
    {
        ceoAlba3.SetActive(false);
        ceoAlba4.SetActive(true);
    }

    public void CeoAlba4Next()
    {
        ceoAlba4.SetActive(false);
        ceoAlba5.SetActive(true);
    }

    public void CeoAlba5Next()
    {
        ceoAlba5.SetActive(false);
        ceoAlba6.SetActive(true);
    }

    public void CeoAlba6Next()
    {
        ceoAlba6.SetActive(false);
        ceoAlba7.SetActive(true);
    }

    public void CeoAlba7Next()
    {
        ceoAlba7.SetActive(false);
        ceoAlba8.SetActive(true);
    }

    public void CeoAlba8Next()
    {
        ceoAlba8.SetActive(false);
        ceoAlba9.SetActive(true);
    }

    public void CeoAlba9Next()
    {
        ceoAlba9.SetActive(false);
        ceoAlba10.SetActive(true);
    }

    public void CeoAlba10Next()
    {
        ceoAlba10.SetActive(false);
        ceoAlba11.SetActive(true);
    }

    public void CeoAlba11Next()
    {
        ceoAlba11.SetActive(false);
        ceoAlba12.SetActive(true);
    }

    public void CeoAlba12Next()
    {
        ceoAlba12.SetActive(false);
        ceoAlba13.SetActive(true);
    }

    public void CeoAlba13Next()
    {
        ceoAlba13.SetActive(false);
        ceoAlba14.SetActive(true);
    }

    public void CeoAlba14Next()
    {
        ceoAlba14.SetActive(false);
        ceoAlba15.SetActive(true);
    }

    public void CeoAlba15Next()
    {
        ceoAlba15.SetActive(false);
        ceoAlba16.SetActive(true);
    }

    public void CeoAlba16Next()
    {
        ceoAlba16.SetActive(false);
        ceoAlba17.SetActive(true);
    }

    public void CeoAlba17Next()
    {
        ceoAlba17.SetActive(false);
        ceoAlba18.SetActive(true);
    }

    public void CeoAlba18Next()
    {
        ceoAlba18.SetActive(false);
        ceoAlba19.SetActive(true);
    }

    public void CeoAlba19Next()
    {
        ceoAlba19.SetActive(false);
        ceoAlba20.SetActive(true);
    }

    public void CeoAlba20Next()
    {
        // ceoAlba20 stays active here. The last screen disappears only through the destruction
        // done in EndCard.
        EndCard();
    }
    //----------------------------------------

    public void CeoAlbaSkip()
    {
        // Skipping jumps straight to the end from any step, with no screen deactivated first.
        EndCard();
    }

    private void EndCard()
    {
        // Both exits share this method, so any change to how the sequence ends is made in one
        // place.
        Destroy(this.gameObject);
    }
}
