/*
 * Scene hooks that load a scene by build index, reload the active scene by name, or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CT_escenas : MonoBehaviour
{
   public void CargarNivel(int NivelNum)
    {
        SceneManager.LoadScene(NivelNum);
    }

    public void ReiniciarEscena()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void TerminarJuego()
    {
        Application.Quit();
    }
}
