// Stand-in for the Standard Assets' on-screen pad input (UnityStandardAssets.CrossPlatformInput):
// the host, as the pad, sets axes and buttons; the scripts read what it last set.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		internal static readonly Dictionary<string, float> values = new Dictionary<string, float>();
		public static void SetAxis(string name, float value) => values[name] = value;
		public static void SetButtonDown(string name) => values[name] = 1f;
		public static void SetButtonUp(string name) => values[name] = 0f;
		public static float GetAxis(string name) => values.TryGetValue(name, out var v) ? v : 0f;
		public static bool GetButton(string name) => GetAxis(name) != 0f;
	}
}
