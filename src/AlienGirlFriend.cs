/*
 * Steps through a fixed chain of 36 scene objects, one at a time. Start shows the first object.
 * Each numbered Next method hides object N and shows object N+1, so calls made in chain order keep
 * a single page visible. The Next methods are public and take no arguments, which lets them be
 * wired directly to UI button events. The last Next method and the skip method both go to EndCard,
 * which destroys the game object holding this component and so ends the sequence.
 */
using UnityEngine;

public class AlienGirlFriend : MonoBehaviour {

    /// <summary>
    /// Pages in display order. Each Next method dereferences two of them, so every page must be
    /// assigned in the inspector, or that step throws when it is reached.
    /// </summary>
    public GameObject alienGirlFriend1;
    public GameObject alienGirlFriend2;
    public GameObject alienGirlFriend3;
    public GameObject alienGirlFriend4;
    public GameObject alienGirlFriend5;
    public GameObject alienGirlFriend6;
    public GameObject alienGirlFriend7;
    public GameObject alienGirlFriend8;
    public GameObject alienGirlFriend9;
    public GameObject alienGirlFriend10;
    public GameObject alienGirlFriend11;
    public GameObject alienGirlFriend12;
    public GameObject alienGirlFriend13;
    public GameObject alienGirlFriend14;
    public GameObject alienGirlFriend15;
    public GameObject alienGirlFriend16;
    public GameObject alienGirlFriend17;
    public GameObject alienGirlFriend18;
    public GameObject alienGirlFriend19;
    public GameObject alienGirlFriend20;
    public GameObject alienGirlFriend21;
    public GameObject alienGirlFriend22;
    public GameObject alienGirlFriend23;
    public GameObject alienGirlFriend24;
    public GameObject alienGirlFriend25;
    public GameObject alienGirlFriend26;
    public GameObject alienGirlFriend27;
    public GameObject alienGirlFriend28;
    public GameObject alienGirlFriend29;
    public GameObject alienGirlFriend30;
    public GameObject alienGirlFriend31;
    public GameObject alienGirlFriend32;
    public GameObject alienGirlFriend33;
    public GameObject alienGirlFriend34;
    public GameObject alienGirlFriend35;
    /// <summary>
    /// Last page. Its own Next method shows nothing further and ends the sequence instead.
    /// </summary>
    public GameObject alienGirlFriend36;

    void Start()
    {
        // Start only turns the first page on and turns none off. Pages 2 to 36 must therefore be
        // inactive in the scene for just one page to show.
        alienGirlFriend1.SetActive(true);
    }
	
    //----------------------------------------

    public void AlienGirlFriend1Next()
    {
        // Each step assumes the page it hides is the one on screen. Calling AlienGirlFriend5Next
        // while page 2 is shown, for example, hides page 5 and shows page 6, leaving pages 2 and 6
        // both active.
        alienGirlFriend1.SetActive(false);
        alienGirlFriend2.SetActive(true);
    }

    public void AlienGirlFriend2Next()
    {
        alienGirlFriend2.SetActive(false);
        alienGirlFriend3.SetActive(true);
    }

    public void AlienGirlFriend3Next()
    {
        alienGirlFriend3.SetActive(false);
        alienGirlFriend4.SetActive(true);
    }

    public void AlienGirlFriend4Next()
    {
        alienGirlFriend4.SetActive(false);
        alienGirlFriend5.SetActive(true);
    }

    public void AlienGirlFriend5Next()
    {
        alienGirlFriend5.SetActive(false);
        alienGirlFriend6.SetActive(true);
    }

    public void AlienGirlFriend6Next()
    {
        alienGirlFriend6.SetActive(false);
        alienGirlFriend7.SetActive(true);
    }

    public void AlienGirlFriend7Next()
    {
        alienGirlFriend7.SetActive(false);
        alienGirlFriend8.SetActive(true);
    }

    public void AlienGirlFriend8Next()
    {
        alienGirlFriend8.SetActive(false);
        alienGirlFriend9.SetActive(true);
    }

    public void AlienGirlFriend9Next()
    {
        alienGirlFriend9.SetActive(false);
        alienGirlFriend10.SetActive(true);
    }

    public void AlienGirlFriend10Next()
    {
        alienGirlFriend10.SetActive(false);
        // Same two-step swap as every other Next method. Both calls land in the same frame, so the
        // hide-then-show order causes no visible flicker.
        alienGirlFriend11.SetActive(true);
    }

    public void AlienGirlFriend11Next()
    {
        alienGirlFriend11.SetActive(false);
        alienGirlFriend12.SetActive(true);
    }

    public void AlienGirlFriend12Next()
    {
        alienGirlFriend12.SetActive(false);
        alienGirlFriend13.SetActive(true);
    }

    public void AlienGirlFriend13Next()
    {
        alienGirlFriend13.SetActive(false);
        alienGirlFriend14.SetActive(true);
    }

    public void AlienGirlFriend14Next()
    {
        alienGirlFriend14.SetActive(false);
        alienGirlFriend15.SetActive(true);
    }

    public void AlienGirlFriend15Next()
    {
        alienGirlFriend15.SetActive(false);
        alienGirlFriend16.SetActive(true);
    }

    public void AlienGirlFriend16Next()
    {
        alienGirlFriend16.SetActive(false);
        alienGirlFriend17.SetActive(true);
    }

    public void AlienGirlFriend17Next()
    {
        alienGirlFriend17.SetActive(false);
        alienGirlFriend18.SetActive(true);
    }

    public void AlienGirlFriend18Next()
    {
        alienGirlFriend18.SetActive(false);
        alienGirlFriend19.SetActive(true);
    }

    public void AlienGirlFriend19Next()
    {
        alienGirlFriend19.SetActive(false);
        alienGirlFriend20.SetActive(true);
    }

    public void AlienGirlFriend20Next()
    {
        alienGirlFriend20.SetActive(false);
        alienGirlFriend21.SetActive(true);
    }

    //-------------------           

    public void AlienGirlFriend21Next()
    {
        alienGirlFriend21.SetActive(false);
        // The second half of the chain works exactly like the first. Adding a page means adding a
        // field, a Next method for the new last page, and making the old last method show it
        // rather than end.
        alienGirlFriend22.SetActive(true);
    }

    public void AlienGirlFriend22Next()
    {
        alienGirlFriend22.SetActive(false);
        alienGirlFriend23.SetActive(true);
    }

    public void AlienGirlFriend23Next()
    {
        alienGirlFriend23.SetActive(false);
        alienGirlFriend24.SetActive(true);
    }

    public void AlienGirlFriend24Next()
    {
        alienGirlFriend24.SetActive(false);
        alienGirlFriend25.SetActive(true);
    }

    public void AlienGirlFriend25Next()
    {
        alienGirlFriend25.SetActive(false);
        alienGirlFriend26.SetActive(true);
    }

    public void AlienGirlFriend26Next()
    {
        alienGirlFriend26.SetActive(false);
        alienGirlFriend27.SetActive(true);
    }

    public void AlienGirlFriend27Next()
    {
        alienGirlFriend27.SetActive(false);
        alienGirlFriend28.SetActive(true);
    }

    public void AlienGirlFriend28Next()
    {
        alienGirlFriend28.SetActive(false);
        alienGirlFriend29.SetActive(true);
    }

    public void AlienGirlFriend29Next()
    {
        alienGirlFriend29.SetActive(false);
        alienGirlFriend30.SetActive(true);
    }

    public void AlienGirlFriend30Next()
    {
        alienGirlFriend30.SetActive(false);
        alienGirlFriend31.SetActive(true);
    }

    public void AlienGirlFriend31Next()
    {
        alienGirlFriend31.SetActive(false);
        alienGirlFriend32.SetActive(true);
    }

    public void AlienGirlFriend32Next()
    {
        alienGirlFriend32.SetActive(false);
        alienGirlFriend33.SetActive(true);
    }

    public void AlienGirlFriend33Next()
    {
        alienGirlFriend33.SetActive(false);
        alienGirlFriend34.SetActive(true);
    }

    public void AlienGirlFriend34Next()
    {
        alienGirlFriend34.SetActive(false);
        alienGirlFriend35.SetActive(true);
    }

    public void AlienGirlFriend35Next()
    {
        alienGirlFriend35.SetActive(false);
        // Last real swap. After this, page 36 stays up until its Next or the skip method is
        // called.
        alienGirlFriend36.SetActive(true);
    }

    public void AlienGirlFriend36Next()
    {
        // Page 36 is not hidden separately. It disappears with the object when EndCard destroys
        // it.
        EndCard();
    }

    public void AlienGirlFriendSkip()
    {
        // Skip can be called while any page is up and ends the sequence the same way as finishing
        // it.
        EndCard();
    }

    private void EndCard()
    {
        // Destroy removes this game object and its children after the current frame's update, so
        // any page parented under it goes too. References to this component held elsewhere become
        // unusable once it is gone.
        Destroy(this.gameObject);
    }
}
