// Stand-in for Unity's player loop: the stand-in's own call Engine.Advance runs frames of game time,
// with Awake, Start, Update, coroutines and delayed Destroy as Unity runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>1/64 s is exact in binary, so game time adds up without drift.</summary>
        public const float FrameTime = 1f / 64;

        private static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> routines = new();
        private static readonly List<(Object obj, float at)> doomed = new();

        /// <summary>Runs the frames of the given game time; 0 runs a single frame.</summary>
        public static void Advance(float seconds)
        {
            for (int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime)); frames > 0; frames--)
                Frame();
        }

        private static void Frame()
        {
            Time.deltaTime = FrameTime;
            Time.time += FrameTime;
            var behaviours = Object.live.OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours.Where(b => !b.awoken))
                if (IsActive(b)) { b.awoken = true; Send(b, "Awake"); }
            foreach (var b in behaviours.Where(b => !b.started))
                if (IsActive(b)) { b.started = true; Send(b, "Start"); }
            foreach (var b in behaviours)
                if (IsActive(b)) Send(b, "Update");
            foreach (var r in routines.ToList())
            {
                if (!IsActive(r.owner)) routines.Remove(r);
                else if (Time.time >= r.resumeAt) { routines.Remove(r); Step(r.owner, r.routine); }
            }
            foreach (var d in doomed.Where(d => Time.time >= d.at).ToList())
            {
                doomed.Remove(d);
                Remove(o => o == d.obj || (o as Component)?.gameObject == d.obj);
            }
        }

        internal static bool IsActive(Object o)
        {
            return !o.destroyed && o switch
            {
                GameObject g => g.activeInHierarchy,
                Component c => !c.gameObject.destroyed && c.gameObject.activeInHierarchy,
                _ => true,
            };
        }

        /// <summary>Calls a message method found on the class or a base class, whatever its access;
        /// one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Send(MonoBehaviour target, string method)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var type = target.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var m = type.GetMethod(method, any, null, Type.EmptyTypes, null);
                if (m == null)
                    continue;
                if (m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine)
                    Run(target, routine);
                return;
            }
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
        {
            Step(owner, routine);
            return new Coroutine { routine = routine };
        }

        internal static void Stop(IEnumerator routine)
        {
            routines.RemoveAll(r => r.routine == routine);
        }

        private static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal static void DestroyAfter(Object obj, float t)
        {
            doomed.Add((obj, Time.time + t));
        }

        /// <summary>Removes objects from the world, as destroying or unloading their scene does.</summary>
        internal static void Remove(Predicate<Object> match)
        {
            foreach (var o in Object.live.Where(o => match(o)))
                o.destroyed = true;
            Object.live.RemoveAll(match);
        }
    }
}
