/*
 * Serializable player record: name, icon texture, online flag, cannon rounds, parkour distance and
 * star count.
 */
using UnityEngine;

[System.Serializable]
public class playerData {
    public string player_Name;
    public Texture2D player_Icon;
    public bool player_OnLine;
    public int player_RoundsInCannon;
    public int player_DistanceInParkour;
    public int player_StarNum;
}
