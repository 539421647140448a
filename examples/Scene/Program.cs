// Does the Unity engine's part for the cube scripts: makes each named script and its GameObject,
// calls Start, then Update once a frame, and prints where each GameObject ends up.
// Usage: dotnet run --project examples/Scene -- FRAMES NAME...
using System.Globalization;
using System.Reflection;
using UnityEngine;

if (args.Length < 2 || !int.TryParse(args[0], out int frames))
{
	Console.Error.WriteLine("usage: Scene FRAMES NAME...   (NAME: cube1 cube2 cube4 cube5 cube7 cube9)");
	return 2;
}
var scripts = args.Skip(1).Select(Host.Create).ToList();
Host.Run(scripts, frames);
foreach (var script in scripts)
{
	var transform = Host.Target(script).transform;
	Console.WriteLine($"{script.GetType().Name} eulerAngles {Show(transform.eulerAngles)} localScale {Show(transform.localScale)} position {Show(transform.position)}");
}
return 0;

static string Show(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3})", v.x, v.y, v.z);

/// <summary>The host loop, as the engine runs a scene.</summary>
public static class Host
{
	const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

	/// <summary>Makes the script of that class and a GameObject for its public field, as the Inspector would.</summary>
	public static MonoBehaviour Create(string name)
	{
		var type = typeof(cube1).Assembly.GetType(name);
		if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
			throw new ArgumentException($"no script named {name}");
		var script = (MonoBehaviour)Activator.CreateInstance(type)!;
		TargetField(type).SetValue(script, new GameObject());
		return script;
	}

	/// <summary>The GameObject that the script drives.</summary>
	public static GameObject Target(MonoBehaviour script) => (GameObject)TargetField(script.GetType()).GetValue(script)!;

	/// <summary>Calls each script's Start, then each one's Update once a frame, at 60 frames a second.</summary>
	public static void Run(IList<MonoBehaviour> scripts, int frames, bool start = true)
	{
		Time.deltaTime = 1f / 60;
		if (start)
			foreach (var script in scripts)
				Call(script, "Start");
		for (int frame = 0; frame < frames; frame++)
			foreach (var script in scripts)
				Call(script, "Update");
	}

	// Start and Update may be private, so they are found by name, as the engine does.
	static void Call(MonoBehaviour script, string method) => script.GetType().GetMethod(method, Members)!.Invoke(script, null);

	static FieldInfo TargetField(Type type) => type.GetFields(BindingFlags.Public | BindingFlags.Instance).Single(f => f.FieldType == typeof(GameObject));
}
