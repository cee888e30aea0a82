//Unity引擎的替身: 只有本插件用到的成员
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class Debug
    {
        //写到标准错误
        public static void LogError(object message)
        {
            // In this stub the message goes to standard error, unlike Unity, which sends it to the
            // Unity console and player log.
            Console.Error.WriteLine(message);
        }
    }

    //按Java类名找同名的C#类, 调用它的静态方法
    public class AndroidJavaClass
    {
        Type mType;

        public AndroidJavaClass(string className)
        {
            // This stub resolves the name as a .NET type by reflection, whereas Unity looks the
            // class up through JNI on the Android side.
            mType = Type.GetType(className);
            if (mType == null)
            {
                throw new Exception("java.lang.ClassNotFoundException: " + className);
            }
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallStatic<object>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)mType.GetMethod(methodName).Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    //Java接口的代理, Java端通过Invoke调用它的方法
    public class AndroidJavaProxy
    {
        public readonly string javaInterfaceName;

        public AndroidJavaProxy(string javaInterface)
        {
            javaInterfaceName = javaInterface;
        }

        public void Invoke(string methodName, object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
