// Plays the host's part: builds the scene, then runs frames at 60 per second of game time and takes
// the player's commands from standard input, one a line, until its end. Each line runs at least
// one frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

const float frame = 1f / 60f;
ExampleScene.Build();
Host.RunFrame(frame);
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int frames = 1;
    try
    {
        if (words.Length == 0) { }
        else if (Enum.TryParse(words[0], out KeyCode key)) Host.PressKey(key);
        else if (words[0] == "wait") frames = Math.Max(1, (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / frame));
        else if (words[0] == "show") Show();
        else if (words[0] == "type") Find(words[1]).GetComponent<Text>().text = string.Join(" ", words.Skip(2));
        else Call(words[0], words.Skip(1).ToArray());
    }
    catch (Exception e)
    {
        Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
    }
    for (int i = 0; i < frames; i++) Host.RunFrame(frame);
}

static GameObject Find(string name)
{
    return Host.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
}

// OBJECT.METHOD ARG...: a public method, static ones too, of a component on that object, as a
// button or an animation event calls it.
static void Call(string command, string[] args)
{
    int dot = command.LastIndexOf('.');
    if (dot < 0) throw new ArgumentException("unknown command " + command);
    string name = command.Substring(dot + 1);
    foreach (Component component in Find(command.Substring(0, dot)).GetComponents<Component>())
    {
        MethodInfo method = component.GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
        if (method == null) continue;
        object[] values = method.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
        method.Invoke(method.IsStatic ? null : component, values);
        return;
    }
    throw new ArgumentException("no method " + command);
}

// An enum by its name, a Vector3 as x,y,z, anything else as the framework converts it.
static object Convert(string arg, Type type)
{
    if (type.IsEnum) return Enum.Parse(type, arg);
    if (type != typeof(Vector3)) return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
    float[] xyz = arg.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
    return new Vector3(xyz[0], xyz[1], xyz[2]);
}

static void Show()
{
    foreach (GameObject shown in Host.Objects)
    {
        Text text = shown.GetComponent<Text>();
        TextMesh mesh = shown.GetComponent<TextMesh>();
        string label = text != null ? text.text : mesh != null ? mesh.text : "";
        Console.WriteLine(shown.name + (shown.activeInHierarchy ? " active " : " inactive ") + shown.transform.position + " " + label);
    }
}
