/*
 * A MonoBehaviour that only holds a public version name string.
 */
using UnityEngine;

public class apkVersion : MonoBehaviour
{
	public string versionName;
}
