using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	[Fact]
	public void TapOnTheMenuStartsARun()
	{
		Levels.Register();
		Engine.Open("Menu");
		Program.Wait(1);
		Program.Click("Tap");
		Program.Wait(120);
		Assert.True(PONMenu.playing);
	}
}
