// Replacement for the iTween tweening library: MoveTo, ScaleTo, RotateTo, ShakeScale, Stop, Pause,
// Resume and Hash, written for the keys the game's scripts pass. Each tween is a component on its
// target, advanced each frame by the engine stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear, spring, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeInOutCubic, easeInOutQuart,
        easeOutExpo, easeInOutExpo, easeOutSine, easeInOutSine, easeInBack, easeOutBack,
        easeInElastic, easeOutElastic, easeInOutElastic, easeOutBounce, easeInOutBounce
    }

    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Rotate, Shake }

    Kind kind;
    Hashtable args;
    float duration, delay, elapsed;
    EaseType ease = EaseType.easeOutExpo;
    LoopType loop = LoopType.none;
    bool running, reverse, paused, local;
    Vector3[] points;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        // Pairs are read two at a time, and an unpaired trailing argument is dropped, unlike
        // iTween, whose Hash logs an error and returns null when the count is odd.
        for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate);
    public static void ShakeScale(GameObject target, Hashtable args) => Launch(target, args, Kind.Shake);

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in Tweens(target)) { tween.destroyed = true; target.components.Remove(tween); }
    }

    public static void Pause(GameObject target) { foreach (iTween tween in Tweens(target)) tween.paused = true; }
    public static void Resume(GameObject target) { foreach (iTween tween in Tweens(target)) tween.paused = false; }

    static List<iTween> Tweens(GameObject target) => target.components.OfType<iTween>().ToList();

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.duration = Number(args, "time", 1f);
        tween.delay = Number(args, "delay", 0f);
        tween.local = args["islocal"] is bool b && b;
        if (args["easetype"] is EaseType e) tween.ease = e;
        else if (args["easetype"] is string s) tween.ease = (EaseType)Enum.Parse(typeof(EaseType), s, true);
        if (args["looptype"] is LoopType l) tween.loop = l;
        else if (args["looptype"] is string ls) tween.loop = (LoopType)Enum.Parse(typeof(LoopType), ls, true);
        if (tween.delay <= 0f) tween.Begin();
    }

    static float Number(Hashtable args, string key, float fallback) => args[key] == null ? fallback : Convert.ToSingle(args[key]);

    Vector3 Current
    {
        get
        {
            switch (kind)
            {
                case Kind.Move: return local ? transform.localPosition : transform.position;
                case Kind.Rotate: return transform.localRotation.eulerAngles;
                default: return transform.localScale;
            }
        }
        set
        {
            switch (kind)
            {
                case Kind.Move: if (local) transform.localPosition = value; else transform.position = value; break;
                case Kind.Rotate: transform.localRotation = Quaternion.Euler(value.x, value.y, value.z); break;
                default: transform.localScale = value; break;
            }
        }
    }

    /// <summary>Reads the start and end values once the delay is over; replaces a running tween of the same kind.</summary>
    void Begin()
    {
        foreach (iTween other in Tweens(gameObject))
            if (other != this && other.running && other.kind == kind) { other.destroyed = true; gameObject.components.Remove(other); }
        running = true;
        from = Current;
        Vector3 end = kind == Kind.Shake ? Vector3.zero : from;
        object whole = args[kind == Kind.Move ? "position" : kind == Kind.Scale ? "scale" : kind == Kind.Rotate ? "rotation" : "amount"];
        if (whole is Vector3 v) end = v;
        else if (whole is Vector2 v2) end = new Vector3(v2.x, v2.y, end.z);
        end = new Vector3(Number(args, "x", end.x), Number(args, "y", end.y), Number(args, "z", end.z));
        if (kind == Kind.Rotate)
            end = new Vector3(Closest(from.x, end.x), Closest(from.y, end.y), Closest(from.z, end.z));
        to = end;
        if (kind == Kind.Move && args["path"] is Vector3[] path) points = new[] { from }.Concat(path).ToArray();
        else points = new[] { from, to };
        if (args["speed"] != null)
        {
            float length = 0f;
            for (int i = 1; i < points.Length; i++) length += (points[i] - points[i - 1]).magnitude;
            duration = length / Number(args, "speed", 1f);
        }
    }

    /// <summary>The end angle moved one whole turn toward the start when it lies more than half a turn away, as iTween takes it.</summary>
    static float Closest(float start, float end)
    {
        if (Math.Abs(end - start) > 180f) end += end > start ? -360f : 360f;
        return end;
    }

    void Update()
    {
        if (paused) return;
        if (!running)
        {
            delay -= Time.deltaTime;
            if (delay > 0f) return;
            Begin();
        }
        elapsed += Time.deltaTime;
        float t = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
        Apply(reverse ? 1f - t : t);
        if (t < 1f) return;
        switch (loop)
        {
            case LoopType.loop: elapsed = 0f; break;
            case LoopType.pingPong: elapsed = 0f; reverse = !reverse; break;
            default:
                if (kind == Kind.Shake) Current = from;
                destroyed = true;
                gameObject.components.Remove(this);
                if (args["oncomplete"] is string message)
                    ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
                break;
        }
    }

    void Apply(float t)
    {
        float eased = Ease(ease, t);
        if (kind == Kind.Shake)
        {
            float fade = 1f - t;
            Current = from + new Vector3(Shake(to.x), Shake(to.y), Shake(to.z)) * fade;
            return;
        }
        if (points.Length == 2) { Current = from + (to - from) * eased; return; }
        // Along the path: piecewise straight between its nodes, by length.
        float total = 0f;
        // Nodes are joined by straight segments here, unlike iTween, which moves a path tween
        // along a curved spline through its nodes.
        for (int i = 1; i < points.Length; i++) total += (points[i] - points[i - 1]).magnitude;
        float along = total * eased;
        for (int i = 1; i < points.Length; i++)
        {
            float part = (points[i] - points[i - 1]).magnitude;
            if (along <= part || i == points.Length - 1)
            {
                Current = points[i - 1] + (points[i] - points[i - 1]) * (part <= 0f ? 1f : Math.Min(1f, along / part));
                return;
            }
            along -= part;
        }
    }

    static float Shake(float amount) => UnityEngine.Random.Range(-amount, amount);

    /// <summary>The easing curves: progress t in [0, 1] to eased progress.</summary>
    static float Ease(EaseType type, float t)
    {
        const float back = 1.70158f;
        double p = Math.PI;
        switch (type)
        {
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutQuad: return t * (2f - t);
            case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
            case EaseType.easeInCubic: return t * t * t;
            case EaseType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - 4f * (1f - t) * (1f - t) * (1f - t);
            case EaseType.easeInOutQuart: return t < 0.5f ? 8f * t * t * t * t : 1f - 8f * (float)Math.Pow(1f - t, 4);
            case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
            case EaseType.easeInOutExpo:
                if (t <= 0f || t >= 1f) return t;
                return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2f : (2f - (float)Math.Pow(2, -20 * t + 10)) / 2f;
            case EaseType.easeOutSine: return (float)Math.Sin(t * p / 2);
            case EaseType.easeInOutSine: return (float)(1 - Math.Cos(t * p)) / 2f;
            case EaseType.easeInBack: return t * t * ((back + 1f) * t - back);
            case EaseType.easeOutBack: return 1f - Ease(EaseType.easeInBack, 1f - t);
            case EaseType.easeInElastic: return 1f - Ease(EaseType.easeOutElastic, 1f - t);
            case EaseType.easeOutElastic:
                if (t <= 0f || t >= 1f) return t;
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * p / 3) + 1);
            case EaseType.easeInOutElastic:
                return t < 0.5f ? Ease(EaseType.easeInElastic, 2f * t) / 2f : 0.5f + Ease(EaseType.easeOutElastic, 2f * t - 1f) / 2f;
            case EaseType.easeOutBounce:
                if (t < 1f / 2.75f) return 7.5625f * t * t;
                if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
            case EaseType.easeInOutBounce:
                return t < 0.5f ? (1f - Ease(EaseType.easeOutBounce, 1f - 2f * t)) / 2f : (1f + Ease(EaseType.easeOutBounce, 2f * t - 1f)) / 2f;
            case EaseType.spring:
                return t >= 1f ? 1f : (float)((Math.Sin(t * p * (0.2 + 2.5 * t * t * t)) * Math.Pow(1 - t, 2.2) + t) * (1 + 1.2 * (1 - t)));
            default: return t;
        }
    }
}

/// <summary>A named path of nodes in the scene (scene data: a test that drives one adds it).</summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName) =>
        UnityEngine.Engine.scene.SelectMany(go => go.components.OfType<iTweenPath>())
            .FirstOrDefault(p => p.pathName == requestedName)?.nodes.ToArray();
}
