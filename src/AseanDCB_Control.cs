using UnityEngine;

/// <summary>
/// Carrier billing ("ASEAN DCB"): AseanPay sits under this object and shows the status and reference
/// of each answer on the payment canvas; CloseCanvas hides that canvas (from AseanPay and UIPanel_Shop).
/// </summary>
public class AseanDCB_Control : MonoBehaviour {

	public GameObject canvas;

	public void CloseCanvas()
	{
		if (canvas)
		{
			canvas.SetActive(false);
		}
	}
}
