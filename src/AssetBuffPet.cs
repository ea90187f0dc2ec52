/*
 * Shows or hides a pet asset-buff badge based on the save's pet buff value, checked on Start and
 * again whenever the object is re-enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssetBuffPet : MonoBehaviour
{
    public Image buffPetImg;
    public Text buffPetTxt;

    void Start()
    {
        ChkBuffPet();
    }

    void OnEnable()
    {
        ChkBuffPet();
    }

    void ChkBuffPet()
    {
        float buffPercent = GameManager.Instance.save.GetAssetBuffByPet();
        if (buffPercent > 0)
        {
            buffPetImg.gameObject.SetActive(true);
            buffPetTxt.gameObject.SetActive(true);
            // P0 formats a fraction as a whole percent, so 0.15 shows as +15% (spacing depends on
            // culture).
            buffPetTxt.text = "+" + buffPercent.ToString("P0");
        }
        else
        {
            buffPetImg.gameObject.SetActive(false);
            buffPetTxt.gameObject.SetActive(false);
        }
    }
}
