using UnityEngine;

/// <summary>
/// Marks the level's play-status record. UI_StaticTop looks it up and keeps it; nothing reads it yet.
/// </summary>
public class GamePlayStatusRecord : MonoBehaviour
{

}
