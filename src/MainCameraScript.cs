/*
 * Holds two static delegates that stay null until some code assigns them.
 */
using UnityEngine;

public class MainCameraScript : MonoBehaviour
{
	public static System.Action showLevelUpEffect, hideLevelUpEffect;
}
