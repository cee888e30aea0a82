/*
 * Adapts a Java boolean-result callback interface to a C# Action<bool>, so Java code can hand an
 * ad's outcome back by calling OnResult.
 */
using UnityEngine;
using System;

public class AdPlayCallback : AndroidJavaProxy
{
    private Action<bool> callback;
    public AdPlayCallback(Action<bool> _callback) : base("com.tomato.plugins.callbacks.BooleanResultCB")
    {
        UnityEngine.Debug.LogError("BooleanResultCB new...");
        if (_callback != null)
        {
            callback = _callback;
        }
    }

    void OnResult(bool ret)
    {
        if(callback != null)
            callback(ret);
    }
}
