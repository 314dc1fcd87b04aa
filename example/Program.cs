/*
 * The start: does the host's part of the scene routing and no more. It builds the first scene
 * (btn_Start, with the music prefab tagged Music), registers for each level the LoadLevel buttons
 * that lead out of it (and, in Delivery, the trays and the packing script that clears the cooked
 * dish's flag), then clicks the objects named on the command line in order, running the
 * clock a second after each, and prints the level loaded after each click.
 */
using System;
using UnityEngine;

public static class Program
{
    static GameObject music;

    public static int Main(string[] args)
    {
        Build();
        foreach (string name in args)
        {
            GameObject target = GameObject.Find(name);
            if (target == null)
            {
                Console.Error.WriteLine(name + " is not in " + Application.loadedLevelName);
                return 1;
            }
            Engine.Click(target);
            Engine.Run(1);
            Console.WriteLine(Application.loadedLevelName);
        }
        return 0;
    }

    /// <summary>
    /// Builds the first scene, registers the others, and runs one frame so that Awake and Start
    /// have run before the first click.
    /// </summary>
    public static void Build()
    {
        music = Engine.Prefab(new GameObject("music") { tag = "Music" });
        Button("btn_Start");
        Engine.AddScene("Menu", () =>
        {
            foreach (string dish in new[] { "btn_FriedChicken", "btn_SpingOnionChicken", "btn_GarlicChiken",
                "btn_SpicyChicken", "btn_SweetSourChicken", "btn_CreamChicken" })
            {
                var chosen = new GameObject(dish + "_chosen");
                chosen.transform.parent = Button(dish).transform;
                chosen.SetActive(false);
            }
        });
        Engine.AddScene("Fried_Chicken", () => Button("F_btnNext"));
        Engine.AddScene("Sping_Onion_Chicken", () => Button("O_btnNext"));
        Engine.AddScene("Garlic_Chicken", () => Button("G_btnNext"));
        Engine.AddScene("Spicy_Chicken", () => Button("SP_btnNext"));
        Engine.AddScene("Sweet_And_Sour_Chicken", () => Button("SS_btnNext"));
        Engine.AddScene("Cream_Chicken", () => Button("C_btnNext"));
        Engine.AddScene("Delivery", () =>
        {
            Button("btnReplay");
            var trays = new GameObject("trays");
            foreach (string piece in new[] { "f_chicken_1", "o_chicken_1", "g_chicken_1",
                "s_chicken_1", "ss_chicken_1", "c_chicken_1" })
            {
                var tray = new GameObject(piece);
                tray.transform.parent = trays.transform;
                tray.SetActive(false);
            }
            new GameObject("packing").AddComponent<Chicken_Check>();
        });
        Engine.Frame();
    }

    static GameObject Button(string name)
    {
        var button = new GameObject(name);
        button.AddComponent<LoadLevel>().music = music;
        return button;
    }
}
