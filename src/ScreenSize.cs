/*
 * On Awake, requests a fixed 600 by 1024 full-screen resolution.
 */
using UnityEngine;

public class ScreenSize : MonoBehaviour 
{
	void Awake () 
	{
        Screen.SetResolution(600, 1024, true);
	}
}
