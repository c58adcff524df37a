// Stand-in for Unity's UI and scene modules: the members that the scripts and the start call.
using System;
using System.Linq;

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    // The start registers its scenes here in build order.
    public static class SceneManager
    {
        public static (string name, Action construir)[] escenas;
        static int activa;

        public static (string name, Action construir) GetActiveScene() => escenas[activa];

        public static void LoadScene(string nombre) => LoadScene(Array.FindIndex(escenas, e => e.name == nombre));

        public static void LoadScene(int indice)
        {
            activa = indice;
            Motor.objetos.ToList().ForEach(Motor.Quitar);
            Motor.porDestruir.Clear();
            escenas[indice].construir();
            Motor.objetos.ToList().ForEach(o => o.SendMessage("Awake"));
        }
    }
}
