/*
 * Runs one timed skill. Show swaps to the rich sprite and starts two loops: a 0.1 s countdown from
 * tickValueDosa2 and a 0.05 s payout. When time runs out, it restores the normal sprite, stops
 * both loops, starts the Dosa cooldown and deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class Dosa_Sprite : MonoBehaviour
{
    public float skillLeftTime;
    public Dosa dosa;
    public SoundManager soundMgr;
	public GameObject BeggarNormal;	
	public GameObject BeggarRich;
	
	IEnumerator UpdateFunc()
	{
		while(true)
		{	
			ChkSkillTimer();
			yield return new WaitForSeconds(0.1f);
		}
	}

    IEnumerator EffectFunc()
    {
        while (true)
        {
            // Each payout is GPC × tickValueDosa1 × 0.05, and twenty payouts per second add about
            // one full multiple each second; GPC 10 with tickValueDosa1 3 gives 1.5 per tick.
            AddMoney(0.05f);
            soundMgr.SoundPlay(SoundList.BEGGAR_COIN);
            yield return new WaitForSeconds(0.05f);
        }
    }
	
	public void Show()
	{
        Save save = GameManager.Instance.save;
        skillLeftTime = save.tickValueDosa2;
        BeggarNormal.SetActive(false);
        BeggarRich.SetActive(true);

        StartCoroutine("UpdateFunc");
        StartCoroutine("EffectFunc");
	}

    public float GetSkillTimeRate()
    {
        // Gives the elapsed fraction of the skill; a duration of 10 with 4 left gives 0.6.
        float leftTime = GameManager.Instance.save.tickValueDosa2 - skillLeftTime;
        float rate = leftTime / GameManager.Instance.save.tickValueDosa2;
        return rate;
    }

    public bool IsOnSkill()
    {
        return BeggarRich.activeSelf;
    }

    private void ChkSkillTimer()
    {
        skillLeftTime -= 0.1f;
        if (skillLeftTime <= 0f)
        {
            skillLeftTime = 0f;

            BeggarNormal.SetActive(true);
            BeggarRich.SetActive(false);

            StopCoroutine("UpdateFunc");
            StopCoroutine("EffectFunc");

            dosa.StartCoolTimer1();
            this.gameObject.SetActive(false);
        }	
    }

    private void AddMoney(float div)
    {
        float danga = (GameManager.Instance.click.GetTotalGPC() * GameManager.Instance.save.tickValueDosa1) * div;
        GameManager.Instance.click.totalGold += danga;
        GameManager.Instance.click.UpdateScreen();
        
    }
}
