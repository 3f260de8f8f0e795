/*
 * Taps the room's star, Teo and pencil, and reads what the host shows. It checks the stat panel
 * and profile open and close. It checks a rename is saved and spoken, and an empty name is
 * refused.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RoomTests {
	[Fact]
	public void TheStarShowsTheFiveStatsAndAnyTapClosesIt() {
		Host host = Play.Room();
		User.Teo_Param[3] = 321;
		Assert.True(host.Tap("Star"));
		Assert.Equal(PhaseType.InGame_Star, Main.phase);
		string show = host.Show();
		Assert.Contains("text: Evilness / : 100", show);
		Assert.Contains("text: Magic / : 321", show);
		Assert.Contains("text: Strength / : 100", show);
		// A tap anywhere closes the panel, not only on the star.
		host.TapAt(1, -3);
		Assert.Equal(PhaseType.InGame, Main.phase);
		Assert.DoesNotContain("Evilness", host.Show());
	}

	[Fact]
	public void TheProfileShowsClassNameAndDescriptionAndPutsTeoBack() {
		Host host = Play.Room();
		// Waiting lets Teo move first, so the test can check that closing the profile puts him
		// back where he stood.
		host.Wait(3);
		Vector3 stood = Main.Teo.transform.position;
		Assert.True(host.Tap("Teo"));
		Assert.Equal(PhaseType.InGame_Teo, Main.phase);
		Assert.Contains("text: <size=2>BABY DEVIL TEO</size> /  / A NEW-BORN BABY DEVIL.", host.Show());
		host.TapAt(0, -4);
		Assert.Equal(PhaseType.InGame, Main.phase);
		Assert.InRange(Main.Teo.transform.position.x, stood.x - 0.1f, stood.x + 0.1f);
		Assert.Equal(stood.z, Main.Teo.transform.position.z);
		Assert.DoesNotContain("BABY DEVIL", host.Show());
	}

	[Fact]
	public void ThePencilRenamesTeoAndRefusesAnEmptyName() {
		string save = Play.NewSave();
		Host host = Play.Room(save);
		host.Tap("Teo");
		Assert.True(host.Tap("Pencil"));
		Assert.Equal(PhaseType.InGame_TeoName, Main.phase);
		// The keyboard opens with the current name already filled in.
		Assert.Contains("keyboard: TEO\n", host.Show());
		Assert.True(host.Type("DEVILO"));
		Assert.Equal(PhaseType.InGame_Teo, Main.phase);
		Assert.Equal("DEVILO", User.Teo_Name);
		Assert.Contains("Teo_Name\tstring\tDEVILO", File.ReadAllLines(save));
		Assert.Contains("BABY DEVIL DEVILO</size>", host.Show());

		host.Tap("Pencil");
		// An empty name leaves the old one and shows a message.
		host.Type("");
		Assert.Equal("DEVILO", User.Teo_Name);
		Assert.Contains("message: NAME SHOULD CONTAIN / AT LEAST ONE LETTER.", host.Show());

		host.TapAt(0, -4);
		// Teo's speech is checked for up to 300 seconds until one line holds the new name.
		for (int i = 0; i < 300 && !Main.Speak_Text.text.Contains("DEVILO"); i++) host.Wait(1);
		Assert.Equal("MY GREAT NAME IS DEVILO! REMEMBER THIS!", Main.Speak_Text.text);
	}
}
