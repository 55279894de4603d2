/*
 * Splits one text command into words and runs it against Host: pressing or releasing a key or an
 * on-screen object, running frames, beginning or ending a contact between two named objects,
 * calling a click method, setting a Text, placing an object, or printing an object's fields.
 * Objects are found by exact name among Host.Objects. Missing words, bad numbers and unknown
 * objects are caught and printed as one "cannot" line, so the read loop keeps going.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's part: keys and on-screen controls, frames, contacts, button clicks, typing, moves and a
/// look at an object.
/// </summary>
public static class Comandos
{
    public static void Ejecutar(string linea)
    {
        // Each match is a quoted run (group 1, quotes dropped) or a run of non-spaces (group 2),
        // so type TextoNombre "two words" gives three words, the last being two words.
        string[] p = Regex.Matches(linea, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
        // A blank or all-space line gives no words and is ignored without output.
        if (p.Length == 0)
        {
            return;
        }
        try
        {
            switch (p[0])
            {
                case "press":
                case "release":
                    Pulsar(p[1], p[0] == "press");
                    break;
                case "frames":
                    // Zero or a negative count runs no frame, and the loop stops early once the
                    // game has quit.
                    for (int i = int.Parse(p[1]); i > 0 && !Host.Quit; i--)
                    {
                        Host.Frame();
                    }
                    break;
                case "touch":
                    Host.Touch(Objeto(p[1]), Objeto(p[2]));
                    break;
                case "part":
                    Host.Part(Objeto(p[1]), Objeto(p[2]));
                    break;
                case "click":
                    if (!Host.Click(Objeto(p[1]), p[2]))
                    {
                        Console.WriteLine("no method " + p[2]);
                    }
                    break;
                case "type":
                    // With no third word the text is cleared.
                    Objeto(p[1]).GetComponent<Text>().text = p.Length > 2 ? p[2] : "";
                    break;
                case "move":
                    GameObject objeto = Objeto(p[1]);
                    objeto.transform.position = new Vector3(Numero(p[2]), Numero(p[3]), objeto.transform.position.z);
                    Rigidbody2D cuerpo = objeto.GetComponent<Rigidbody2D>();
                    if (cuerpo)
                    {
                        // Without this the body keeps its old velocity and drifts away from the
                        // new spot on the next physics step.
                        cuerpo.velocity = new Vector2(0, 0);
                    }
                    break;
                case "show":
                    Mostrar(Objeto(p[1]));
                    break;
                default:
                    Console.WriteLine("unknown command: " + p[0]);
                    break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException)
        {
            Console.WriteLine("cannot " + linea + ": " + e.Message);
        }
    }

    static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);

    static GameObject Objeto(string nombre) =>
        Host.Objects.FirstOrDefault(objeto => objeto.name == nombre) ?? throw new ArgumentException("no object " + nombre);

    static void Pulsar(string nombre, bool pulsado)
    {
        // TryParse also accepts numbers, so "3" would give Escape but "99" gives an undefined
        // value; IsDefined sends such words to the object lookup below.
        if (Enum.TryParse(nombre, out KeyCode tecla) && Enum.IsDefined(tecla))
        {
            if (pulsado)
            {
                Host.Press(tecla);
            }
            else
            {
                Host.Release(tecla);
            }
            return;
        }
        Host.Pointer(Objeto(nombre), pulsado);
    }

    static void Mostrar(GameObject objeto)
    {
        Console.WriteLine($"{objeto.name}: tag {objeto.tag}, layer {objeto.layer}, {(objeto.activeSelf ? "active" : "inactive")}");
        foreach (Component componente in objeto.GetComponents<Component>())
        {
            var campos = componente.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.DeclaringType != typeof(UnityEngine.Object)).Select(f => f.Name + " " + Valor(f.GetValue(componente)));
            Console.WriteLine($"  {componente.GetType().Name}: {string.Join(", ", campos)}");
        }
    }

    /// <summary>
    /// The cases are tried in order, so Component comes before UnityEngine.Object and string before
    /// IEnumerable. A destroyed object converts to false and prints null. Collection items use
    /// their own ToString, not Valor.
    /// </summary>
    static string Valor(object valor) => valor switch
    {
        null => "null",
        Component c => c ? c.gameObject.name + " (" + c.GetType().Name + ")" : "null",
        UnityEngine.Object o => o ? o.name : "null",
        string s => "\"" + s + "\"",
        IEnumerable e => "{" + string.Join(", ", e.Cast<object>()) + "}",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => valor.ToString()
    };
}
