/*
 * Snaps an x/z position to the nearest multiple of 5 and returns it as a Vector2 whose y holds z.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class AlignToCenter
{
    #region casual
    public static Vector2 ConvertToIntVec(float x, float z) {

        Vector2 snapped = new Vector2 ();

        // Shifting by half a step before the int cast truncates toward zero: x=7 gives 1.9, so 5,
        // and x=-3 gives -1.1, so -5.
        if (x > 0)
            x = (x + 2.5F) / 5;
        else if (x <= 0)
            x = (x - 2.5F) / 5;

        if (z > 0)
            z = (z+2.5f) / 5;
        else if (z <= 0)
            z = (z - 2.5F) / 5;

        snapped.x =((int) (x))*5 ;
        snapped.y = ((int)(z))*5;

        return snapped;    }
    #endregion casual
}
