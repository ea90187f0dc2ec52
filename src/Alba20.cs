using UnityEngine;

/*
 * 알바 각성 패널 (SetActive.alba20)
 */
public class Alba20 : MonoBehaviour
{
}
