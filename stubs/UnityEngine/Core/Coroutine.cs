// Stand-in for the engine's coroutines and Invoke timers: YieldInstruction, Coroutine, AsyncOperation and the frame loop's scheduler for them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal object m_Waiting;
        internal bool m_Done;
        internal int m_LastStep = -1;
        internal readonly List<Coroutine> m_Waiters = new List<Coroutine>();
    }

    public partial class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;

        public bool isDone
        {
            get { return m_Done; }
        }

        /// <summary>
        /// Gives 0 until the operation is done and 1 after, unlike Unity, which reports
        /// intermediate progress while a load runs.
        /// </summary>
        public float progress
        {
            get { return m_Done ? 1f : 0f; }
        }
    }

    public static partial class EngineLoop
    {
        sealed class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float repeat;
        }

        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
        {
            InvokeEntry entry = new InvokeEntry();
            entry.target = target;
            entry.method = method;
            entry.due = Time.s_Time + time;
            entry.repeat = repeat;
            s_Invokes.Add(entry);
        }

        internal static void CancelInvokes(MonoBehaviour target, string method)
        {
            s_Invokes.RemoveAll(e => ReferenceEquals(e.target, target) && (method == null || e.method == method));
        }

        internal static bool HasInvokes(MonoBehaviour target)
        {
            return s_Invokes.Exists(e => ReferenceEquals(e.target, target));
        }

        static void RunInvokes()
        {
            InvokeEntry[] due = s_Invokes.FindAll(e => e.due <= Time.s_Time + 1e-6).ToArray();
            Array.Sort(due, (a, b) => a.due.CompareTo(b.due));
            foreach (InvokeEntry entry in due)
            {
                if (!s_Invokes.Contains(entry))
                {
                    continue;
                }
                if (entry.target.m_Destroyed)
                {
                    s_Invokes.Remove(entry);
                    continue;
                }
                if (entry.repeat > 0f)
                {
                    entry.due += entry.repeat;
                }
                else
                {
                    s_Invokes.Remove(entry);
                }
                if (!Messages.Send(entry.target, entry.method, false, null))
                {
                    Debug.LogError("Trying to Invoke method: " + entry.target.GetType().Name + "." + entry.method + " couldn't be called.", entry.target);
                }
            }
        }

        // Runs the routine up to its first yield, then the loop resumes it.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine();
            coroutine.m_Owner = owner;
            coroutine.m_Routine = routine;
            s_Coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (ReferenceEquals(coroutine.m_Owner, owner))
                {
                    Finish(coroutine, false);
                }
            }
        }

        static void Step(Coroutine coroutine)
        {
            if (coroutine.m_Done)
            {
                return;
            }
            if (coroutine.m_Owner.m_Destroyed)
            {
                Finish(coroutine, false);
                return;
            }
            coroutine.m_LastStep = Time.frameCount;
            coroutine.m_Waiting = null;
            try
            {
                if (!coroutine.m_Routine.MoveNext())
                {
                    Finish(coroutine, true);
                    return;
                }
            }
            catch (Exception exception)
            {
                Debug.LogException(exception, coroutine.m_Owner);
                Finish(coroutine, true);
                return;
            }
            object yielded = coroutine.m_Routine.Current;
            IEnumerator nested = yielded as IEnumerator;
            if (nested != null)
            {
                yielded = StartCoroutine(coroutine.m_Owner, nested);
            }
            Coroutine inner = yielded as Coroutine;
            if (inner != null)
            {
                if (!inner.m_Done)
                {
                    coroutine.m_Waiting = inner;
                    inner.m_Waiters.Add(coroutine);
                }
                return;
            }
            if (yielded is AsyncOperation)
            {
                coroutine.m_Waiting = yielded;
            }
        }

        // A finished coroutine resumes at once whatever waited on it.
        static void Finish(Coroutine coroutine, bool resumeWaiters)
        {
            if (coroutine.m_Done)
            {
                return;
            }
            coroutine.m_Done = true;
            s_Coroutines.Remove(coroutine);
            Coroutine[] waiters = coroutine.m_Waiters.ToArray();
            coroutine.m_Waiters.Clear();
            foreach (Coroutine waiter in waiters)
            {
                if (resumeWaiters)
                {
                    Step(waiter);
                }
                else
                {
                    waiter.m_Waiting = null;
                }
            }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (coroutine.m_Done || coroutine.m_LastStep == Time.frameCount)
                {
                    continue;
                }
                if (coroutine.m_Waiting is Coroutine)
                {
                    continue;
                }
                AsyncOperation operation = coroutine.m_Waiting as AsyncOperation;
                if (operation != null && !operation.m_Done)
                {
                    continue;
                }
                Step(coroutine);
            }
        }
    }
}
