/*
 * Quits the running application when Exit is called; the Unity editor ignores this call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Exitgame : MonoBehaviour
{
    public void Exit()
    {
        Application.Quit();
    }

}
