/*
 * Keeps a growing text log of purchase and restore events. Each public method appends one
 * newline-prefixed line to status, and no method here resets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPResult_Control : MonoBehaviour {

	/// <summary>
	/// Opening line of the log; later entries follow it in the order the methods are called.
	/// </summary>
	public string status = "Result  initial";

	/// <summary>
	/// Raises the GU event.
	/// </summary>
	void OnGUI () {
	}

	public void ButtonBuyClick()
	{
		status += "\n Start to Buy";
	}

	public void Status_Initial()
	{
		status += "\n On Initialized";
	}

	public void Status_Success (){
		status += "\n On Success ";
	}

	public void Status_Failure()
	{
		status += "\n On Failure";
	}

	public void Status_Canceled()
	{
		status += "\n On Canceled";
	}

	public void Status_Resuored()
	{
		status += "\n on Restored";
	}

	public void Status_ProductRequestSuccess()
	{
		status += "\n On Product Request Success";
	}

	public void Status_ProductRequestFailure()
	{
		status += "\n On Product Request Failure";
	}

	public void Status_RestoreComplete()
	{
		status += "\n On Restore Complete";
	}
		

}
