/*
 * Serializable trap targeting flags; a new instance targets chicks but not animals.
 */
using UnityEngine;

[System.Serializable]
public class TrapsBase {
    public bool Target_On_Animal;
    public bool Target_On_Chick = true;
}
