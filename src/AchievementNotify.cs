using UnityEngine;

/*
 * 업적 알림 (GameManager.AchievementNotify)
 */
public class AchievementNotify : MonoBehaviour
{
}
