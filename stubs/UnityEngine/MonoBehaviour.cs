// Stand-in for the Unity engine: not Unity's code, only what this project's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A script on an object. The engine calls its Awake, Start, Update, OnGUI and the methods named
	/// to Invoke by name, public or not, as Unity does.
	/// </summary>
	public class MonoBehaviour : Component
	{
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation(this, methodName, time, -1));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation(this, methodName, time, repeatRate));
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(invocation => invocation.behaviour == this && invocation.method == methodName);
		}

		/// <summary>Runs the routine up to its first yield now, and on from each yield when it is due.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine(this, routine));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>
		/// Calls the method of that name that takes as many arguments as given, if the script has one.
		/// An exception in it is logged and the frame goes on, as in Unity.
		/// </summary>
		internal void Call(string methodName, params object[] args)
		{
			MethodInfo method = Method(methodName, args.Length);
			if (method == null)
				return;
			try
			{
				method.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		MethodInfo Method(string methodName, int argc)
		{
			string key = GetType().FullName + "." + methodName + "/" + argc;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type type = GetType(); type != null && found == null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (method.Name == methodName && method.GetParameters().Length == argc)
						found = method;
				}
			}
			methods[key] = found;
			return found;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
