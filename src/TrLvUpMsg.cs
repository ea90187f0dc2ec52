/*
 * Runs the reward popup that TrLevelBoard shows at bonus levels: the player picks one of three
 * cans, which shakes for three seconds before three items are drawn. The picked can receives the
 * first draw, whose index is kept, and the other two cans show the extra draws. Cans open half a
 * second apart with the picked one last, then EndOpenCan reveals the result, hides the close
 * button and saves. Each timed step is called by method name through Invoke, so renaming OpenCan,
 * OpenCan1 to OpenCan3 or EndOpenCan breaks the chain without a compile error.
 */
using UnityEngine;
using UnityEngine.UI;


/*
 * 보물거지 레벨업 메세지
 */
public class TrLvUpMsg : MonoBehaviour
{
    public Text lvMsg; //OO레벨 달성 텍스트
    public Text resultMsg; //결과 텍스트
    public Text detailMsg1; //세부 설명 텍스트

    public Button goldCan1; //캔 0..1
    public Button goldCan2; //캔 0..1
    public Button goldCan3; //캔 0..1

    public GameObject resultImg1; //캔 1 오픈결과 이미지
    public GameObject resultImg2; //캔 2 오픈결과 이미지
    public GameObject resultImg3; //캔 3 오픈결과 이미지
    public GameObject arrow1; //캔 1 화살표
    public GameObject arrow2; //캔 2 화살표
    public GameObject arrow3; //캔 3 화살표

    /// <summary>
    /// 0 means no can chosen yet; 1 to 3 name the picked can.
    /// </summary>
    private int selectedCan = 0;
    private string openItem1;
    private string openItem2;
    private string openItem3;
    private int itemIdx;
    private string orderCan1;
    private string orderCan2;
    private string orderCan3;

    private string[] DETAIL_MSG = {
        "지금부터 보물거지가\n알바 렙업쿠폰을 드랍합니다!",
        "지금부터 보물거지가\n새로운 옷과 배경을 드랍합니다!",
        "지금부터 보물거지가\n펫(pet)을 드랍합니다!",
        "지금부터 보물거지의 레벨을 올릴수록\n레어템 드랍률이 상승됩니다!",
        "레어템 드랍률 상승은 계속됩니다!"
    }; //세부 설명 메세지

    public Button closeBtn; //닫기 버튼
    public GameObject afterOpenBox; //캔클릭 후 표시되는 보물품 리스트


    void Start()
    {
        closeBtn.gameObject.SetActive(true); //닫기 버튼 ON
        afterOpenBox.SetActive(false); //리스트 안보이게

        //화살표
        arrow1.SetActive (false);
        arrow2.SetActive (false);
        arrow3.SetActive (false);
        selectedCan = 0; //선택한 캔

        //레벨업 메세지
        lvMsg.text = "보물거지 "+ GameManager.Instance.save.tr_level + "레벨 달성!";

        //현재 모드
        int mode = RareItem.GetMode();
        // RareItem.GetMode must return 0 to 4 to index the five messages.
        detailMsg1.text = DETAIL_MSG[mode];
    }



    public void OnClickCan(int idx)
    {
        // Blocks a second pick while the first can is still shaking or already opened.
        if(selectedCan != 0) //이미 캔을 열었을 때
        {
            return;
        }

        selectedCan = idx;

        if(idx == 1)
        {
            goldCan1.GetComponent<Animator>().SetBool("isShake", true);
            goldCan2.GetComponent<Image>().color = Color.gray;
            goldCan3.GetComponent<Image>().color = Color.gray;
        }
        else if(idx == 2)
        {
            goldCan2.GetComponent<Animator>().SetBool("isShake", true);
            goldCan1.GetComponent<Image>().color = Color.gray;
            goldCan3.GetComponent<Image>().color = Color.gray;
        }
        else if(idx == 3)
        {
            goldCan3.GetComponent<Animator>().SetBool("isShake", true);
            goldCan1.GetComponent<Image>().color = Color.gray;
            goldCan2.GetComponent<Image>().color = Color.gray;
        }

        // After the three-second shake, OpenCan draws the rewards.
        Invoke("OpenCan", 3f);
    }


    /// <summary>
    /// Restarts the goblin's appearance timer before the popup removes itself.
    /// </summary>
    public void OnClickClose()
    {
        GameManager.Instance.treasureGoblin.StartTimer();
        Destroy(gameObject);        
    }

    public void OnClickInven()
    {
        OnClickClose();
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Inventory);
    }

    void OpenCan()
    {
        // itemIdx is kept because EndOpenCan reuses it to produce the result text for the picked
        // can.
        itemIdx = RareItem.GetItemIdx(false);
        string reward1 = RareItem.GetSeletedItem(itemIdx);
        string reward2 = RareItem.GetSeletedItem(RareItem.GetItemIdx(false));
        string reward3 = RareItem.GetSeletedItem(RareItem.GetItemIdx(false));

        // In every branch the picked can is scheduled last: picking can 2 opens can 1, then can 3,
        // then can 2.
        if(selectedCan == 1){
            openItem1 = reward1;
            openItem2 = reward2;
            openItem3 = reward3;
            
            orderCan1 = "OpenCan3";
            orderCan2 = "OpenCan2";
            orderCan3 = "OpenCan1";
        }
        else if(selectedCan == 2){
            openItem2 = reward1;
            openItem1 = reward2;
            openItem3 = reward3;
            
            orderCan1 = "OpenCan1";
            orderCan2 = "OpenCan3";
            orderCan3 = "OpenCan2";            
        }
        else{
            openItem3 = reward1;
            openItem1 = reward2;
            openItem2 = reward3;
            
            orderCan1 = "OpenCan1";
            orderCan2 = "OpenCan2";
            orderCan3 = "OpenCan3";            
        }

        // Openings run at 0, 0.5 and 1 seconds, and the wrap-up at 1.5 seconds, after the last can
        // has opened.
        Invoke(orderCan1, 0);
        Invoke(orderCan2, 0.5f);
        Invoke(orderCan3, 1f);
        Invoke("EndOpenCan", 1.5f);


    }

    void OpenCan1()
    {
        goldCan1.gameObject.SetActive(false);
        GameManager.Instance.ObjMgr.ShowMessage(openItem1, resultImg1);
    }

    void OpenCan2()
    {
        goldCan2.gameObject.SetActive(false);
        GameManager.Instance.ObjMgr.ShowMessage(openItem2, resultImg2);
    }

    void OpenCan3()
    {
        goldCan3.gameObject.SetActive(false);
        GameManager.Instance.ObjMgr.ShowMessage(openItem3, resultImg3);
    }

    void EndOpenCan()
    {        
        // Built from the same itemIdx that filled the picked can's result image.
        string reward1 = RareItem.GetRareItem(itemIdx);
        if(selectedCan == 1){
            // The arrow marks the picked can among the three opened results.
            arrow1.SetActive (true);
            
        }
        else if(selectedCan == 2){
            arrow2.SetActive (true);
        }
        else if(selectedCan == 3){
            arrow3.SetActive (true);
        }

        resultMsg.text = reward1;
        closeBtn.gameObject.SetActive(false); //닫기 버튼 OFF
        afterOpenBox.SetActive(true); //리스트 보이게
        GameManager.Instance.save.SaveItemData(); //저장하기
    }
    

}
