// Stands in for Unity's Android Java bridge (UnityEngine.AndroidJavaClass): a Java class by name,
// whose static field "currentActivity" AseanPay reads (see AndroidJavaObject).
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public readonly string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}
	}
}
