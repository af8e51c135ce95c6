/*
 * Marks a child position where Traps_Cannon_Main may place markers.
 */
using UnityEngine;

public class Traps_Cannon_Point : MonoBehaviour
{
}
