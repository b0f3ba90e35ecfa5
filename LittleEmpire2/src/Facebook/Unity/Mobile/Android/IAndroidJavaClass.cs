/*
 * Declares static calls on a Java class: one returns T, one returns nothing and takes arguments.
 */
namespace Facebook.Unity.Mobile.Android {
    internal interface IAndroidJavaClass {
        T CallStatic<T>(string methodName);

        void CallStatic(string methodName, params object[] args);
    }
}
