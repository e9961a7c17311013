// The start: does Unity's part, then runs each word of the command line.
using System;
using System.Reflection;
using Model;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        HomePageEvent home = LoadScene();
        Array.ForEach(args, word => Console.WriteLine(Run(home, word)));
    }

    public static HomePageEvent LoadScene()
    {
        // The scene list is static, so each load starts empty; tests load once per test and would
        // otherwise find stale objects first.
        GameObject.scene.Clear();
        Add<InitData>("Main Camera");
        new GameObject("GetGoldCanvas");
        GetGoldEffect effect = Add<GetGoldEffect>("ShowGoldEffect");
        effect.gameObject.AddComponent<CanvasGroup>();
        effect.Number = effect.gameObject.AddComponent<ShowTextFromTexture>();
        Resources.prefabs["ShowGoldEffect"] = effect;
        GameObject.Destroy(effect.gameObject); // a prefab is an asset, not in the scene
        Add<Animator>("UICanvasNew");
        HomePageEvent home = Add<HomePageEvent>("HomePage");
        home.UICanvas = Add<Animator>("UICanvas").gameObject;
        home.TeachGameObject = Add<TeachControll>("Tutorial").gameObject;
        // Each button becomes a child of home, where Run finds it by the word, and is stored by
        // reflection in the field named word plus Button, e.g. StartButton; a missing field makes
        // GetField return null and SetValue throw.
        foreach (string name in new[] { "Start", "Zan", "Rank", "Share", "Teach" })
        {
            typeof(HomePageEvent).GetField(name + "Button").SetValue(home, Add<Button>(name, home.transform));
        }
        Add<Button>("Input", home.transform);
        new GameObject("InputLayer").transform.SetParent(home.transform);
        // Start is private, so it runs by reflection, and only now, once every field and child
        // above is in place.
        typeof(HomePageEvent).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, null);
        return home;
    }

    public static string Run(HomePageEvent home, string word)
    {
        string gold = "";
        if (word == "Option")
        {
            home.GotoOption();
        }
        else if (int.TryParse(word, out int number))
        {
            GetGoldEffect effect = GetGoldEffect.CreateGoldEffect(number);
            gold = $", gold {effect.Number.text} rose {effect.transform.localPosition.y}";
        }
        else
        {
            // Any other word clicks home's child of that name; a word with no such child, or a
            // child without a Button, throws NullReferenceException.
            home.transform.Find(word).GetComponent<Button>().onClick.Invoke();
        }
        // A null curLayerType or lastUI prints as empty, e.g. the word Input gives "Input: layer ,
        // last UI , input layer shown True".
        return $"{word}: layer {GameObject.Find("Main Camera").GetComponent<InitData>().curLayerType}, last UI {UserData.lastUI}, "
            + $"input layer shown {home.transform.Find("InputLayer").gameObject.activeSelf}{gold}";
    }

    static T Add<T>(string name, Transform parent = null) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent);
        return gameObject.AddComponent<T>();
    }
}
