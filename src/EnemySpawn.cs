/*
 * Spawns copies of the enemy prefab at this object's position on a self-repeating timer. Spawn
 * delay and speed ranges come from the controlDificultad component on the "controlDif" object.
 */
using UnityEngine;

public class EnemySpawn : MonoBehaviour {
	private controlDificultad dificultad;
	public Object enemigo;
	private Object instancia;
	private MaloMovimiento movimiento;
	private int id;

	void Start () {
		dificultad = GameObject.Find ("controlDif").GetComponent<controlDificultad>();
		aparecerEnemigo();

	}

	/// <summary>
	/// Every call schedules itself again with Invoke, so the loop never ends. While crearZombies is
	/// false it only checks again every 2 seconds.
	/// </summary>
	private void aparecerEnemigo(){
		if(dificultad.crearZombies){
			instancia = Instantiate(enemigo,transform.position,Quaternion.identity);
			instancia.name="zombie "+gameObject.name+" "+id;
			// The copy is looked up again by the name just given to it, this spawner's name plus a
			// counter, so its MaloMovimiento can receive the random speed.
			GameObject amigo = GameObject.Find("zombie "+gameObject.name+" "+ id);
			id++;
			float velocidad = Random.Range(dificultad.velMin,dificultad.velMax);
			movimiento = amigo.GetComponent<MaloMovimiento>();
			movimiento.velocidad = velocidad;
			float tiempoCrearZombie = Random.Range(dificultad.zombiesMin,dificultad.zombiesMax);
			Invoke("aparecerEnemigo",tiempoCrearZombie);
		}

		else
		{
			Invoke("aparecerEnemigo",2f);
		}
	}
}
