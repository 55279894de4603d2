/*
 * xUnit tests that script touches, clicks and frames through the base class helpers, then check
 * the score, the levels passed, the boss and the state that Continue resets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The rules and error paths that the jobs rest on.</summary>
public class Reglas : Partida
{
    [Fact]
    public void PuntosDeLosNiveles()
    {
        Jugar();
        // The preset 100 must not survive, because after one coin the total is asserted as 2.
        L.puntuacionTotal = 100;
        Run("touch \"Ojos(Clone)\" Moneda");
        Terminar();
        Assert.Equal(2, L.puntuacionTotal);
        // Both passes expect 6 (2 from the first level plus 4 from two coins) and 2 levels, so
        // replaying the second level adds nothing.
        foreach (int vuelta in new[] { 1, 2 })
        {
            SceneManager.LoadScene("segunda");
            Host.Frame();
            Run("touch \"Ojos(Clone)\" Moneda", "touch \"Ojos(Clone)\" \"Moneda (1)\"");
            Terminar();
            Assert.Equal(6, L.puntuacionTotal);
            Assert.Equal(2, L.numeroLevelsPasados);
        }
    }

    [Fact]
    public void ElJefeCaeAlDecimoGolpe()
    {
        Jugar();
        Mpvimiento_ojo jugador = Jugador.GetComponent<Mpvimiento_ojo>();
        for (int golpe = 1; golpe <= 10; golpe++)
        {
            // Even hits throw the spear and odd hits the axe.
            Host.Touch(Lanzar(golpe % 2 == 0 ? jugador.LanzaLanzada : jugador.HachaLanzada), O("MaloMalote"));
            Host.Frame();
            // The boss and ParedFinal remain through hit 9 and are gone after hit 10.
            Assert.Equal(golpe < 10, O("MaloMalote") != null);
            Assert.Equal(golpe < 10, O("ParedFinal") != null);
        }
    }

    [Fact]
    public void ContinuarSinPartidaGuardada()
    {
        // Non-default lives, flags and weapon make the reset visible.
        L.numeroVidas = 2;
        L.LevelTerminado3 = L.hachaCogida = true;
        L.armaseleccionada = L.HachaSeleccionado;
        // Continue is expected to restore 6 lives, clear every finished level and select no
        // weapon.
        Run("click Menu Continue", "frames 2");
        Assert.Equal("Levels", Escena);
        Assert.Equal(6, L.numeroVidas);
        Assert.DoesNotContain(true, Terminados);
        Assert.Same(L.ningunaArma, L.armaseleccionada);
    }
}
