using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts with no saved settings and no active social platform; the log is dropped.
public abstract class GameTest
{
    protected GameTest()
    {
        Console.SetError(TextWriter.Null);
        PlayerPrefs.DeleteAll();
        Social.Active = null;
    }

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static string Text(string name) => Get<Text>(name).text;
}
