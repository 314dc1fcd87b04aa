/*
 * Tests of the jobs every scene has: scene routing with its music and the tutorial prompts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives whole scenes built by Program.Build, clicking named buttons and checking
/// Application.loadedLevelName. It also checks the per-frame prompt logic that shows only the
/// objects for the GameManager's current step.
/// </summary>
public class SceneTests
{
    [Fact]
    public void DishRoadFromStartToMenuKeepsOneMusic()
    {
        Host.Fresh();
        Program.Build();
        GameObject music = GameObject.FindGameObjectWithTag("Music");
        // Each pair is a button to click and the level expected one second later. The first music
        // object must stay the only Music-tagged object on every load, including the return to
        // Menu.
        var road = new[] { ("btn_Start", "Menu"), ("btn_SpicyChicken", "Fried_Chicken"),
            ("F_btnNext", "Spicy_Chicken"), ("SP_btnNext", "Delivery"), ("btnReplay", "Menu"),
            ("btn_GarlicChiken", "Fried_Chicken"), ("F_btnNext", "Garlic_Chicken") };
        foreach (var (click, level) in road)
        {
            Engine.Click(GameObject.Find(click));
            Engine.Run(1);
            Assert.Equal(level, Application.loadedLevelName);
            Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("Music"));
        }
    }

    [Fact]
    public void FriedChickenShowsChildThenGoesStraightToDelivery()
    {
        Host.Fresh();
        Program.Build();
        Engine.Click(GameObject.Find("btn_Start"));
        Engine.Frame();
        GameObject button = GameObject.Find("btn_FriedChicken");
        Engine.Click(button);
        Engine.Run(0.4f);
        // Within 0.4 s the click sets the Fried_Chicken flag and shows the button's first child,
        // while the level is still Menu.
        Assert.True(LoadLevel.Fried_Chicken);
        Assert.True(button.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal("Menu", Application.loadedLevelName);
        Engine.Run(0.2f);
        Engine.Click(GameObject.Find("F_btnNext"));
        Engine.Frame();
        // With Fried_Chicken set, F_btnNext goes to Delivery, not to a sauce scene as in the
        // routing test.
        Assert.Equal("Delivery", Application.loadedLevelName);
    }

    [Fact]
    public void PromptsShowOnlyTheCurrentStep()
    {
        Host.Fresh();
        GameManager gm = Host.Gm();
        GameObject[] buttons = { Host.Make("btn1", "Button"), Host.Make("btn2", "Button") };
        GameObject mouse = Host.Make("mouse3", "Mouse");
        GameObject image = Host.Make("image3", "Image");
        GameObject mask = Host.Make("mask", "Mask");
        Engine.Frame();
        // At step (0, 0, 0) no prompt is active and the mask is fully transparent.
        Assert.DoesNotContain(buttons.Append(mouse).Append(image), o => o.activeSelf);
        Assert.Equal(0f, Host.Alpha(mask));
        // Only btn2 and mouse3 carry the numbers now set. image3 stays hidden because intImage is
        // still 0.
        gm.intButton = 2;
        gm.intMouse = 3;
        Engine.Frame();
        Assert.False(buttons[0].activeSelf);
        Assert.True(buttons[1].activeSelf);
        Assert.True(mouse.activeSelf);
        Assert.False(image.activeSelf);
    }
}
