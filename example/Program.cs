// The start: does the engine's part. Builds the scenes in code, runs typed commands, prints status.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static AudioClip[] sfx;

    public static void Main()
    {
        Iniciar();
        string linea;
        // Runs until salir calls Application.Quit or input ends, printing one status line after
        // each command.
        while (!Application.cerrada && (linea = Console.ReadLine()) != null)
        {
            Ejecutar(linea.Trim());
            Console.WriteLine(Estado());
        }
    }

    public static void Iniciar()
    {
        // Scene 0 is the menu and holds only the scene controller. LoadScene removes every object,
        // runs the builder, then sends Awake to all the new objects.
        SceneManager.escenas = new (string, Action)[] { ("Menu", () => Nuevo<CT_escenas>()), ("Nivel1", Nivel1) };
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// With prefab true the object stays out of the scene list, so Hallar and the frames skip it
    /// and only copies made by Instantiate take part.
    /// </summary>
    static T Nuevo<T>(string tag = "", bool prefab = false) where T : Component, new() => new GameObject(prefab) { tag = tag }.AddComponent<T>();

    static void Nivel1()
    {
        Nuevo<CT_escenas>();
        var brazo = Nuevo<_Rotar>();
        var slider = Nuevo<Slider>();
        slider.gameObject.AddComponent<Slide_Comportamiento>();
        sfx = "0123".Select(i => new AudioClip()).ToArray();
        foreach (var (mDir, tag) in new[] { (1, "Rojo"), (-1, "Azul") })
        {
            var circulo = Nuevo<PushCircle>(tag);
            circulo.transform.parent = brazo.transform;
            // Rojo sits 2 units right of the arm's pivot and Azul 2 units left, so turning the arm
            // swings both.
            circulo.transform.localPosition = new Vector3(2 * mDir, 0);
            circulo.mDir = mDir;
            circulo.miValor = slider;
            circulo.Animaciones = "0123".Select(i => Nuevo<AnimComportamiento>("Efecto" + i, true).gameObject).ToArray();
            Array.ForEach(circulo.Animaciones, a => a.transform.position = Vector3.forward);
            circulo.sfx = sfx;
            circulo.gameObject.AddComponent<AudioSource>();
            circulo.gameObject.AddComponent<SpriteRenderer>();
        }
        var manager = Nuevo<ManagerdeJuego>();
        manager.brazo = brazo;
        manager.elementos = "Atomo PowerUp Rojo".Split().Select(t => Nuevo<Collider2D>(t, true).gameObject).ToArray();
        foreach (var tag in "Atomo PowerUp Enemigo Rojo Azul".Split())
        {
            Nuevo<Collider2D>(tag).transform.parent = new GameObject().transform;
        }
        Nuevo<JugadorMecanica>().Wave = new GameObject(true) { tag = "Wave" };
        var grid = Nuevo<AddArrayForPoints>();
        grid.numeroColumnas = new Vector2(2, 3);
        grid._CuboGrid = new GameObject(true) { tag = "Cubo" };
        var gravedad = Nuevo<_ctrGrav>();
        gravedad.transform.position = new Vector3(3, 4);
        gravedad.Planeta = Nuevo<Rigidbody2D>().transform;
    }

    /// <summary>
    /// Searches scene objects in creation order. The default tag matches untagged objects, and the
    /// result is null when no object with that tag has a T.
    /// </summary>
    public static T Hallar<T>(string tag = "") => Motor.objetos.Where(o => o.tag == tag).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    public static void Ejecutar(string comando)
    {
        var elemento = Hallar<Collider2D>(comando);
        // Each command is also a key press for the next frame: "d" becomes key D and "clic"
        // becomes mouse button 1.
        Input.pulsados.Add(comando == "clic" ? "boton1" : comando.ToUpper());
        if (comando.StartsWith("nivel "))
        {
            Hallar<CT_escenas>().CargarNivel(int.Parse(comando.Substring(6)));
        }
        if (comando == "reiniciar")
        {
            Hallar<CT_escenas>().ReiniciarEscena();
        }
        if (comando == "salir")
        {
            Hallar<CT_escenas>().TerminarJuego();
        }
        if (comando == "empuja")
        {
            Hallar<Slide_Comportamiento>()?.SlideComp();
        }
        if (comando == "entra")
        {
            Hallar<JugadorMecanica>()?.gameObject.SendMessage("OnTriggerEnter2D", new Collider2D());
        }
        if (elemento != null)
        {
            // A command naming a scene element's tag makes the Rojo circle touch it. Asking for a
            // SpriteRenderer picks the circle rather than the Rojo-tagged element.
            Hallar<SpriteRenderer>("Rojo")?.gameObject.SendMessage("OnTriggerEnter2D", elemento);
        }
        // A number runs that many frames and anything else runs one: "10" advances 10 × 0.02 = 0.2
        // s, and 0 or less runs none.
        for (int i = int.TryParse(comando, out int n) ? n : 1; i > 0; i--)
        {
            Motor.Fotograma();
        }
    }

    public static string Estado()
    {
        var m = ManagerdeJuego.instance;
        string escena = SceneManager.GetActiveScene().name;
        int Contar(string tag) => Motor.objetos.Count(o => o.tag.StartsWith(tag));
        string Circulo(string tag) => Hallar<SpriteRenderer>(tag)?.transform.position.ToString() ?? "ido";
        // The menu shows only its name. Circulo gives "ido" once a circle is gone, and Contar
        // matches tag prefixes, so copies of Efecto0 to Efecto3 all count.
        return escena == "Menu" ? escena : $"{escena} | jugador {Hallar<JugadorMecanica>().transform.position} waves {Contar("Wave")}"
            + $" | cubos {Contar("Cubo")} | score {m.score} tiempo {m.tiempo:F2} enJuego {m.enJuego} | slider {Hallar<Slider>().value:F3}"
            + $" | brazo {m.brazo.transform.angulo:F1} vel {m.VelocidaddeRotacion} | Rojo {Circulo("Rojo")} Azul {Circulo("Azul")}"
            + $" | efectos {Contar("Efecto")} sonido {Array.IndexOf(sfx, Hallar<AudioSource>("Rojo")?.ultimo)} | fuerza {Hallar<Rigidbody2D>().fuerza}";
    }
}
