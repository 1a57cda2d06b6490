// Stand-in for the iTween animation script: the calls the game makes, each a component that moves
// its object from Time.deltaTime, with linear easing for every ease type.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInCirc, easeInCubic, easeInElastic, easeInOutExpo, easeInOutSine, easeOutBounce }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float delay, time, elapsed;
    LoopType loop;
    bool begun;
    Vector3? fixedTo;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
    public static void PunchScale(GameObject target, Hashtable args) => Launch(target, "punch", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

    /// <summary>
    /// Sets the given values at once, then returns to the scale the object had.
    /// </summary>
    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        var scale = target.transform.localScale;
        target.transform.localScale = Axes(args, scale);
        Launch(target, "scale", args, scale);
    }

    static void Launch(GameObject target, string kind, Hashtable args, Vector3? fixedTo = null)
    {
        // The last call wins: a running tween of the same kind on the object stops.
        foreach (var running in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList())
        {
            Destroy(running);
        }
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.fixedTo = fixedTo;
        tween.time = Get(args, "time", 1);
        tween.delay = Get(args, "delay", 0);
        tween.loop = args["looptype"] is LoopType l ? l : LoopType.none;
    }

    static float Get(Hashtable args, string key, float value) => args[key] == null ? value : Convert.ToSingle(args[key]);

    // Axes not given keep their value.
    static Vector3 Axes(Hashtable args, Vector3 v) => new Vector3(Get(args, "x", v.x), Get(args, "y", v.y), Get(args, "z", v.z));

    static Vector3 Step(Vector3 a, Vector3 b, float t) => new Vector3(a.x + b.x * t, a.y + b.y * t, a.z + b.z * t);

    Vector3 Value
    {
        get => kind == "rotate" ? transform.eulerAngles : transform.localScale;
        set
        {
            if (kind == "rotate") transform.eulerAngles = value;
            else transform.localScale = value;
        }
    }

    void Update()
    {
        if (!begun)
        {
            delay -= Time.deltaTime;
            if (delay > 0) return;
            begun = true;
            from = Value;
            to = kind == "punch" ? Axes(args, new Vector3()) : fixedTo ?? Axes(args, from);
        }
        elapsed = Math.Min(elapsed + Time.deltaTime, time);
        float t = time > 0 ? elapsed / time : 1;
        // A punch swings by the amount and settles back; the others go from where they began to the target.
        Value = kind == "punch" ? Step(from, to, (float)(Math.Sin(t * 2 * Math.PI) * (1 - t))) : Step(from, Step(to, from, -1), t);
        if (elapsed < time) return;
        if (loop == LoopType.none)
        {
            Destroy(this);
            return;
        }
        elapsed = 0;
        if (loop == LoopType.pingPong)
        {
            (from, to) = (to, from);
        }
    }
}
