// Stand-in for the Unity engine: the members that the scripts and the start call. Motor does the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// The rotation is ignored here, unlike Unity, which gives the copy that rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Motor.Copiar(original, null, position);
    public static GameObject Instantiate(GameObject original, Transform parent) => Motor.Copiar(original, parent, original.transform.localPosition);
    public static void Destroy(Object obj, float t = 0f) => Motor.porDestruir.Add((obj, Motor.cuadro + (int)Math.Round(t / Time.deltaTime)));
}

public class GameObject : Object
{
    public string tag = "";
    internal List<Component> componentes = new();

    // A prefab is no part of the scene: Instantiate copies it.
    public GameObject(bool prefab = false)
    {
        componentes.Add(new Transform { gameObject = this });
        if (!prefab)
        {
            Motor.objetos.Add(this);
        }
    }

    public Transform transform => (Transform)componentes[0];
    public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        componentes.Add(new T { gameObject = this });
        return (T)componentes.Last();
    }

    /// <summary>
    /// A method that no component has is skipped silently here, unlike Unity's default, which logs
    /// an error.
    /// </summary>
    public void SendMessage(string metodo, object valor = null) => componentes.ToList().ForEach(c => Motor.Llamar(c, metodo, valor));
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool iniciado;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component Clonar() => (Component)MemberwiseClone();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 localPosition;
    public float angulo;
    public Transform parent;

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + Girar(localPosition, parent.anguloMundo);
        set => localPosition = parent == null ? value : Girar(value - parent.position, -parent.anguloMundo);
    }

    float anguloMundo => angulo + (parent == null ? 0 : parent.anguloMundo);

    /// <summary>
    /// Only the z part of the axis counts here, unlike Unity, which rotates about any axis.
    /// </summary>
    public void Rotate(Vector3 eje, float grados) => angulo += eje.z * grados;

    static Vector3 Girar(Vector3 v, float grados)
    {
        float r = grados * MathF.PI / 180;
        return new Vector3(v.x * MathF.Cos(r) - v.y * MathF.Sin(r), v.x * MathF.Sin(r) + v.y * MathF.Cos(r), v.z);
    }
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z = 0f) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 zero;
    public static Vector3 forward => new Vector3(0, 0, 1);
    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => this * (1 / magnitude);
    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public override string ToString() => $"({x:F2}, {y:F2})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

public enum KeyCode { A, D, S, W }

// Keys (by name) and mouse buttons stay pressed for one frame.
public static class Input
{
    public static HashSet<string> pulsados = new();
    public static bool GetKeyDown(KeyCode tecla) => pulsados.Contains(tecla.ToString());
    public static bool GetMouseButtonDown(int boton) => pulsados.Contains("boton" + boton);
}

public static class Time
{
    /// <summary>
    /// A fixed 0.02 s here, unlike Unity, where it is the measured time of the last frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Debug
{
    public static void Log(object mensaje) => Console.WriteLine(mensaje);
}

public static class Application
{
    public static bool cerrada;
    public static void Quit() => cerrada = true;
}

public class Collider2D : Component
{
}

public class Rigidbody2D : Component
{
    public Vector3 fuerza;
    /// <summary>
    /// Each call replaces the stored force here, unlike Unity, which adds up every force applied in
    /// a step.
    /// </summary>
    public void AddForce(Vector2 force) => fuerza = force;
}

public class SpriteRenderer : Component
{
    public bool enabled = true;
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public AudioClip clip, ultimo;
    public void Play() => ultimo = clip;
}

public static class Motor
{
    public static List<GameObject> objetos = new();
    internal static List<(Object, int)> porDestruir = new();
    internal static int cuadro;

    // Found by name, private too; destroyed components are no longer on their object to get it.
    internal static void Llamar(Component c, string metodo, object valor = null)
    {
        var m = c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { valor });
    }

    internal static GameObject Copiar(GameObject original, Transform parent, Vector3 posicion)
    {
        var copia = new GameObject { tag = original.tag, componentes = original.componentes.Select(c => c.Clonar()).ToList() };
        copia.componentes.ForEach(c => c.gameObject = copia);
        copia.transform.parent = parent;
        copia.transform.localPosition = posicion;
        copia.SendMessage("Awake");
        return copia;
    }

    public static void Fotograma()
    {
        var nuevos = Componentes(false);
        nuevos.ForEach(c => c.iniciado = true);
        nuevos.ForEach(c => Llamar(c, "Start"));
        // FixedUpdate runs exactly once per frame here, unlike Unity, where it may run zero or
        // several times per frame.
        Componentes(true).ForEach(c => Llamar(c, "FixedUpdate"));
        Componentes(true).ForEach(c => Llamar(c, "Update"));
        Input.pulsados.Clear();
        porDestruir.Where(d => d.Item2 <= cuadro).ToList().ForEach(d => Quitar(d.Item1));
        porDestruir.RemoveAll(d => d.Item2 <= cuadro);
        cuadro++;
    }

    static List<Component> Componentes(bool iniciados) => objetos.SelectMany(o => o.componentes).Where(c => c.iniciado == iniciados).ToList();

    // Destroying an object takes its children with it.
    internal static void Quitar(Object obj)
    {
        if (obj is Component c)
        {
            c.gameObject.componentes.Remove(c);
        }
        else if (obj is GameObject o && objetos.Remove(o))
        {
            objetos.Where(h => h.transform.parent == o.transform).ToList().ForEach(Quitar);
        }
    }
}
