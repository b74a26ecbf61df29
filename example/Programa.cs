// Plays Unity's part: builds the two scenes as the editor laid them out, loads "menu", clicks the
// title button and plays "mapa", tapping the given screen points in turn every 0.5 s.
// Usage: dotnet run --project example -- 1920x1080 300,300 500,400
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Programa {
	public static void Main (string[] args) {
		var pantalla = args[0].Split ('x');
		Screen.currentResolution = new Resolution { width = int.Parse (pantalla[0]), height = int.Parse (pantalla[1]) };
		Cargar ("menu");
		Correr (Time.deltaTime);
		GameObject.Find ("Boton").GetComponent<controlResolucion> ().ponerla ();
		Correr (Time.deltaTime);
		var toques = args.Skip (1).Select (a => a.Split (',')).Select (p => new Vector2 (float.Parse (p[0]), float.Parse (p[1]))).ToArray ();
		for (int i = 0; i < 40; i++) {
			if (toques.Length > 0) Tocar (toques[i % toques.Length], 0);
			Correr (toques.Length > 0 ? 0.48f : 0.5f);
		}
		Console.WriteLine ("bottles left: " + GameObject.Find ("personaje").GetComponent<lanzarBotellas> ().botellas);
		Console.WriteLine ("zombies spawned: " + string.Join (", ", GameObject.scene.Where (g => g.name.StartsWith ("zombie ")).Select (g => g.name)));
	}

	// Registers both scenes and loads one: the scene is built at the end of this frame, its Start calls run in the next.
	public static void Cargar (string nivel) {
		Application.levels["menu"] = Menu;
		Application.levels["mapa"] = Mapa;
		Application.LoadLevel (nivel);
		Correr (Time.deltaTime);
	}

	public static void Correr (float segundos) {
		for (int i = 0; i < Math.Round (segundos / Time.deltaTime); i++) Application.Frame ();
	}

	// A touch held for one frame.
	public static void Tocar (Vector2 punto, int dedo) {
		Input.touches = new[] { new Touch { fingerId = dedo, position = punto } };
		Correr (Time.deltaTime);
		Input.touches = new Touch[0];
	}

	static void Menu () {
		var texto = new GameObject ("Text");
		texto.AddComponent<Text> ();
		texto.AddComponent<Animator> ();
		new GameObject ("Boton").AddComponent<controlResolucion> ();
	}

	static void Mapa () {
		new GameObject ("controlDif").AddComponent<controlDificultad> ();
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (600, 50, 340);
		Caja ("piso", "Piso", new Vector3 (600, 0, 340), new Vector3 (4000, 1, 4000));
		Caja ("cantBotellas", "UI", new Vector3 (100, 5, 625), new Vector3 (200, 1, 100)).AddComponent<Text> ();
		var sonidos = new GameObject ("Sonidos");
		sonidos.AddComponent<AudioSource> ();
		sonidos.AddComponent<controlSonidos> ().sonidos = Clips ("golpeado1", "botella", "lanzar1", "lanzar2", "lanzar3", "golpeado2", "sonido6", "vida");
		var gemidos = new GameObject ("sonidosZombies");
		gemidos.AddComponent<AudioSource> ();
		var zombies = gemidos.AddComponent<sonidosZombies> ();
		zombies.sonidos = Clips ("gemido1", "gemido2", "gemido3");
		zombies.tiempoSonido = 8;
		var zombie = Prefab ("zombie");
		zombie.AddComponent<MaloMovimiento> ();
		var bote = Prefab ("bote");
		bote.AddComponent<moverBotella> ();
		var personaje = new GameObject ("personaje");
		personaje.transform.position = new Vector3 (600, 1, 340);
		personaje.AddComponent<lanzarBotellas> ().botella = bote;
		personaje.AddComponent<controlPErsonaje> ();
		personaje.AddComponent<Animator> ();
		personaje.AddComponent<Rigidbody> ();
		new GameObject ("mano").transform.position = new Vector3 (610, 1.5f, 340);
		new GameObject ("spawnIzquierdo").AddComponent<EnemySpawn> ().enemigo = zombie;
		var derecho = new GameObject ("spawnDerecho");
		derecho.transform.position = new Vector3 (1200, 0, 675);
		derecho.AddComponent<EnemySpawn> ().enemigo = zombie;
	}

	static GameObject Caja (string nombre, string capa, Vector3 centro, Vector3 tamano) {
		var caja = new GameObject (nombre) { layer = LayerMask.NameToLayer (capa) };
		caja.transform.position = centro;
		caja.AddComponent<BoxCollider> ().size = tamano;
		return caja;
	}

	// Art and sound are missing: each clip is a blank placeholder, one second long.
	static AudioClip[] Clips (params string[] nombres) {
		return nombres.Select (n => new AudioClip { name = n, length = 1 }).ToArray ();
	}

	static GameObject Prefab (string nombre) {
		var prefab = new GameObject (nombre);
		prefab.SetActive (false);
		return prefab;
	}
}
