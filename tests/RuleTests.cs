using Xunit;
using static Play;

/// <summary>The rules the jobs rest on: taps that must not land, drops that must not count.</summary>
public class RuleTests
{
	[Fact]
	public void TapOnADisabledButtonDoesNothing()
	{
		string output = Commands("""
			load Scene_3
			click Shower_Button Shower_Button
			click tamatoo_Button Tomatoo_Move
			click Shower_Button Shower_Button
			click Shower_Button Shower_Button
			""");
		Assert.Equal(2, Count(output, "Shower_Button is disabled: the tap is ignored"));
		Assert.Equal(1, Count(output, "water_pour (1) AudioSource Play"));
		Assert.Equal(1, Count(output, "shower_particl1 ParticleSystem Play"));
	}

	[Fact]
	public void DropOutsideTheZoneSnapsBackAndCountsNothing()
	{
		string output = Commands("""
			load Scene_9
			wait 3
			item bottle t2
			item bottle (1) t2
			drag bottle 1.37 -0.5
			show bottle
			drag bottle 2 -0.5
			drag bottle (1) 2 -0.5
			show bottle (1)
			""");
		Assert.Contains("bottle: active True, position (-0.68, -0.84, 0.00), local (-0.68, -0.84, 0.00), rotation z 0.00, tag t2, parent none", output);
		Assert.Contains("tag t2, parent box", output);
		Assert.DoesNotContain("box BoxCollider.enabled = False", output);
		// The drag sound starts once and plays on through later drags; each drop into the box plays it anew.
		Assert.Equal(3, Count(output, "short-box-drags-on-wooden-surface_MJ-9uHNO (1) AudioSource Play"));
	}
}
