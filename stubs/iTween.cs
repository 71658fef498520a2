// Stand-in for iTween, the tweening library, which can't be had here: MoveTo with the keys the game
// passes (x, y, time, easetype linear, oncomplete, oncompletetarget) moves the object linearly
// from where it is to x, y over time seconds, frame by frame, then sends oncomplete to the target.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    Vector3 from, to;
    float time, elapsed;
    string oncomplete;
    GameObject oncompletetarget;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = new Vector3((float)args["x"], (float)args["y"], tween.from.z);
        tween.time = (float)args["time"];
        tween.oncomplete = (string)args["oncomplete"];
        tween.oncompletetarget = (GameObject)args["oncompletetarget"];
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < time - 0.0001f)
        {
            transform.position = from + (to - from) * (elapsed / time);
            return;
        }
        transform.position = to;
        Destroy(this);
        oncompletetarget.SendMessage(oncomplete);
    }
}
