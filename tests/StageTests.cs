// The jobs of the stage scenes, through the scripts as the example's scenes join them. The game
// keeps its state in statics, so no two tests run at once.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StageTests
{
	[Fact]
	public void StageSelectOpensStageOneThroughPreload()
	{
		Scenes.Register();
		Application.LoadLevel("MainMenu");
		Host.Step();
		Scenes.Click(Scenes.MenuButton(1));
		Assert.Equal(1, Menu1.levelgo);
		Assert.NotNull(GameObject.Find("Preload"));
		Host.Step();
		Host.Step();
		Assert.Equal(1, Level1.level);
	}
}
