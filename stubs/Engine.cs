// Stand-in for the engine's own part of Unity's player: the world's objects, the frame loop, the
// coroutines and taps on a GUITexture. The example host and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// A power of two, so that Time.time stays exact.
		/// </summary>
		public const float FrameTime = 1f / 32;

		public static readonly List<GameObject> Objects = new List<GameObject>();

		/// <summary>
		/// Builds the named scene's objects; the host sets it, since the scenes are not in this code.
		/// </summary>
		public static Action<string> SceneLoader;

		private static readonly List<Routine> routines = new List<Routine>();

		private sealed class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			public float resumeAt;
		}

		/// <summary>
		/// A clean world: no objects, coroutines or PlayerPrefs, and the clock at 0.
		/// </summary>
		public static void Reset()
		{
			Objects.Clear();
			routines.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0;
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
			{
				Frame();
			}
		}

		/// <summary>
		/// Advances the clock; then, as a scene load does once fields are set, Awake and then Start
		/// once for each active behaviour; then Update on each; then resumes the coroutines.
		/// </summary>
		public static void Frame()
		{
			Time.time += FrameTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in Objects)
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour)
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.FindAll(b => !b.awoken && b.gameObject.activeInHierarchy))
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake");
			}
			foreach (MonoBehaviour behaviour in behaviours.FindAll(b => b.awoken && !b.started && b.gameObject.activeInHierarchy))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started && behaviour.gameObject.activeInHierarchy)
				{
					Call(behaviour, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner.gameObject.destroyed)
				{
					routines.Remove(routine);
				}
				else if (routine.owner.gameObject.activeInHierarchy && Time.time >= routine.resumeAt)
				{
					Step(routine);
				}
			}
		}

		/// <summary>
		/// A tap on the object: OnMouseDown, then OnMouseUp, on its behaviours.
		/// </summary>
		public static void Click(GameObject target)
		{
			Broadcast(target, "OnMouseDown");
			Broadcast(target, "OnMouseUp");
		}

		/// <summary>
		/// Calls the message on each component of the object; false if none has it.
		/// </summary>
		internal static bool Broadcast(GameObject target, string message)
		{
			bool received = false;
			foreach (Component component in target.components.ToArray())
			{
				received |= Call(component, message);
			}
			return received;
		}

		/// <summary>
		/// Calls the message if the component has it, starting a returned IEnumerator as a
		/// coroutine. As in Unity, an exception is logged and the frame goes on.
		/// </summary>
		internal static bool Call(Component target, string message)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null)
			{
				return false;
			}
			try
			{
				IEnumerator routine = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null) as IEnumerator;
				if (routine != null)
				{
					StartCoroutine((MonoBehaviour)target, routine);
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
			}
			return true;
		}

		/// <summary>
		/// Runs the coroutine at once up to its first yield.
		/// </summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { owner = owner, body = body });
		}

		/// <summary>
		/// Runs the coroutine on to its next yield, a WaitForSeconds, and sets when it resumes.
		/// </summary>
		private static void Step(Routine routine)
		{
			routines.Remove(routine);
			try
			{
				if (routine.body.MoveNext())
				{
					routine.resumeAt = Time.time + ((WaitForSeconds)routine.body.Current).seconds;
					routines.Add(routine);
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}
}
