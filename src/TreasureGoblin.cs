/*
 * Controls the treasure goblin that walks across the screen and pays gold per tap. StartTimer,
 * guarded by the purchase and hidden flags, runs one random cooldown; the goblin then appears at
 * once or, while click.items.iconGpc is active or another window is open, a second coroutine polls
 * each second until neither holds. It bounces between edges, turning at random, until the
 * configured duration ends; it then speeds up, leaves at the next edge and rolls for a bonus
 * popup, restarting the timer only when no bonus is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/*
 * 보물거지 캐릭터(말 못하는 ㅜㅜ)
 */
public class TreasureGoblin : MonoBehaviour
{
    public Click click;
    public GoldPerSec gps;
    public Animator animator;
    public SoundManager soundMgr;
    public TreasureGoblinMessage boardMgr;
    public Messages messages;

    public GameObject tgBonusMsgPrefeb;

    private GameObject getMsg;

    /// <summary>
    /// Speeds are multiplied by frame time and x is compared to 0 and Screen.width, so they are
    /// screen pixels per second.
    /// </summary>
    int speed_normal = 200;
    int speed_fast = 600;
    int speed_slow = 20;

    private bool isMoving = false;
    private bool isTimeOver = false;
    private int dir = -1;
    private int speed;
    private int speed_temp;

    private float START_DELAY_SECONDS = 10.0f; //게임 시작 후 보물 거지 쿨타임을 몇 초 후에 시작할지 설정


    /// <summary>
    /// Blocks a second ChkStart while one is pending; PauseTimer clears it.
    /// </summary>
    private bool isStarting;
    private Coroutine co_chkStart;
    private Coroutine co_waiting;

    public float getTotalGold = 0f;

    public bool IS_PLAYING
    {
        get{ return isMoving;}
    }

    void Start()
    {
        Invoke("StartTimer",START_DELAY_SECONDS); //10초 후에 StartTimer() 메서드 실행
    }

    public void OnClickGoblin()
    {
        Hit();
    }


    //보물거지 GPC : 플레이어의 GPC와 GPS에 각각 배율 적용
    public float GetTgGPC()
    {
        // With a click value of 100, a click rate of 2, gold per second of 50 and a per-second
        // rate of 3, one tap pays 100*2 + 50*3 = 350.
        return click.GetTotalGPC() * Config.TREASURE_GOBLIN_GPC_BUFF_RATE + gps.GetGoldPerSec() * Config.TREASURE_GOBLIN_GPS_BUFF_RATE;
    }


    void AddGold()
    {
        float addGold = GetTgGPC();

        getTotalGold += addGold; //보물 거지가 준 총 골드
        click.totalGold += addGold; //보물거지가 준 골드를 모으기에 더하기

        boardMgr.ShowGold(getTotalGold);
    }

    void Hit()
    {
        soundMgr.SoundPlay(SoundList.TREASURE_CLICK);
        //보물거지 이미지 클릭시
        Debug.Log("Gotcha!!");

        AddGold();

        // Slows the goblin for 0.2 seconds; EndHit then restores normal or fast speed depending on
        // whether time is over.
        speed = speed_slow;
        animator.SetBool("isHit", true);
        Invoke("EndHit", 0.2f); //Interval, Delay
    }

    void EndHit()
    {
        speed = (isTimeOver)? speed_fast : speed_normal;
        animator.SetBool("isHit", false);

    }
        ////////////나타나는 시간 다시 설정////////////
        public void StartTimer()
        {
            int isBuy = GameManager.Instance.save.countTreasure; //구매 했는지 (1: 구매 o, 0: 구매 x)
            int isHide = GameManager.Instance.save.hideTreasure; //숨김/안숨김 (1: 숨김, 0: 안숨김)

            // Calls while a cooldown is pending are ignored, so calls from the shop, popups and
            // the end of a run start at most one cooldown.
            if(isBuy > 0 && isHide == 0 && isStarting == false) //보물거지 구매했고, 숨김x && 타이머 시작안칸 경우
            {
                isStarting = true;
                Debug.Log("StartTimer!");
                co_chkStart = StartCoroutine("ChkStart"); 
                                                            // Coroutine 을 이용해서 보물 거지 쿨타임 변경
            }         
         }

        public void PauseTimer() //다른 WIN이 출현했을 때
        {
            isStarting = false;
            Debug.Log("PauseTimer!");
            
            if(co_chkStart != null)
            {
                StopCoroutine(co_chkStart);
            }
        }

    IEnumerator ChkStart()
    {
        while(true)
        {
            // The int overload of Random.Range excludes the maximum.
            int coolTime = UnityEngine.Random.Range(Config.TREASURE_GOBLIN_COOLTIME_MIN_SECONDS, Config.TREASURE_GOBLIN_COOLTIME_MAX_SECONDS); //쿨타임 계산
            
            if(GameManager.Instance.DebugMode.TreasureBeggarNoCoolTime)
            {
                coolTime = 1;
            }

            yield return new WaitForSeconds(coolTime);

            // Each pass ends in PauseTimer, which stops this coroutine, so the loop body runs once
            // per StartTimer.
            if(click.items.iconGpc.activeSelf == false && GameManager.Instance.ObjMgr.messages.HasActiveWin() == false) 
                // 현금충전소를 구매 안 했고, 다른 Win창이 열리지 않았으면
            {                
                if(co_waiting != null)
                {
                StopCoroutine(co_waiting);
                }
                StartMove();
                PauseTimer();
            }
            else
            {
                Debug.Log("Goblin start failed");
                // If the goblin was blocked, ChkWaiting starts it later without running another
                // cooldown.
                co_waiting = StartCoroutine("ChkWaiting");
                PauseTimer();
            }
        }
    }

    IEnumerator ChkWaiting()
    {
        while(true)
        {
            Debug.Log("ChkWaiting... : " + (click.items.iconGpc.activeSelf) + "   " + GameManager.Instance.ObjMgr.messages.HasActiveWin() );
            yield return new WaitForSeconds(1f);
            // The goblin starts on the first check where neither blocker is present, at least one
            // second after the failed attempt.
            if(click.items.iconGpc.activeSelf == false && GameManager.Instance.ObjMgr.messages.HasActiveWin() == false)
            {
                StartMove();
                break;
            }
        }
    }

    void StartMove()
    {
        //음성
        GameManager.Instance.save.TrExpUp(); //보물거지 출몰 +1
        soundMgr.SoundPlay(SoundList.TREASURE_APPEAR);

        boardMgr.ShowMsg();
        speed = speed_normal;
        isMoving = true;
        isTimeOver = false;
        getTotalGold = 0f;
        // Starts just off the right edge, facing and moving left.
        transform.position = new Vector3 (Screen.width + 100, transform.position.y, transform.position.z);

        SetDir(-1);

        Invoke("TimeOver", Config.TREASURE_GOBLIN_DURATION_SECONDS);
    }

    void TimeOver()
    {
        speed = speed_fast;
        isTimeOver = true;
    }

    void EndMove()
    {
        isMoving = false;
        transform.position = new Vector3 (Screen.width + 100, transform.position.y, transform.position.z);
        // The banner with the gold total stays visible for one more second before the bonus roll.
        Invoke("DelayedHideEndMsg", 1.0f); //1초 일시 후에 메세지 숨기기
    }

    void DelayedHideEndMsg()
    {
        boardMgr.HideMsg();
        ChkEndingBonus();
    }

    private void ChkEndingBonus()
    {
        float random = UnityEngine.Random.Range(0, 1.0f);
        // A bonus rate of 1 always shows the gift popup, and in that branch StartTimer is not
        // called here.
        if(random < Config.GetTrBonusRate()) //확률에 의해서 기프트 겟 이벤트 발생
        {
            getMsg = GameManager.Instance.ObjMgr.ShowMessage(PrefebList.TgGetMsg);
            Invoke("ChkBonusType", 1.5f);
        }
        else
        {
            StartTimer();
        }
    }

    private void ChkBonusType()
    {
        Destroy(getMsg);
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.TgLuckyMsg);
    }

    void Update()
    {
        if(isMoving==false)
        {
            return;
        }

        MoveObject();
    }

    void MoveObject()
    {
        float amt = speed * Time.smoothDeltaTime;
        
        Vector3 now = transform.position;
        // The edge test also checks the heading, so a goblin that has just turned back is not
        // turned again while still past the edge.
        if(dir < 0 && now.x < 0 || dir > 0 && now.x > Screen.width)
        {
           if(isTimeOver)
           {
                //쿨타임 초과 시 움직임 중단 후 숨음
                EndMove();
           }
           else
           {
                //화면 끝에서 돌아서서 다시 이동하기

                dir *= -1;
                SetDir(dir);
                
                
            }
        }
        else if(isTimeOver==false && UnityEngine.Random.Range(0,100) < 1 )
        {            
            // Inside the edges and before time-out, each frame has a 1 in 100 chance to turn
            // around.
            dir *= -1;
            SetDir(dir);
        }

        transform.Translate(Vector3.right * amt * dir, Space.World);
    }

    void SetDir(int direction) //캐릭터 방향 전환
    {
        Vector3 newScale = transform.localScale;
        // Moving left (-1) gives a positive x scale and moving right a negative one.
        newScale.x = Mathf.Abs(newScale.x) * -direction;
        transform.localScale = newScale;
    }

}
