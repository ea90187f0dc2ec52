/*
 * Shows one background at a time. Each click first stores the chosen number through Save.SaveBG
 * and then calls SetBG, which turns on only the matching entry of bgList.
 */
using UnityEngine;

/*
 * 배경 (벽지). Otjang과 같은 방식으로 "bg" 키에 저장한다.
 */
public class BG : MonoBehaviour
{
    public Save save;
    public GameObject[] bgList; // 1~6: 기본 배경, 7~17: 레어 배경

    public void bg1Click()
    {
        save.SaveBG(1);
        SetBG(1);
    }
    public void bg2Click()
    {
        save.SaveBG(2);
        SetBG(2);
    }
    public void bg3Click()
    {
        save.SaveBG(3);
        SetBG(3);
    }
    public void bg4Click()
    {
        save.SaveBG(4);
        SetBG(4);
    }
    public void bg5Click()
    {
        save.SaveBG(5);
        SetBG(5);
    }
    public void bg6Click()
    {
        save.SaveBG(6);
        SetBG(6);
    }
    public void bgClickRare(int slotIdx)
    {
        // Rare slots map onto backgrounds starting at 7, so slot 0 gives 7 and slot 10 gives 17.
        int bgIdx = slotIdx + 7;
        save.SaveBG(bgIdx);
        SetBG(bgIdx); // 슬롯번호에 따라 배경 하나 적용
    }

    public void SetBG(int bgNum)
    {
        for (int i = 0; i < bgList.Length; i++)
        {
            // Numbers are 1-based. A value of 0 or one above bgList.Length hides every entry.
            bgList[i].SetActive(i + 1 == bgNum);
        }
    }
}
