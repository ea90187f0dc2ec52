/*
 * Handles an options window with four save slots. OpenConfirmWin records a slot code and shows an
 * overwrite prompt. OnClickSaveOK first saves the slot named by the SaveToSlot.SAVE_SYNC_SLOT
 * preference, then saves the slot matching the recorded code, then closes the prompt. OnClickClose
 * destroys the whole window object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Option : MonoBehaviour
{
    public GameObject comfirmWin;
    public SaveToSlot saveSlot0;
    public SaveToSlot saveSlot1;
    public SaveToSlot saveSlot2;
    public SaveToSlot saveSlot3;

    public Text confirmSaveTxt;

    private string slotCode;

    public void OnClickClose()
    {
        Destroy(gameObject);
    }

    //해당 슬롯에 데이터 저장 (slotCode가 ID_시리얼 역활)
    public void OpenConfirmWin(string sc, int selectSlotIdx)
    {
        slotCode = sc;
        // selectSlotIdx is zero-based, so an index of 2 shows as slot 3.
        confirmSaveTxt.text = "\"" + (selectSlotIdx + 1) + "번 슬롯에 덮어쓰시겠습니까?\"";
        comfirmWin.gameObject.SetActive(true);
    }

    public void CloseConfirmWin()
    {
        comfirmWin.gameObject.SetActive(false);
    }

    public void OnClickSaveOK()
    {
        SaveDateToMem();    //현재 데이터 메모리 저장

        // 슬롯1~4(슬롯코드의 문자를 찾아 세이브 )
        if (slotCode == "slot0_")
        {
            // Only the exact codes slot0_ to slot3_ trigger a save here; any other code, null
            // included, leaves only the save done by SaveDateToMem.
            saveSlot0.Save();
        }

        if (slotCode == "slot1_")
        {
            saveSlot1.Save();
        }
        else if (slotCode == "slot2_")
        {
            saveSlot2.Save();
        }
        else if (slotCode == "slot3_")
        {
            saveSlot3.Save();
        }

        CloseConfirmWin();
    }

    public void RefreshSlots()
    {
        saveSlot0.Refresh();
        saveSlot1.Refresh();
        saveSlot2.Refresh();
        saveSlot3.Refresh();
    }

    // 현재 데이터 메모리 저장
    public void SaveDateToMem()
    {
        // When the key is missing the index defaults to 0, so slot 0 is saved. A stored value
        // outside 0 to 3 saves no slot, but PlayerPrefs is still flushed.
        int saveSlotIdx = PlayerPrefs.GetInt(SaveToSlot.SAVE_SYNC_SLOT, 0);

        if (saveSlotIdx == 0)
        {
            saveSlot0.Save();
        }

        if (saveSlotIdx == 1)
        {
            saveSlot1.Save();
        }
        else if (saveSlotIdx == 2)
        {
            saveSlot2.Save();
        }
        else if (saveSlotIdx == 3)
        {
            saveSlot3.Save();

        }
        PlayerPrefs.Save(); //PlayerPrefs의 기타 데이터 저장
    }
}
