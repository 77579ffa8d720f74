// Stands in for Unity's Java bridge and the Android activity that hosts the game: UnityPlayer's
// currentActivity prints each call made into it, e.g. "currentActivity.startoly(0)".
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly string name;

        internal AndroidJavaObject(string name)
        {
            this.name = name;
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log(name + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(fieldName);
        }
    }
}
