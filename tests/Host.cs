/*
 * The tests' part of the host: a fresh scene for each test, objects made as a scene holds them,
 * blank assets, and the lines the run writes (the sounds played and the logs).
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    public static StringWriter Output;

    public static void Fresh(string level = "")
    {
        Engine.Reset(level);
        Console.SetOut(Output = new StringWriter());
        LoadLevel.Fried_Chicken = LoadLevel.Sping_Onion_Chicken = LoadLevel.Garlic_Chicken = false;
        LoadLevel.Spicy_Chicken = LoadLevel.Sweet_And_Sour_Chicken = LoadLevel.Cream_Chicken = false;
    }

    /// <summary>
    /// An object with a blank sprite renderer, a collider, an animator that is off, and an audio
    /// source whose clip is named after the object.
    /// </summary>
    public static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        o.AddComponent<SpriteRenderer>();
        o.AddComponent<Collider2D>();
        o.AddComponent<Animator>().enabled = false;
        o.AddComponent<AudioSource>().clip = new AudioClip { name = name };
        return o;
    }

    public static T Make<T>(string name, string tag = "Untagged", GameObject parent = null) where T : Component, new()
        => Make(name, tag, parent).AddComponent<T>();

    /// <summary>
    /// The Audio-tagged sound bank, each clip named after its field.
    /// </summary>
    public static AudioClips Bank()
    {
        var bank = Make<AudioClips>("audio", "Audio");
        foreach (var field in typeof(AudioClips).GetFields())
        {
            field.SetValue(bank, new AudioClip { name = field.Name });
        }
        return bank;
    }

    public static Sprite[] Sprites(string name, int count)
    {
        var sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            sprites[i] = new Sprite { name = name + i };
        }
        return sprites;
    }

    public static float Alpha(GameObject o) => o.GetComponent<SpriteRenderer>().color.a;
    public static Sprite SpriteOf(GameObject o) => o.GetComponent<SpriteRenderer>().sprite;

    /// <summary>
    /// The GM-tagged GameManager, at the given step.
    /// </summary>
    public static GameManager Gm(int mouse = 0, int button = 0, int image = 0)
    {
        GameManager gm = Make<GameManager>("GM", "GM");
        (gm.intMouse, gm.intButton, gm.intImage) = (mouse, button, image);
        return gm;
    }

    public static (int, int, int) Values(GameManager gm) => (gm.intMouse, gm.intButton, gm.intImage);

    /// <summary>
    /// How many times the run wrote this line, such as "Play clip".
    /// </summary>
    public static int Count(string line) => Regex.Matches(Output.ToString(), "^" + line + "\r?$", RegexOptions.Multiline).Count;

    /// <summary>
    /// Objects name0, name1, ... that the scene holds hidden.
    /// </summary>
    public static GameObject[] Hidden(string name, int count)
    {
        GameObject[] all = Enumerable.Range(0, count).Select(i => Make(name + i)).ToArray();
        foreach (GameObject o in all)
        {
            o.SetActive(false);
        }
        return all;
    }

    /// <summary>
    /// A cooking scene's GameManager, sound bank, pan (a Chicken_Meat) and the nut and fire that
    /// the step buttons read.
    /// </summary>
    public static (GameManager, GameObject) PanScene(string level, string pan)
    {
        Fresh(level);
        Bank();
        GameObject made = Make<Chicken_Meat>(pan).gameObject;
        Make("nut");
        Make("fire");
        return (Gm(), made);
    }

    /// <summary>
    /// Makes the step buttons and their layers (tagged by name), runs Start, then clicks each
    /// button in turn, set to write (n, n + 1, n), and checks after its wait that it wrote them
    /// and that its layer has faded in from hidden.
    /// </summary>
    public static T[] Press<T>(GameManager gm, params (string button, float wait, string layer)[] steps) where T : Component, new()
        => Press<T>(gm, null, steps);

    public static T[] Press<T>(GameManager gm, Action<T> setup, params (string button, float wait, string layer)[] steps) where T : Component, new()
    {
        T[] buttons = steps.Select(s => Make<T>(s.button)).ToArray();
        Array.ForEach(buttons, b => setup?.Invoke(b));
        GameObject[] layers = steps.Select(s => s.layer == null ? null : Make(s.layer, s.layer)).ToArray();
        Engine.Frame();
        for (int n = 0; n < steps.Length; n++)
        {
            foreach (var (field, value) in new[] { ("intMouse", n), ("intButton", n + 1), ("intImage", n) })
            {
                typeof(T).GetField(field).SetValue(buttons[n], value);
            }
            Assert.Equal(0f, layers[n] == null ? 0f : Alpha(layers[n]));
            Engine.Click(buttons[n].gameObject);
            Engine.Run(steps[n].wait);
            Assert.Equal((n, n + 1, n), Values(gm));
            Assert.Equal(1f, layers[n] == null ? 1f : Alpha(layers[n]), 3);
        }
        return buttons;
    }

    /// <summary>
    /// The pieces g_chicken_0 to g_chicken_4, and the cook script's five cooked sprites in their
    /// order.
    /// </summary>
    public static (GameObject[], Sprite[]) Pieces(Component cook, string tag)
    {
        GameObject[] pieces = Enumerable.Range(0, 5).Select(i => Make("g_chicken_" + i, tag)).ToArray();
        Sprite[] cooked = Sprites("cooked", 5);
        string[] fields = { "sprite_dui_1", "sprite_canh_1", "sprite_dui_2", "sprite_canh_2", "sprite_dui_3" };
        for (int i = 0; i < 5; i++)
        {
            cook.GetType().GetField(fields[i]).SetValue(cook, cooked[i]);
        }
        return (pieces, cooked);
    }

    /// <summary>
    /// Runs Start, then collides the cook with the pieces in turn forty times, and with a wall
    /// just before the last, checking that they stay raw until the fortieth piece.
    /// </summary>
    public static void CollideForty(Component cook, GameObject[] pieces)
    {
        Engine.Frame();
        GameObject wall = Make("wall");
        for (int n = 0; n < 40; n++)
        {
            Assert.Null(SpriteOf(pieces[0]));
            if (n == 39)
            {
                Engine.Collide(cook.gameObject, wall);
            }
            Engine.Collide(cook.gameObject, pieces[n % 5]);
        }
    }
}
