/*
 * Pushes a circle along local x by a slider value while the game runs, and lets it drain inward
 * after game over. Trigger contacts decide play: atoms, power-ups and objects sharing this
 * object's tag are scored, animated and voiced through ManagerdeJuego.instance, while enemies and
 * any other tag end the game. Animaciones and sfx share indices: 0 atom, 1 same tag, 2 power-up, 3
 * game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class PushCircle : MonoBehaviour
{
    public Slider miValor;
    float distanciaInicio;
    float xPos;



    public GameObject[] Animaciones;
    public AudioClip[] sfx;
    AudioSource myAudio;
    float ultimoValor;
    public int mDir = 1;

    private void Awake()
    {
        // The slider starts at the object's distance from the world origin.
        distanciaInicio = Vector3.Distance(Vector3.zero, transform.position);
        miValor.value = distanciaInicio;
        myAudio = GetComponent<AudioSource>();
    }
    private void FixedUpdate()
    {
        if (ManagerdeJuego.instance.enJuego)
        {
            // An mDir of -1 mirrors the circle to the opposite side, and y is always reset to 0.
            transform.localPosition = new Vector3(miValor.value * mDir, 0);
            ultimoValor = miValor.value;
        }
        else
        {
            // After game over, the last value shrinks by 0.3 per second of physics time and can go
            // below zero.
            ultimoValor -= Time.deltaTime * 0.3f;
            transform.localPosition = new Vector3(ultimoValor * mDir, 0);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Atomo")
        {
            // The hit collider's parent is handed back with a kind code (0 atom, 1 power-up, 2
            // same tag) before the child is destroyed.
            ManagerdeJuego.instance.ReagregarElementos(other.transform.parent.gameObject, 0);
            Destroy(other.gameObject);
            Instantiate(Animaciones[0], gameObject.transform);
            ManagerdeJuego.instance.ContadorDeScore(ManagerdeJuego.instance.valorAtomo);
            ReproduceAudio(0);
        }
        else if (other.tag == "Enemigo")
        {
            TerminarJuego();
            return;
        }
        else if (other.tag == "PowerUp")
        {
            ManagerdeJuego.instance.ReagregarElementos(other.transform.parent.gameObject, 1);
            Destroy(other.gameObject);
            Instantiate(Animaciones[2], gameObject.transform);

            ManagerdeJuego.instance.ContadorDeScore(ManagerdeJuego.instance.valorPowerUp);
            ReproduceAudio(2);

        }
        else if(other.tag == tag)
        {
            // A match with this circle's own tag also adds time and raises the shared rotation
            // speed.
            ManagerdeJuego.instance.AgregarTiempo();
            ManagerdeJuego.instance.ReagregarElementos(other.transform.parent.gameObject, 2);

            Destroy(other.gameObject);
            Instantiate(Animaciones[1], gameObject.transform);
            ManagerdeJuego.instance.ContadorDeScore(ManagerdeJuego.instance.valorSelf);
            ReproduceAudio(1);
            //Y aumentar la velocidad de rotacion
            ManagerdeJuego.instance.VelocidaddeRotacion += 1;
        }
        else
        {
            TerminarJuego();
            return;
        }
    }

    /// <summary>
    /// Leaves the death animation at a world position rather than as a child, hides the sprite and
    /// tells the manager. It then removes this script at once, so no further triggers or movement
    /// run, while the object itself stays for five seconds.
    /// </summary>
    void TerminarJuego()
    {
            Instantiate(Animaciones[3],gameObject.transform.position, Quaternion.identity);
            ReproduceAudio(3);

            GetComponent<SpriteRenderer>().enabled = false;
            ManagerdeJuego.instance.GameOver();
            Destroy(gameObject,5f);
            Destroy(this);
    }

    void ReproduceAudio(int numAudio)
    {
        // Each sfx index must be in range, and swapping the clip then calling Play restarts
        // playback with the new sound.
        myAudio.clip = sfx[numAudio];
        myAudio.Play();
    }
}
