// The start: does the engine's part for this game. It opens the Splash scene, builds the Main_Menu
// scene when Splash loads it, and passes typed commands on as taps and typing:
//   NAME       taps the visible button NAME
//   NAME=text  types text into the visible input field NAME
//   wait S     runs S seconds of frames, at 60 a second
//   pause      pauses the app; resume resumes it
// Every command but wait is followed by one frame; then the screen is printed. End of input quits
// as Exit does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    // Each button and the Main_Menu method that it taps, as the scene wires them.
    const string Taps = "Start_Game StartGame HowTo_Play HowToPlay Audio_ Audio Exit_ Exit Music_ Music SFX_ SFX Back_ Back " +
        "Quick_Match QuickMatch _3Match Match3 _5Match Match5 Custom_Match CustomMatchButton _Start CustomMatch " +
        "_Restart Restart _Menu Menu Touch1 Touch_1 Touch2 Touch_2 _MoreApps MoreApps LeftArrow LeftArrow RightArrow RightArrow";

    public static Main_Menu menu;
    static readonly List<GameObject> shown = new List<GameObject>();

    public static void Main()
    {
        Open();
        string line;
        while (Engine.isRunning && (line = Console.ReadLine()) != null)
            Command(line);
        if (Engine.isRunning)
            Application.Quit();
    }

    /// <summary>Launches the game: the Splash scene, with Main_Menu registered for its load.</summary>
    public static void Open()
    {
        Engine.Reset();
        menu = null;
        shown.Clear();
        Engine.scenes["Main_Menu"] = BuildMainMenu;
        new GameObject("Splash").AddComponent<Splash>();
        new GameObject("NCAdsEventHandler").AddComponent<NCAdsEventHandler>();
        Console.Write(Screen());
    }

    public static void Command(string line)
    {
        line = line.Trim();
        if (line.StartsWith("wait "))
        {
            double frames = Math.Round(double.Parse(line.Substring(5), CultureInfo.InvariantCulture) * Engine.FramesPerSecond);
            for (int frame = 0; frame < frames; frame++)
                Engine.Frame();
        }
        else if (line == "pause" || line == "resume")
        {
            Engine.Pause(line == "pause");
            Engine.Frame();
        }
        else
        {
            string[] parts = line.Split(new[] { '=' }, 2);
            GameObject target = shown.FirstOrDefault(o => o.name == parts[0] && o.activeInHierarchy);
            if (target != null && parts.Length == 2 && target.GetComponent<InputField>() != null)
                target.GetComponent<InputField>().text = parts[1];
            else if (target != null && parts.Length == 1 && target.GetComponent<Button>() != null)
                Engine.Try(target.GetComponent<Button>().onClick.Invoke);
            else
            {
                Console.WriteLine("No visible " + (parts.Length == 2 ? "input field" : "button") + " named " + parts[0]);
                return;
            }
            Engine.Frame();
        }
        Console.Write(Screen());
    }

    /// <summary>What the player sees: every visible button, text and field, and the sprites.</summary>
    public static string Screen()
    {
        if (menu == null)
            return "== Splash\n";
        var screen = new StringBuilder("== Main_Menu\n");
        foreach (GameObject o in shown.Where(o => o.activeInHierarchy))
        {
            Text label = o.GetComponentInChildren<Text>();
            string text = label == null || label.text == "" ? "" : " " + label.text;
            if (o.GetComponent<InputField>() != null)
                screen.Append(o.name + "=" + o.GetComponent<InputField>().text);
            else if (o.GetComponent<Button>() != null)
                screen.Append("[" + o.name + text + "]");
            else if (label != null)
                screen.Append(o.name + ":" + text);
            else
                screen.Append(o.name + " " + o.GetComponent<Renderer>().material.mainTexture.name + " x=" + Number(o.transform.position.x));
            if (o.name.StartsWith("Touch"))
                screen.Append(" at " + Number(o.transform.localPosition.x) + "," + Number(o.transform.localPosition.y));
            screen.AppendLine();
        }
        return screen.ToString();
    }

    static string Number(float value)
    {
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The Main_Menu scene: one object per public field of Main_Menu, named as the field, blank
    /// textures and clips, the arrows inside the custom round field, and the music and sound players.
    /// </summary>
    static void BuildMainMenu()
    {
        menu = new GameObject("Main_Menu").AddComponent<Main_Menu>();
        foreach (var field in typeof(Main_Menu).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(Texture))
                field.SetValue(menu, new Texture { name = field.Name });
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(menu, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(GameObject))
            {
                var sprite = new GameObject(field.Name);
                sprite.AddComponent<Renderer>();
                shown.Add(sprite);
                field.SetValue(menu, sprite);
            }
            else
                field.SetValue(menu, AddUI(field.Name, field.FieldType, null));
        }
        AddUI("LeftArrow", typeof(Button), menu.Custom_Matches_i.transform);
        AddUI("RightArrow", typeof(Button), menu.Custom_Matches_i.transform);

        string[] taps = Taps.Split(' ');
        for (int i = 0; i < taps.Length; i += 2)
        {
            var method = typeof(Main_Menu).GetMethod(taps[i + 1]);
            shown.First(o => o.name == taps[i]).GetComponent<Button>().onClick.AddListener(() => method.Invoke(menu, null));
        }
        menu.Music_.GetComponentInChildren<Text>().text = "On";
        menu.SFX_.GetComponentInChildren<Text>().text = "On";

        menu.Player1.transform.position = new Vector3(15, 0.1f, 2f);
        menu.Player2.transform.position = new Vector3(-15, 0.1f, 2f);
        menu.Player1.GetComponent<Renderer>().material.mainTexture = menu.Character1_Idle;
        menu.Player2.GetComponent<Renderer>().material.mainTexture = menu.Character2_Idle;
        menu.Background.GetComponent<Renderer>().material.mainTexture = menu.MainMenu;

        var music = new GameObject("MusicPlayer").AddComponent<MusicPlayer>();
        music.aS = new[] { music.gameObject.AddComponent<AudioSource>() };
        music.GameBG = new AudioClip { name = "GameBG" };
        var sfx = new GameObject("SfxPlayer").AddComponent<SfxPlayer>();
        sfx.gameObject.AddComponent<AudioSource>();
        sfx.slap = new AudioClip { name = "slap" };
        sfx.LaughFace = new AudioClip { name = "LaughFace" };
    }

    /// <summary>A UI object; a button or input field gets the child Text that shows its text.</summary>
    static Component AddUI(string name, Type type, Transform parent)
    {
        var ui = new GameObject(name);
        ui.AddComponent<RectTransform>();
        if (parent != null)
            ui.transform.SetParent(parent);
        if (type != typeof(Text))
            new GameObject(name + " Text").AddComponent<Text>().transform.SetParent(ui.transform);
        shown.Add(ui);
        return ui.AddComponent(type);
    }
}
