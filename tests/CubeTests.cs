/*
 * Runs one cube script a frame at a time, reading its logged step lines: counts the still frames
 * before step1, records the step order until logging stops, and expects identity rotation before
 * the counter runs again.
 */
using UnityEngine;

public class CubeTests
{
	[Theory]
	[InlineData("cube1", 400)]
	[InlineData("cube2", 240)]
	[InlineData("cube4", 320)]
	[InlineData("cube5", 160)]
	[InlineData("cube7", 380)]
	[InlineData("cube9", 80)]
	public void WaitsForTheCounterThenRunsTheSixStepsAndResets(string name, int limit)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		var scripts = new[] { Host.Create(name) };
		var transform = Host.Target(scripts[0]).transform;
		// Zero frames: only Start runs.
		Host.Run(scripts, 0);
		string[] Frame()
		{
			// Cleared first so the split sees only this frame's lines.
			output.GetStringBuilder().Clear();
			Host.Run(scripts, 1, start: false);
			return output.ToString().Split('\n').Where(line => line.StartsWith("step")).ToArray();
		}
		// Runs the still frames, then the frame that turns; returns how many frames stood still.
		int WaitsForTheCounter()
		{
			string[] steps;
			int still = 0;
			// Ends at the first frame that logs a step; still then holds how many frames came
			// before it.
			for (; (steps = Frame()).Length == 0; still++)
			{
				Assert.True(still < limit + 1, "the counter did not fire");
				Assert.Equal(Quaternion.identity, transform.rotation);
			}
			Assert.StartsWith("step1", steps[0]);
			Assert.Equal(0, transform.eulerAngles.x, 0.001);
			Assert.Equal(2, transform.eulerAngles.y, 0.001);
			Assert.Equal(0, transform.eulerAngles.z, 0.001);
			return still;
		}

		Assert.Equal(limit + 1, WaitsForTheCounter());

		var order = new List<string> { "step1" };
		int frames = 0;
		for (string[] steps; (steps = Frame()).Length > 0; Assert.True(++frames < 2000, "the steps did not end"))
			foreach (var step in steps.Select(line => line[..5]))
				if (step != order[^1])
					order.Add(step);
		Assert.Equal(new[] { "step1", "step2", "step3", "step4", "step5", "step6" }, order);
		Assert.Equal(Quaternion.identity, transform.rotation);
		WaitsForTheCounter();
	}
}
