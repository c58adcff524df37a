/*
 * Keeps the round's score and countdown. Awake publishes the instance through the static field,
 * and each Update while enJuego lowers tiempo by the frame step and ends the round at zero or
 * below. Its public methods add points, extra time or replacement elements.
 */
using UnityEngine;

public class ManagerdeJuego : MonoBehaviour
{
    public static ManagerdeJuego instance;
    public bool enJuego = true;
    public int score;
    public int valorAtomo = 1;
    public int valorPowerUp = 5;
    public int valorSelf = 2;
    public float tiempo = 30f;
    public float tiempoExtra = 5f;
    public _Rotar brazo;
    // Element prefabs by kind: 0 atom, 1 power-up, 2 same colour.
    public GameObject[] elementos;

    public float VelocidaddeRotacion
    {
        get => brazo.VelocidaddeRotacion;
        set => brazo.VelocidaddeRotacion = value;
    }

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        if (enJuego)
        {
            tiempo -= Time.deltaTime;
            if (tiempo <= 0)
            {
                GameOver();
            }
        }
    }

    public void ContadorDeScore(int valor)
    {
        score += valor;
    }

    public void AgregarTiempo()
    {
        tiempo += tiempoExtra;
    }

    public void GameOver()
    {
        enJuego = false;
    }

    public void ReagregarElementos(GameObject padre, int tipo)
    {
        // Copies the prefab of kind tipo under padre at the prefab's own local position; a tipo
        // outside elementos throws.
        Instantiate(elementos[tipo], padre.transform);
    }
}
