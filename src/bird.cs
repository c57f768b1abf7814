/*
 * Declares one static flag, jumponce, shared by every instance, and nothing else.
 */
using UnityEngine;

public class bird : MonoBehaviour {

	public static bool jumponce;
}
