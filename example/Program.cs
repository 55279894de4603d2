using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the game on the engine stand-in: loads Inicio, runs a frame, then takes one command a line
/// until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Escenas.Registrar();
        SceneManager.LoadScene("Inicio");
        Host.Frame();
        string linea;
        while (!Host.Quit && (linea = Console.ReadLine()) != null)
        {
            Comandos.Ejecutar(linea);
        }
    }
}
