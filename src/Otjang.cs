/*
 * Switches which outfit the beggar shows and records the choice. Each click handler saves the
 * outfit number, calls SetOtjang to show that single outfit, then spawns its card message. Numbers
 * 1 to 5 are the regular outfits and 6 to 10 the rare ones.
 */
using UnityEngine;

public class Otjang : MonoBehaviour
{
    public Save     save;
    public GameObject beggar_ot1; // 거지옷보이기
    public GameObject beggar_ot2; // 거지옷보이기
    public GameObject beggar_ot3; // 거지옷보이기
    public GameObject beggar_ot4; // 거지옷보이기
    public GameObject beggar_ot5; // 거지옷보이기
    public GameObject beggar_ot6; // 레어거지옷보이기
    public GameObject beggar_ot7; // 레어거지옷보이기
    public GameObject beggar_ot8; // 레어거지옷보이기
    public GameObject beggar_ot9; // 레어거지옷보이기
    public GameObject beggar_ot10; // 레어거지옷보이기

    public void ot1Click()
    {
        save.SaveOtjang(1);
        SetOtjang(1); //거지복.
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.DRESS_1);
    }
    public void ot2Click()
    {
        save.SaveOtjang(2);
        SetOtjang(2); // 신사복.
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.DRESS_2);
    }
    public void ot3Click()
    {
        save.SaveOtjang(3);
        SetOtjang(3); // 파리에서 산 신사복.
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.DRESS_3);
    }
    public void ot4Click()
    {
        save.SaveOtjang(4);
        SetOtjang(4); // 비벌리힐즈에서 건너온 턱시도.
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.DRESS_4);
    }
    public void ot5Click()
    {
        save.SaveOtjang(5);
        SetOtjang(5); // 실크햇 장착
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.DRESS_5);
    }
    /// <summary>
    /// Rare slots are offset by 6, so slot 0 maps to outfit 6 and slot 4 to outfit 10; the card
    /// name is DRESS_NUMLESS combined with that outfit number.
    /// </summary>
    public void otClickRare(int slotIdx)
    {
        int otjangIdx = slotIdx + 6;
        save.SaveOtjang(otjangIdx);
        SetOtjang(otjangIdx); // 슬롯번호에 따라 거지옷 하나 장착
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.DRESS_NUMLESS + otjangIdx);
    }

    /// <summary>
    /// Every outfit is hidden first so that at most one stays visible; a number outside 1 to 10
    /// leaves them all hidden.
    /// </summary>
    public void SetOtjang(int otNum)
    {
        beggar_ot1.SetActive(false); // 거지옷보이기
        beggar_ot2.SetActive(false); // 거지옷보이기
        beggar_ot3.SetActive(false); // 거지옷보이기
        beggar_ot4.SetActive(false); // 거지옷보이기
        beggar_ot5.SetActive(false); // 거지옷보이기
        beggar_ot6.SetActive(false); // 레어거지옷보이기
        beggar_ot7.SetActive(false); // 레어거지옷보이기
        beggar_ot8.SetActive(false); // 레어거지옷보이기
        beggar_ot9.SetActive(false); // 레어거지옷보이기
        beggar_ot10.SetActive(false); // 레어거지옷보이기

        // Outfit numbers here are 1-based, unlike the 0-based pet indices used by PetContainer.
        if (otNum == 1)
        {
            beggar_ot1.SetActive(true);
        }
        else if (otNum == 2)
        {
            beggar_ot2.SetActive(true);
        }
        else if (otNum == 3)
        {
            beggar_ot3.SetActive(true);
        }
        else if (otNum == 4)
        {
            beggar_ot4.SetActive(true);
        }
        else if (otNum == 5)
        {
            beggar_ot5.SetActive(true);
        }
        else if (otNum == 6)
        {
            beggar_ot6.SetActive(true);
        }
        else if (otNum == 7)
        {
            beggar_ot7.SetActive(true);
        }
        else if (otNum == 8)
        {
            beggar_ot8.SetActive(true);
        }
        else if (otNum == 9)
        {
            beggar_ot9.SetActive(true);
        }
        else if (otNum == 10)
        {
            beggar_ot10.SetActive(true);
        }
    }
}
