// The example host: it plays the part that the Unity editor's scenes and the player would, one
// command a line on standard input. It builds each level's scene in code (the named objects that the
// level script, CollisionHandler and the follow camera look up), advances time, clicks buttons,
// reports the dolphin's contacts and drags, and shows what the game did.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string line;
        while ((line = Console.ReadLine()) != null)
            Do(line);
    }

    /// <summary>load LevelN, wait S, click NAME, touch NAME, drag X Y, show [NAME]; # starts a comment.</summary>
    public static void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        Console.WriteLine("> " + string.Join(" ", words));
        switch (words[0])
        {
            case "load":
                // The scene plays its first frame, so its scripts have started before any input.
                if (Load(words[1]))
                    Engine.Run(Time.deltaTime);
                break;
            case "wait": Engine.Run(Number(words[1])); break;
            case "click": Click(words[1]); break;
            case "touch": Touch(words[1]); break;
            case "drag":
                Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                Find("dolphine1")?.SendMessage("OnMouseDrag");
                break;
            case "show": Show(words.Length > 1 ? words[1] : null); break;
            default: Console.WriteLine("unknown command " + words[0]); break;
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static GameObject Find(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null)
            Console.WriteLine(name + " is not in the scene");
        return found;
    }

    static bool Load(string level)
    {
        if (level is not ("Level1" or "Level2" or "Level3" or "Level4" or "Level5"))
        {
            Console.WriteLine("no scene " + level);
            return false;
        }
        SceneManager.LoadScene(level);
        GameObject levelObject = new GameObject(level);
        GameObject dolphin = Sprite("dolphine1", 1);
        Sprite("dolphine2", 1);
        Sprite("wave1", 1);
        Sprite("wave2", 1);
        string[] items = { "cap", "mustache", "trail" };
        foreach (string item in items)
            for (int i = 1; i <= 4; i++)
                Sprite("dol" + item + i, 0);
        Button(Sprite("nextbtn", 0), levelObject, "NextBtn", null);

        if (level == "Level1")
        {
            dolphin.transform.position = new Vector3(2.5f, -0.034f, 0);
            foreach (string item in items)
            {
                new GameObject(item + "board").transform.position = new Vector3(-2.5f, -0.01417294f, 0);
                for (int i = 1; i <= 4; i++)
                    Button(new GameObject(item + i), levelObject, "Select" + char.ToUpper(item[0]) + item.Substring(1), i);
            }
            levelObject.AddComponent<Level1>();
            return true;
        }

        dolphin.transform.position = new Vector3(0.413f, -1.033f, 0);
        dolphin.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        dolphin.AddComponent<CollisionHandler>();
        dolphin.AddComponent<Rigidbody>().useGravity = false;
        dolphin.AddComponent<BoxCollider>();
        GameObject camera = new GameObject("tk2dCamera");
        camera.transform.position = new Vector3(0, -0.81f, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<FollowCam2>();
        new GameObject("starpar2").AddComponent<ParticleSystem>();
        switch (level)
        {
            case "Level2":
                dolphin.AddComponent<dg>();
                Colliders("ballon", 9, "BallonSound", "upbg", "downbg", "right", "left");
                levelObject.AddComponent<Level2>();
                break;
            case "Level3":
                dolphin.AddComponent<dg>();
                Colliders("coin", 9, "CoinSound", "upbg", "downbg", "right", "left");
                levelObject.AddComponent<Level3>();
                break;
            case "Level4":
                dolphin.AddComponent<MyDg>();
                Colliders("tube", 6, null, "left1", "right1", "left2", "right2");
                levelObject.AddComponent<Level4>();
                break;
            case "Level5":
                dolphin.AddComponent<MyDg>();
                Colliders("ring", 3, "RingSound", "top", "bottom");
                levelObject.AddComponent<Level5>();
                break;
        }
        // Only one of upbg and downbg is live at a time, and the dolphin starts below.
        GameObject downbg = GameObject.Find("downbg");
        if (downbg != null)
            downbg.GetComponent<BoxCollider>().enabled = false;
        return true;
    }

    static GameObject Sprite(string name, float alpha)
    {
        GameObject sprite = new GameObject(name);
        sprite.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
        return sprite;
    }

    static void Button(GameObject gameObject, GameObject target, string messageName, object messageArgument)
    {
        tk2dButton button = gameObject.AddComponent<tk2dButton>();
        button.enabled = false;
        button.targetObject = target;
        button.messageName = messageName;
        button.messageArgument = messageArgument;
    }

    /// <summary>The pickups prefix1 to prefixN, their sound and the level's edges, each with a collider.</summary>
    static void Colliders(string prefix, int count, string sound, params string[] edges)
    {
        for (int i = 1; i <= count; i++)
            new GameObject(prefix + i).AddComponent<BoxCollider>();
        foreach (string edge in edges)
            new GameObject(edge).AddComponent<BoxCollider>();
        if (sound != null)
            new GameObject(sound).AddComponent<AudioSource>();
    }

    static void Click(string name)
    {
        tk2dButton button = Find(name)?.GetComponent<tk2dButton>();
        if (button != null)
            button.Click();
    }

    /// <summary>The dolphin meets name, while both are in the scene and both colliders are enabled.</summary>
    static void Touch(string name)
    {
        GameObject dolphin = Find("dolphine1"), other = Find(name);
        if (dolphin == null || other == null)
            return;
        Collider own = dolphin.GetComponent<Collider>(), theirs = other.GetComponent<Collider>();
        if (own == null || !own.enabled)
            Console.WriteLine("dolphine1 has no enabled collider");
        else if (theirs == null || !theirs.enabled)
            Console.WriteLine(name + " has no enabled collider");
        else
            dolphin.SendMessage("OnTriggerEnter", theirs);
    }

    static void Show(string name)
    {
        if (name == null)
        {
            foreach (FieldInfo field in typeof(GeneralClass).GetFields())
                if (field.GetValue(null) != null)
                    Console.Write(field.Name + " " + field.GetValue(null) + ", ");
            Console.WriteLine("gravity " + Physics.gravity);
            return;
        }
        GameObject found = Find(name);
        if (found == null)
            return;
        Transform transform = found.transform;
        Console.Write(name + ": position " + transform.position + ", angles " + transform.localEulerAngles + ", scale " + transform.localScale);
        foreach (Component component in found.GetComponents<Component>())
        {
            string state = component switch
            {
                tk2dSprite sprite => "alpha " + sprite.color.a.ToString(CultureInfo.InvariantCulture),
                Behaviour behaviour => behaviour.enabled ? "on" : "off",
                Collider collider => collider.enabled ? "on" : "off",
                Rigidbody body => "velocity " + body.velocity + " gravity " + body.useGravity + " kinematic " + body.isKinematic,
                _ => null
            };
            if (state != null)
                Console.Write(", " + component.GetType().Name + " " + state);
        }
        Console.WriteLine();
    }
}
