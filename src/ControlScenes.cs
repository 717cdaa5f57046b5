/*
 * Button handlers for scene changes: one loads a scene by name and salir only logs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlScenes : MonoBehaviour {
	
	public void cambiarEscena(string nombre){
        print("Cambiando a la escena" + nombre);
                 SceneManager.LoadScene (nombre);
	}
	public void salir(){
		print ("saliendo..");
	}
}
