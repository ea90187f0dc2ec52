/*
 * Numbers clips for SoundPlay. BEGGAR_COIN has no initializer, so it is 0.
 */
using UnityEngine;

public class SoundList {
	public static int BEGGAR_COIN;
	public static int CLICK = 1;
	public static int TREASURE_CLICK = 2;
	public static int TREASURE_APPEAR = 3;
}
