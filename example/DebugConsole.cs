/*
 * Runs one typed console line: "wait N" advances the simulated frame loop, and any other first
 * word is looked up by reflection as a public member name, optionally prefixed with an object name
 * and a dot, on every scene object and its components. Fields and properties are printed, and
 * methods on components are invoked with the remaining words. Errors are caught and printed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class DebugConsole
{
	public static void Run(string line)
	{
		// Runs of spaces collapse, so "  wait   2 " gives ["wait", "2"].
		string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		try
		{
			if (words[0] == "wait")
			{
				// A bare "wait" throws on words[1], and the catch below reports it.
				OceanRunScene.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			}
			else if (!Call(words[0], words[1..]))
			{
				Console.WriteLine("Unknown command: " + words[0]);
			}
		}
		catch (Exception exception)
		{
			// MethodInfo.Invoke wraps a thrown exception in TargetInvocationException, so the
			// inner message is the useful one.
			Console.WriteLine("Command failed: " + (exception.InnerException ?? exception).Message);
		}
	}

	private static bool Call(string command, string[] args)
	{
		// With no dot, dot is -1, so name is the whole command and no object filter applies;
		// "Shop.Buy" gives dot 4 and name "Buy".
		int dot = command.IndexOf('.');
		string name = command.Substring(dot + 1);
		bool found = false;
		// A static method is invoked once per command, even when several components of its type
		// match.
		HashSet<MethodInfo> staticMethodsCalled = new HashSet<MethodInfo>();
		// A snapshot, since invoked methods may add or destroy scene objects.
		foreach (GameObject gameObject in PlayerLoop.Scene.ToArray())
		{
			if (dot > 0 && command.Substring(0, dot) != gameObject.name)
			{
				continue;
			}
			// The GameObject itself is searched, but only its fields and properties are read,
			// because methods run only on components.
			foreach (object target in gameObject.GetComponents<Component>().Prepend<object>(gameObject))
			{
				foreach (MemberInfo member in target.GetType().GetMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
				{
					MethodInfo method = member as MethodInfo;
					if (method == null)
					{
						object value = member is FieldInfo ? ((FieldInfo)member).GetValue(target) : ((PropertyInfo)member).GetValue(target);
						Console.WriteLine(gameObject.name + "." + target.GetType().Name + "." + name + " = " + value);
						found = true;
					}
					else if (target is Component && (!method.IsStatic || staticMethodsCalled.Add(method)))
					{
						// A method with any parameters gets the argument words as one string
						// array.
						method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { args });
						found = true;
					}
				}
			}
		}
		return found;
	}
}
