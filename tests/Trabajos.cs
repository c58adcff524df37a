/*
 * xUnit tests that drive the game the way the console does. Jugar rebuilds the menu, loads level 1
 * with its one frame, runs the commands and returns the status line, which the tests match by
 * substring or regex. The engine is static, so every test starts with Jugar.
 */
using System;
using UnityEngine;
using Xunit;
using static Program;

// One class: the engine's state is static.
public class Trabajos
{
    static string Jugar(params string[] comandos)
    {
        Iniciar();
        Ejecutar("nivel 1");
        Array.ForEach(comandos, Ejecutar);
        return Estado();
    }

    /// <summary>
    /// Asserts that the circle's distance from the origin equals the slider value to 3 decimal
    /// places.
    /// </summary>
    static void EnSuAlcance(string tag) => Assert.Equal(Hallar<UnityEngine.UI.Slider>().value, Hallar<SpriteRenderer>(tag).transform.position.magnitude, 3);

    [Theory]
    [InlineData("slider 1.988 | brazo 3.0 vel 10 | Rojo (1.99, 0.10) Azul (-1.99, -0.10)", "empuja", "d")]
    [InlineData("brazo 11.0 vel 10", "10")]
    [InlineData("cubos 12")]
    [InlineData("efectos 0", "Atomo", "50")]
    [InlineData("fuerza (9.00, 12.00)", "1")]
    public void Muestra(string esperado, params string[] comandos) => Assert.Contains(esperado, Jugar(comandos));

    [Theory]
    [InlineData("Atomo", "score 1 tiempo 29.96 .* vel 10 .* efectos 1 sonido 0")]
    [InlineData("PowerUp", "score 5 tiempo 29.96 .* vel 10 .* efectos 1 sonido 2")]
    [InlineData("Rojo", "score 2 tiempo 34.96 .* vel 11 .* efectos 1 sonido 1")]
    public void Recoger(string tag, string estado)
    {
        Jugar();
        var viejo = Hallar<Collider2D>(tag);
        Ejecutar(tag);
        Assert.Matches(estado, Estado());
        // The last pattern character is the expected sound index and names the effect: "sonido 2"
        // means Efecto2, which must appear where the Rojo circle is.
        Assert.Equal(Hallar<SpriteRenderer>("Rojo").transform.position, Hallar<Transform>("Efecto" + estado[^1]).position);
        Assert.True(Hallar<Collider2D>(tag) != viejo && Hallar<Collider2D>(tag).transform.parent == viejo.transform.parent);
    }

    [Theory]
    [InlineData("Enemigo")]
    [InlineData("Azul")]
    public void TocarOtroTerminaElJuego(string tag)
    {
        // The time shows 11 frames (1 + 10) at 0.02 s each, so the touch's own frame no longer
        // counts down, and the later Atomo scores nothing.
        Assert.Matches("score 0 tiempo 29.78 enJuego False .* efectos 1 sonido 3", Jugar("10", tag, "Atomo"));
        Assert.False(Hallar<SpriteRenderer>("Rojo").enabled);
        EnSuAlcance("Azul");
        Assert.Contains("Rojo ido", Jugar("10", tag, "250"));
    }

    [Fact]
    public void TiempoAgotadoTerminaElJuego()
    {
        Jugar();
        ManagerdeJuego.instance.tiempo = 0.1f;
        Ejecutar("10");
        Assert.False(ManagerdeJuego.instance.enJuego);
        EnSuAlcance("Rojo");
        EnSuAlcance("Azul");
    }

    [Fact]
    public void Jugador()
    {
        var salida = new System.IO.StringWriter();
        Console.SetOut(salida);
        Assert.Contains("jugador (1.00, 1.00) waves 1", Jugar("d", "w", "clic", "entra"));
        Assert.Contains("Alguien entro", salida.ToString());
    }

    [Fact]
    public void Escenas()
    {
        string inicial = Jugar();
        // Both runs end one frame after a fresh level load, so an equal status shows that
        // reiniciar undid the collecting and the moving.
        Assert.Equal(inicial, Jugar("Atomo", "d", "reiniciar"));
        Ejecutar("nivel 0");
        Assert.Equal("Menu", Estado());
        Ejecutar("salir");
        Assert.True(Application.cerrada);
    }
}
