/*
 * Debug helpers whose calls are removed unless TOAST_DEBUG is defined; AssertMsg logs its message
 * and then throws a bare Exception.
 */
using System;
using System.Diagnostics;
using UnityEngine;

namespace Toast {
	internal class DebugUtils
	{
		[Conditional("TOAST_DEBUG")]
		public static void AssertMsg(bool condition, string messageString)
		{
			if(condition == false) {
				UnityEngine.Debug.Log(messageString);
				throw new Exception();
			}
		}
		
		[Conditional("TOAST_DEBUG")]
		public static void Log(string category, string debugString)
		{
			KGFDebug.LogDebug(debugString, category);
			UnityEngine.Debug.Log("* " + category + " * " + debugString);
		}
	}
}
