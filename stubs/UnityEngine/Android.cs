// Stand-in for Unity's bridge to the Android activity (AndroidJavaClass, AndroidJavaObject). The
// activity is the ad and store service's stand-in: each Call prints "activity: NAME" and nothing
// is shown, sold or opened. Not Unity's code.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className)
		{
		}

		public void Call(string methodName, params object[] args)
		{
			Engine.Out.WriteLine("activity: " + methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaClass(string className) : base(className) { this.className = className; }

		/// <summary>UnityPlayer's currentActivity is the stand-in activity; other fields are not held.</summary>
		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				return (T)(object)new AndroidJavaObject("activity");
			return default(T);
		}
	}
}
