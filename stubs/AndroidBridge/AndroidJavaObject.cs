// Stands in for Unity's Android Java bridge (UnityEngine.AndroidJavaObject) as AseanPay uses it: the
// UnityPlayer's current activity with the carrier-billing plugin on it. The field
// "AseandcbPayDetect" is the country the plugin detects (CarrierBilling.Country). A payment
// ("callPayMethod", "AseandcbPayDetect") is answered unpaid unless a test sets CarrierBilling.Paid; the
// answer goes back as the plugin sends it: UnitySendMessage("AseanPay", "showMessage",
// "<status code>,<reference code>").
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public T Get<T>(string fieldName)
		{
			return fieldName == "AseandcbPayDetect" ? (T)(object)CarrierBilling.Country : default(T);
		}

		public T GetStatic<T>(string fieldName)
		{
			return fieldName == "currentActivity" ? (T)(object)new AndroidJavaObject() : default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			List<object> call = new List<object>(args);
			call.Insert(0, methodName);
			CarrierBilling.Calls.Add(call.ToArray());
			if (methodName != "callPayMethod" && methodName != "AseandcbPayDetect")
				return;
			GameObject receiver = GameObject.Find("AseanPay");
			if (receiver)
				receiver.SendMessage("showMessage", Status(methodName == "callPayMethod" ? (string)args[1] : CarrierBilling.Country) + ",REF" + CarrierBilling.Calls.Count);
		}

		// The plugin's status codes per country, as AseanPay.showMessage reads them.
		static string Status(string country)
		{
			switch (country)
			{
				case "Malaysia": return CarrierBilling.Paid ? "100" : "104";
				case "Indonesia": return CarrierBilling.Paid ? "1" : "0";
				case "Philippines": return CarrierBilling.Paid ? "Success" : "Error";
				default: return CarrierBilling.Paid ? "0" : "-1";
			}
		}
	}
}
