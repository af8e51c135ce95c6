using System;
using UnityEngine;

public class UI_Icon_RandomIcon : MonoBehaviour
{
    public Texture2D[] randomIcon;

    private void Start()
    {
        // Range over ints excludes the upper bound, so iconIndex is a valid index. An empty array
        // throws here.
        int iconIndex = UnityEngine.Random.Range(0, this.randomIcon.Length);
        base.GetComponent<UISprite>().spriteName = this.randomIcon[iconIndex].name;
    }
}
