using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Drives the host's command loop on a data folder, as a player types the commands.
static class Play
{
    public static readonly string[] ToMenu = { "frames 500", "click English", "frames 2" };
    public static readonly string[] NewGame = ToMenu.Concat(new[] { "click NewGame", "click Yes", "frames 2" }).ToArray();
    public static readonly string[] Continue = ToMenu.Concat(new[] { "click Continue", "frames 2" }).ToArray();

    public static string Folder() => Directory.CreateTempSubdirectory().FullName;

    public static string Run(string folder, params string[][] parts)
    {
        var output = new StringWriter();
        Host.Run(new StringReader(string.Join("\n", parts.SelectMany(p => p))), output, folder);
        return output.ToString();
    }

    // Goes on with the session that the last Run left.
    public static string More(params string[][] parts)
    {
        var output = new StringWriter();
        foreach (var line in parts.SelectMany(p => p)) Host.Execute(line, output);
        return output.ToString();
    }

    public static string[] Cmd(params string[] commands) => commands;

    public static string[] Path(params string[][] parts) => parts.SelectMany(p => p).ToArray();

    // Walks along one axis for the given number of frames, then stops.
    public static string[] Walk(string axis, int value, int frames) => new[] { $"axis {axis} {value}", $"frames {frames - 1}", $"axis {axis} 0" };

    public static GameObject Find(string name) => GameObject.Find(name);

    public static string Text(string name) => Find(name).GetComponent<Text>().text;

    public static Vector3 Player => Find("Player(Clone)").transform.position;

    public static string File(string folder, string name) => System.IO.File.ReadAllText(System.IO.Path.Combine(folder, name));
}
