/*
 * Holds only a drift flag, which the example prints as drift.
 */
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
	public bool driftMode;
}
