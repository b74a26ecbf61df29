using UnityEngine;

public class controlDificultad : MonoBehaviour {
	public bool crearZombies = true;
	public float velMin = 1;
	public float velMax = 3;
	public float zombiesMin = 2;
	public float zombiesMax = 5;
	// fingerId+1 of the finger that moves the player: 0 none, 90 stops every throw.
	public int dedoMovimiento;
	public int cantidadZombies;
}
