using UnityEngine;

/// <summary>
/// Empty MonoBehaviour; both Unity callbacks do nothing.
/// </summary>
public class AnimBase : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {}

    // Update is called once per frame
    void Update ()
    {

    }
}
