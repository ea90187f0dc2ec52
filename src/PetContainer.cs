/*
 * Selects which of six pets is shown. OnClickRare stores the 0-based pet index both in the save
 * field and through SavePet, shows the pet with SetPet, and spawns the matching card message.
 */
using UnityEngine;

public class PetContainer : MonoBehaviour
{
    public Save         save;
    public GameObject      pet1; // 펫1은 강아지입니다.
    public GameObject       pet2; // 펫2는 고양이입니다.
    public GameObject       pet3; // 펫3은 햄스터입니다.
    public GameObject       pet4; // 펫4는 거북이입니다.
    public GameObject       pet5; // 펫5는 앵무새입니다.
    public GameObject       pet6; // 펫6은 고릴라입니다.


    public void OnClickRare(int petIdx)
	{
        save.pet = petIdx;
		save.SavePet (petIdx);
        SetPet(petIdx); // 슬롯번호에 따라 펫 하나 장착
        // Card numbers are 1-based, so pet index 0 gives PET_NUMLESS combined with 1.
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.PET_NUMLESS + (petIdx + 1));
    }

    public void SetPet ( int petIdx )
    {
        pet1.SetActive(false);
        pet2.SetActive(false);
        pet3.SetActive(false);
        pet4.SetActive(false);
        pet5.SetActive(false);
        pet6.SetActive(false);

        // Index 0 maps to pet1 through index 5 to pet6; any other index leaves all pets hidden.
        if (petIdx == 0)
        {
            pet1.SetActive(true);
        }
        else if (petIdx == 1)
        {
            pet2.SetActive(true);
        }
        else if (petIdx == 2)
        {
            pet3.SetActive(true);
        }
        else if (petIdx == 3)
        {
            pet4.SetActive(true);
        }
        else if (petIdx == 4)
        {
            pet5.SetActive(true);
        }
        else if (petIdx == 5)
        {
            pet6.SetActive(true);
        }
    }
}
