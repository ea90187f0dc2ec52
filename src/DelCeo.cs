using UnityEngine;
using UnityEngine.UI;

public class DelCeo : MonoBehaviour
{
    public void CeoDel()
    {
        PlayerPrefs.DeleteKey("ceocount");
        PlayerPrefs.DeleteKey("ceocost");
        PlayerPrefs.DeleteKey("clickPower");
    }

}
