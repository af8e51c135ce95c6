// Stands in for Unity's Android Java bridge (UnityEngine.AndroidJavaObject) as AseanPay uses it: the
// UnityPlayer's current activity with the carrier-billing plugin on it. The field
// "AseandcbPayDetect" is the country the plugin detects. A payment ("callPayMethod",
// "AseandcbPayDetect") is answered unpaid unless a test sets Paid; the answer goes back as the plugin
// sends it: UnitySendMessage(Receiver, "showMessage", "<status code>,<reference code>").
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static bool Paid;
		public static string Country = "Malaysia";
		public static string Receiver = "AseanPay";
		public static readonly List<object[]> Calls = new List<object[]>();
		static int references;

		public T Get<T>(string fieldName)
		{
			return fieldName == "AseandcbPayDetect" ? (T)(object)Country : default(T);
		}

		public T GetStatic<T>(string fieldName)
		{
			return fieldName == "currentActivity" ? (T)(object)new AndroidJavaObject() : default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			List<object> call = new List<object>(args);
			call.Insert(0, methodName);
			Calls.Add(call.ToArray());
			if (methodName != "callPayMethod" && methodName != "AseandcbPayDetect")
				return;
			GameObject receiver = GameObject.Find(Receiver);
			if (receiver)
				receiver.SendMessage("showMessage", Status(methodName == "callPayMethod" ? (string)args[1] : Country) + ",REF" + (++references));
		}

		// The plugin's status codes per country, as AseanPay.showMessage reads them.
		static string Status(string country)
		{
			switch (country)
			{
				case "Malaysia": return Paid ? "100" : "104";
				case "Indonesia": return Paid ? "1" : "0";
				case "Philippines": return Paid ? "Success" : "Error";
				default: return Paid ? "0" : "-1";
			}
		}
	}
}
