// Plays the engine's part: builds the three scenes in code (the engine's scene files are not
// written), wires each control to the script method the scene would call, loads the first scene,
// then reads one typed tap a line, runs a frame and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

// What a control runs when it is tapped, as the scene wires it.
public class Wire : Component
{
    /// <summary>
    /// Runs after Tap has flipped the toggle or set the slider or text value, so the script reads
    /// the new value.
    /// </summary>
    public Action run;
}

public static class Program
{
    public static void Main()
    {
        // Start leaves the menu loaded, so the first screen printed is the menu.
        Start();
        Console.WriteLine("Type an object's name (or parent/child) to tap it, or NAME VALUE to set a slider or text field.");
        Console.Write(Screen());
        // ReadLine gives null at end of input, which ends the loop; the settings are then saved,
        // as Application.Quit also does.
        for (string line; (line = Console.ReadLine()) != null; )
        {
            Tap(line);
            Console.Write(Screen());
        }
        PlayerPrefs.Save();
    }

    // Registers the scenes, loads the first one and then the one it leads to.
    public static void Start()
    {
        // Registering only stores the builders; a builder runs when RunFrame loads its scene.
        Application.levels["Video"] = () => Make("videos").AddComponent<videos>();
        Application.levels["Menu"] = Menu;
        Application.levels["Juego"] = Round;
        Application.LoadLevel("Video");
        // RunFrame loads Video and runs its Start. If that Start asks for another scene,
        // isLoadingLevel stays true and the next frame loads that scene too.
        do Application.RunFrame(); while (Application.isLoadingLevel);
    }

    // A Button runs its script unless disabled; a Toggle flips first; a value goes to a Slider or InputField.
    public static void Tap(string line)
    {
        // Splits at the first space only: "Dificultad 2" gives ["Dificultad", "2"]. "InputField "
        // gives a second word that is empty, which sets the field to "".
        string[] words = line.Split(' ', 2);
        string[] path = words[0].Split('/');
        // GameObject.Find returns the first active object with that name in creation order.
        // "Dificultad" therefore finds the slider, which Menu makes before its child of the same
        // name.
        GameObject o = GameObject.Find(path[0]);
        // Each later part of a path such as "c2/Button" is looked up among the children of the
        // object found before it. Transform.Find also returns inactive children.
        foreach (string child in path.Skip(1)) o = o?.transform.Find(child)?.gameObject;
        // This check is what keeps inactive children reached through a path from being tapped.
        if (o == null || !o.activeInHierarchy) Console.WriteLine("Not on screen: " + words[0]);
        else if (o.GetComponent<Button>()?.enabled != false)
        {
            // An exception thrown by a script or by float.Parse is printed, and the loop keeps
            // going.
            try
            {
                if (o.GetComponent<Toggle>() is Toggle toggle) toggle.isOn = !toggle.isOn;
                if (words.Length > 1 && o.GetComponent<Slider>() is Slider slider) slider.value = float.Parse(words[1]);
                if (words.Length > 1 && o.GetComponent<InputField>() is InputField field) field.text = words[1];
                o.GetComponent<Wire>()?.run();
            }
            catch (Exception e) { Console.Error.WriteLine(e); }
        }
        // Runs even after a miss, so a LoadLevel asked for by the tapped script takes effect
        // before Screen is printed.
        Application.RunFrame();
    }

    /// <summary>
    /// Lists each active object that shows a value, in creation order, as its path and values, e.g.
    /// "c3/Button/Text: ||". Objects that show nothing are left out.
    /// </summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder("== " + Application.loadedLevelName + "\n");
        foreach (GameObject o in GameObject.scene.Where(o => o.activeInHierarchy))
        {
            List<string> shown = new List<string>();
            if (o.GetComponent<Text>() is Text text) shown.Add(text.text);
            if (o.GetComponent<InputField>() is InputField field) shown.Add("[" + field.text + "]");
            if (o.GetComponent<Toggle>() is Toggle toggle) shown.Add(toggle.isOn ? "on" : "off");
            if (o.GetComponent<Slider>() is Slider slider) shown.Add(slider.value.ToString());
            if (o.GetComponent<Image>() is Image image) shown.Add(image.color.ToString());
            if (o.GetComponent<AudioSource>() is { isPlaying: true }) shown.Add("playing");
            if (o.GetComponent<Button>() is { enabled: false }) shown.Add("disabled");
            if (shown.Count > 0) screen.AppendLine(Path(o) + ": " + string.Join(" ", shown));
        }
        return screen.ToString();
    }

    /// <summary>
    /// Joins the names from the root down, e.g. "Panel/Dificultad".
    /// </summary>
    static string Path(GameObject o) => o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent?.transform;
        return o;
    }

    static GameObject MakeButton(string name, GameObject parent = null)
    {
        GameObject o = Make(name, parent);
        o.AddComponent<Button>();
        return o;
    }

    // A button carrying the script that it runs.
    static T MakeButton<T>(string name, Func<T, Action> run) where T : Component, new()
    {
        T script = MakeButton(name).AddComponent<T>();
        // run is given the new script and returns one of its methods, e.g. o => o.btn, which
        // becomes the button's action.
        Wire(script.gameObject, run(script));
        return script;
    }

    // The scene's toggles start on, matching the defaults that main.Start writes.
    static GameObject MakeToggle(string name, GameObject parent)
    {
        GameObject o = Make(name, parent);
        o.AddComponent<Toggle>().isOn = true;
        return o;
    }

    static void Wire(GameObject control, Action run) { control.AddComponent<Wire>().run = run; }

    static void Menu()
    {
        // Objects are made in this order on purpose: where names repeat, Find by name picks the
        // one made first.
        main menu = Make("main").AddComponent<main>();
        Animator box = Make("Cuadro_empieza").AddComponent<Animator>();
        // The two tag hashes are the values that GetCurrentAnimatorStateInfo reports once SetBool
        // on "Abierto" has moved the animator into that state.
        box.tags["Opc_mn_crr"] = 1699669574;
        box.tags["Opc_mn_abr"] = 1294894851;
        box.transitions[("Abierto", true)] = "Opc_mn_abr";
        box.transitions[("Abierto", false)] = "Opc_mn_crr";
        Make("Audio").AddComponent<AudioSource>().Play();
        // Preview sources a1 to a8, one for each song toggle c1 to c8.
        for (int i = 1; i <= 8; i++) Make("a" + i).AddComponent<AudioSource>();

        GameObject panel = Make("Panel");
        GameObject[] songs = new GameObject[9];
        // Nine song toggles c0 to c8; c0 gets no preview button.
        for (int i = 0; i <= 8; i++)
        {
            songs[i] = MakeToggle("c" + i, panel);
            // Each toggle runs the btn of a canciones script on its own child.
            Wire(songs[i], Make("canciones", songs[i]).AddComponent<canciones>().btn);
            if (i == 0) continue;
            GameObject preview = MakeButton("Button", songs[i]);
            GameObject sign = Make("Text", preview);
            sign.AddComponent<Text>().text = ">";
            Wire(preview, sign.AddComponent<play_btn>().btn);
        }
        menu.mn = songs[0];
        menu.c1 = songs[1]; menu.c2 = songs[2]; menu.c3 = songs[3]; menu.c4 = songs[4];
        menu.c5 = songs[5]; menu.c6 = songs[6]; menu.c7 = songs[7]; menu.c8 = songs[8];

        menu.ipt = Make("InputField", panel);
        menu.ipt.AddComponent<InputField>();
        Modo modo = Make("Modo", menu.ipt).AddComponent<Modo>();
        // A text entry runs comprueba and then fin, in that order.
        Wire(menu.ipt, () => { modo.comprueba(); modo.fin(); });
        modo.textot = Make("Textot", panel);
        modo.textot.AddComponent<Text>();
        Wire(MakeButton("Restablecer", panel), modo.rst);
        menu.dificultad = Make("Dificultad", panel);
        menu.dificultad.AddComponent<Slider>();
        Wire(menu.dificultad, Make("Dificultad", menu.dificultad).AddComponent<Dificultad>().sldr);
        menu.ale = MakeToggle("Aleatorio", panel);
        Wire(menu.ale, Make("Aleatorio", menu.ale).AddComponent<Aleatorio>().btn);
        menu.toge = MakeToggle("GPG", panel);
        GPG gpg = Make("GPG", menu.toge).AddComponent<GPG>();
        Wire(menu.toge, gpg.tg);

        // The same "Sesion" text object is given to both gpg and menu.
        gpg.txt = menu.txt = Make("Sesion");
        menu.txt.AddComponent<Text>();
        Wire(MakeButton("Marcadores"), gpg.btn);
        MakeButton<Opciones>("Opciones", o => o.btn).mn = panel;
        Empezar start = MakeButton<Empezar>("Start", e => e.btn);
        start.mn = panel;
        start.cdr = MakeButton<Boton_emp>("Instrucciones", b => b.btn).gameObject;
        // Hiding Instrucciones also hides its Texto child, because activeInHierarchy follows the
        // parent.
        start.cdr.SetActive(false);
        Make("Texto", start.cdr).AddComponent<Text>();
        MakeButton<Salida>("Salida", s => s.btn);
    }

    /// <summary>
    /// Juego finds these objects by name. It finds buttons "1P" to "20P", each with an Image that
    /// starts white on a 0 to 255 scale, and number texts "1" to "20".
    /// </summary>
    static void Round()
    {
        Make("Juego").AddComponent<Juego>();
        for (int i = 1; i <= 20; i++)
        {
            GameObject button = MakeButton(i + "P");
            button.AddComponent<Image>().color = new Color(255, 255, 255, 255);
            GameObject number = Make(i.ToString(), button);
            number.AddComponent<Text>();
            Wire(button, number.AddComponent<Boton>().pulsa);
        }
        foreach (string name in new[] { "mc_rj", "mc_vd", "Estado" }) Make(name).AddComponent<Text>();
        MakeButton<Reiniciar>("Reiniciar", r => r.pulsa);
        MakeButton<Salir>("Salir", s => s.boton);
    }
}
