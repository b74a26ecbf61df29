/*
 * Plays numbered clips from sonidos through one AudioSource for bottle, life, hit and throw
 * events.
 */
using UnityEngine;

public class controlSonidos : MonoBehaviour {

	private AudioSource audio;
	public AudioClip[] sonidos;
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Ignores the request while any clip is playing, so hit and throw sounds never interrupt one
	/// another. audioBotella and audioVida skip this check.
	/// </summary>
	void ponerAudio(int id)
	{
		if(!audio.isPlaying)
		{
			audio.clip = sonidos [id];
			audio.Play();
		}
	}

	public void audioBotella()
	{
		audio.clip = sonidos [1];
		audio.Play ();
	}

	public void audioVida()
	{
		audio.clip = sonidos [7];
		audio.Play ();
	}

	public void audioGolpeado()
	{
		// Random.Range with int bounds excludes the upper bound, so this yields 0 or 1, meaning
		// clip 0 or clip 5.
		int random = Random.Range (0, 2);
		switch(random)
		{
		case 0:
			ponerAudio(0);
			break;
		case 1:
			ponerAudio(5);
			break;
		}
	}

	public void audioLanzar()
	{
		// Yields 0, 1 or 2, which map to clips 3, 4 and 2.
		int random = Random.Range (0,3);
		switch(random)
		{
		case 0:
			ponerAudio(3);
			break;
		case 1:
			ponerAudio(4);
			break;
		case 2:
			ponerAudio(2);
			break;
		}
	}
}
