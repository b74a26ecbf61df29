using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Pruebas {
	/// <summary>
	/// Through the top-down camera this is world x 300, z 300, which is on the floor box and
	/// outside the UI box spanning x 0 to 200, z 575 to 675.
	/// </summary>
	static readonly Vector2 piso = new Vector2 (300, 300);

	/// <summary>
	/// Throws if no active object has that name, since Find then gives null.
	/// </summary>
	static T Buscar<T> (string nombre) {
		return GameObject.Find (nombre).GetComponent<T> ();
	}

	/// <summary>
	/// The second frame runs the Start methods of the scene that Cargar built at the end of its own
	/// frame.
	/// </summary>
	static void Mapa () {
		Programa.Cargar ("mapa");
		Programa.Correr (Time.deltaTime);
	}

	[Fact]
	public void TituloEscalaLaResolucionYMuestraElTexto () {
		Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
		Programa.Cargar ("menu");
		Programa.Correr (Time.deltaTime);
		Assert.Equal (new[] { 1200, 675 }, new[] { Screen.width, Screen.height });
		Assert.True (Screen.fullScreen);
		Assert.NotNull (GameObject.Find ("Text"));
	}

	[Fact]
	public void PonerlaCargaElMapa () {
		Programa.Cargar ("menu");
		Buscar<controlResolucion> ("Boton").ponerla ();
		Programa.Correr (Time.deltaTime);
		Assert.Null (GameObject.Find ("Boton"));
		Assert.NotNull (GameObject.Find ("controlDif"));
	}

	[Fact]
	public void LosSpawnersCreanZombiesSoloConCrearZombies () {
		Programa.Cargar ("mapa");
		var control = Buscar<controlDificultad> ("controlDif");
		control.crearZombies = false;
		Programa.Correr (3);
		Assert.DoesNotContain (GameObject.scene, g => g.name.StartsWith ("zombie "));
		control.crearZombies = true;
		Programa.Correr (1.5f);
		foreach (var spawner in new[] { "spawnIzquierdo", "spawnDerecho" })
			Assert.InRange (Buscar<MaloMovimiento> ("zombie " + spawner + " 0").velocidad, control.velMin, control.velMax);
		// Each spawned zombie's Start adds one; the zombie from spawnDerecho at (1200, 0, 675) has
		// moved toward the player at (600, 1, 340), so both x and z fell.
		Assert.Equal (2, control.cantidadZombies);
		var zombie = GameObject.Find ("zombie spawnDerecho 0").transform.position;
		Assert.True (zombie.x < 1200 && zombie.z < 675);
	}

	[Fact]
	public void UnToqueEnElPisoLanzaUnaBotella () {
		Mapa ();
		Programa.Tocar (piso, 0);
		var bote = GameObject.Find ("bote0").transform;
		Assert.Equal (GameObject.Find ("mano").transform.position, bote.position);
		// From the hand at (610, 1.5, 340) the target is about 313 units away; at 8 units per
		// frame the bottle arrives within 40 frames.
		Programa.Correr (1);
		Assert.Equal (new Vector3 (300, 1, 300), bote.position);
		Assert.Equal (149, Buscar<lanzarBotellas> ("personaje").botellas);
		Assert.Equal ("149", Buscar<Text> ("cantBotellas").text);
	}

	[Fact]
	public void ControlSonidosCortaOEspera () {
		Mapa ();
		var sonidos = Buscar<controlSonidos> ("Sonidos");
		var fuente = Buscar<AudioSource> ("Sonidos");
		sonidos.audioLanzar ();
		var lanzado = fuente.clip;
		Assert.Contains (lanzado, new[] { 2, 3, 4 }.Select (i => sonidos.sonidos[i]));
		sonidos.audioGolpeado ();
		Assert.Same (lanzado, fuente.clip);
		sonidos.audioBotella ();
		Assert.Same (sonidos.sonidos[1], fuente.clip);
		sonidos.audioVida ();
		Assert.Same (sonidos.sonidos[7], fuente.clip);
		// Clips last one second, so after 1.1 s nothing plays and audioGolpeado can start its own
		// clip.
		Programa.Correr (1.1f);
		sonidos.audioGolpeado ();
		Assert.Contains (fuente.clip, new[] { sonidos.sonidos[0], sonidos.sonidos[5] });
	}

	[Fact]
	public void SonidosZombiesSoloConZombiesEnJuego () {
		Programa.Cargar ("mapa");
		var control = Buscar<controlDificultad> ("controlDif");
		control.crearZombies = false;
		Programa.Correr (10);
		var fuente = Buscar<AudioSource> ("sonidosZombies");
		Assert.Null (fuente.clip);
		control.cantidadZombies = 1;
		Programa.Correr (8);
		Assert.Contains (fuente.clip, Buscar<sonidosZombies> ("sonidosZombies").sonidos);
	}

	[Fact]
	public void NoLanzaSinBotellasEnUIConElDedoDeMovimientoNiCon90 () {
		Mapa ();
		var lanzador = Buscar<lanzarBotellas> ("personaje");
		var control = Buscar<controlDificultad> ("controlDif");
		// The ray from the camera at height 50 meets the UI box top (y 5.5) at distance 44.5,
		// before the floor top at 49.5, so this tap hits UI.
		Programa.Tocar (new Vector2 (100, 625), 0);
		control.dedoMovimiento = 1;
		Programa.Tocar (piso, 0);
		control.dedoMovimiento = 90;
		Programa.Tocar (piso, 1);
		Assert.Equal (150, lanzador.botellas);
		control.dedoMovimiento = 1;
		Programa.Tocar (piso, 1);
		Assert.Equal (149, lanzador.botellas);
		Programa.Correr (0.3f);
		lanzador.botellas = 0;
		Programa.Tocar (piso, 1);
		Assert.Null (GameObject.Find ("bote1"));
	}

	[Fact]
	public void UnLanzamientoCada025sYElSonidoUnaVezCada10s () {
		Mapa ();
		var lanzador = Buscar<lanzarBotellas> ("personaje");
		var fuente = Buscar<AudioSource> ("Sonidos");
		Programa.Tocar (piso, 0);
		Assert.True (fuente.isPlaying);
		Programa.Tocar (piso, 0);
		Assert.Equal (149, lanzador.botellas);
		Programa.Correr (0.24f);
		Programa.Tocar (piso, 0);
		Assert.Equal (148, lanzador.botellas);
		Programa.Correr (1);
		Programa.Tocar (piso, 0);
		Assert.Equal (147, lanzador.botellas);
		Assert.False (fuente.isPlaying);
		// The earlier taps came 0.28 s and 1.3 s after the first throw with no new sound; this one
		// comes 10.32 s after it.
		Programa.Correr (9);
		Programa.Tocar (piso, 0);
		Assert.True (fuente.isPlaying);
	}
}
