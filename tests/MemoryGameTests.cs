/*
 * Checks the memory game, in which the city flashes buildings in the order held in
 * Secuencia.nombres and the player taps them back. The constructor clears the static counters,
 * builds a city with four tappable buildings, a Play button, score labels and a hidden Repeat,
 * then taps Play and runs half a second, so each test starts just after Play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MemoryGameTests : Host
{
	Secuencia sec;
	GameObject play, repeat;
	/// <summary>
	/// Index 0 stays empty so that a building number from the sequence, 1 to 4, indexes its mesh
	/// directly.
	/// </summary>
	GameObject[] mallas = new GameObject[5];
	Text puntos, final;

	public MemoryGameTests()
	{
		BuildingClick.contadorEjecucion = 0;
		PlayGame.pulsado = false;
		Obj("Botontop:polySurface1").AddComponent<MeshRenderer>();
		GameObject ciudad = Obj("Ciudad");
		Clips(ciudad, 1f, "Flash");
		sec = ciudad.AddComponent<Secuencia>();
		GameObject chispa = Obj("Chispa");
		Player.Prefab(chispa);
		sec.particles = chispa;
		puntos = With<Text>("Puntos");
		sec.labelCounter = puntos.gameObject;
		play = Solid("Play");
		Clips(play, 0.5f, "ButtonAnimation");
		play.AddComponent<PlayGame>().secuency = ciudad;
		sec.playButton = play;
		GameObject rock = Obj("RockMan");
		Clips(rock, 1f, "Welldone_T1_L2", "ErrorT1_L2", "ReposoT1_L2");
		final = With<Text>("Final");
		repeat = Obj("Repeat");
		repeat.SetActive(false);
		for (int i = 1; i <= 4; i++)
		{
			mallas[i] = Solid("malla" + i, ciudad);
			BuildingClick b = mallas[i].AddComponent<BuildingClick>();
			b.animationName = "Flash";
			b.Parent = ciudad;
			b.RockMan = rock;
			b.parBien = b.parMal = chispa;
			b.labelCounterFinal = final.gameObject;
			b.repeat = repeat;
		}
		Player.Frame();
		Player.Tap(play);
		Player.Run(0.5f);
	}

	/// <summary>
	/// Pedido gives the building asked for at step i.
	/// </summary>
	GameObject Pedido(int i) => mallas[(int)Secuencia.nombres[i]];
	/// <summary>
	/// Otro gives the next building around, so it never matches the one asked for: 2 gives 3, and 4
	/// gives 4 % 4 + 1 = 1.
	/// </summary>
	GameObject Otro(int i) => mallas[(int)Secuencia.nombres[i] % 4 + 1];

	[Fact]
	public void Job17_PlayFlashesTheSequenceAndRepeatingItRaisesTheScore()
	{
		Assert.False(play.GetComponent<Collider>().enabled);
		Assert.Equal("0", puntos.text);
		Assert.Equal(2, Secuencia.nombres.Count);

		Player.Run(2f);
		Assert.Equal(1, Pedido(0).transform.childCount);
		Player.Tap(Pedido(0));
		Player.Frame();
		Assert.Equal("1", puntos.text);
		Assert.Equal(3, Secuencia.nombres.Count);

		// The second flash waits a second more: taps meanwhile are ignored.
		Player.Run(2.5f);
		Player.Tap(Pedido(0));
		// The tap made during the wait leaves the round counter at 0.
		Assert.Equal(0, Secuencia.contadorRonda);
		Player.Run(0.6f);
		Player.Tap(Pedido(0));
		Player.Tap(Pedido(1));
		Player.Frame();
		Assert.Equal("2", puntos.text);
	}

	[Fact]
	public void WrongBuildingShowsTheScoreAndBringsBackPlay()
	{
		Player.Run(2.1f);
		Player.Tap(Pedido(0));
		Player.Run(3.1f);

		// The final label is written in the current language, Puntos in Spanish and Scored in
		// English, with the score on the next line.
		Traduccion.lenguaje = "Spanish";
		Player.Tap(Otro(0));
		Assert.Equal("Puntos\n1", final.text);
		Assert.Empty(Secuencia.nombres);
		Player.Run(0.2f);
		Assert.True(repeat.activeSelf);
		Assert.False(play.GetComponent<Collider>().enabled);
		// Play takes taps again only about 1.7 s after the mistake.
		Player.Run(1.5f);
		Assert.True(play.GetComponent<Collider>().enabled);
		Assert.True(Secuencia.activacionColor);
		Player.Run(0.5f);
		Assert.False(repeat.activeSelf);

		Traduccion.lenguaje = "English";
		Player.Tap(play);
		Player.Run(2.6f);
		Player.Tap(Otro(0));
		Assert.Equal("Scored\n0", final.text);
	}
}
