/*
 * Tests of the spring onion and garlic scenes' jobs and of particle sorting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the spring onion and garlic scenes' scripts. Each test builds its scene's objects through
/// Host and sets the GameManager to the step the script waits for. It then drives frames, clicks,
/// touches and collisions through Engine. Finally it asserts on sprites, active flags, positions,
/// the GameManager's three values and the counted lines that record sounds. Host.Fresh starts every
/// test with new captured output, and the assembly turns off parallel runs so that tests never
/// share that output. Two smaller tests cover a tether that snaps to an anchor and a particle
/// sorting script.
/// </summary>
public class OnionGarlicTests
{
    [Fact]
    public void KnifeSlicesTheOnionSevenTimesThenShowsTheFinalOnion()
    {
        Host.Fresh("Sping_Onion_Chicken");
        // The knife waits on step (2, 0, 2). The loop asserts that the step stays unchanged until
        // the seventh cut, and the knife is set to write (0, 22, 3) after that cut.
        GameManager gm = Host.Gm(2, 0, 2);
        GameObject onion = Host.Make("onion", "Onion"), cut1 = Host.Make("cut_onion_1"), cut2 = Host.Make("cut_onion_2");
        GameObject final = Host.Make("onion_final", parent: Host.Make("o_chicken_meat"));
        final.SetActive(false);
        var knife = Host.Make<Knife>("knife");
        (knife.Onion, knife.Cut_Onion, knife.f_onion) = (Host.Sprites("onion", 8), Host.Sprites("cut", 5), new Sprite());
        (knife.intMouse, knife.intButton, knife.intImage) = (0, 22, 3);
        // After half a second of frames the onion must already show f_onion, before any touch.
        Engine.Run(0.5f);
        Assert.Equal(knife.f_onion, Host.SpriteOf(onion));
        // This lists the expected cut-piece sprite after each of the seven touches. Touches one
        // and two leave cut1 blank. Touches three to five give cut1 Cut_Onion[0] to [2]. Touches
        // six and seven switch to cut2 with Cut_Onion[3] and [4].
        var pieces = new[] { (cut1, (Sprite)null), (cut1, null), (cut1, knife.Cut_Onion[0]), (cut1, knife.Cut_Onion[1]),
            (cut1, knife.Cut_Onion[2]), (cut2, knife.Cut_Onion[3]), (cut2, knife.Cut_Onion[4]) };
        for (int cut = 1; cut <= 7; cut++)
        {
            Assert.Equal((2, 0, 2), Host.Values(gm));
            Engine.Touch(knife.gameObject, onion);
            Assert.Equal(knife.Onion[cut], Host.SpriteOf(onion));
            // For example, cut 6 reads pieces[5], so cut2 must then show Cut_Onion[3] while the
            // onion shows Onion[6].
            Assert.Equal(pieces[cut - 1].Item2, Host.SpriteOf(pieces[cut - 1].Item1));
        }
        // Count matches whole lines, so exactly seven means one onion sound per touch.
        Assert.Equal(7, Host.Count("Play onion"));
        Assert.Equal((0, 22, 3), Host.Values(gm));
        // After the last cut both pieces hide and the final onion, a child of o_chicken_meat,
        // appears.
        Assert.False(cut1.activeSelf || cut2.activeSelf);
        Assert.True(final.activeSelf);
    }

    [Fact]
    public void Button22ServesTheOnionChickenThenShowsNext()
    {
        Host.Fresh("Sping_Onion_Chicken");
        // This starts from (0, 22, 3), the value the knife test ends on, and the button should
        // write (0, 0, 4) at once on click.
        GameManager gm = Host.Gm(0, 22, 3);
        GameObject cutting = Host.Make("o_cutting"), meat = Host.Make("o_chicken_meat"), chili = Host.Make("chili");
        GameObject next = Host.Make("O_btnNext", parent: Host.Make("button"));
        next.SetActive(false);
        var btn = Host.Make<S_Button_Control>("btn22");
        (btn.intMouse, btn.intButton, btn.intImage) = (0, 0, 4);
        // One frame runs Start before the click.
        Engine.Frame();
        Engine.Click(btn.gameObject);
        Assert.Equal((0, 0, 4), Host.Values(gm));
        Assert.False(cutting.activeSelf);
        Assert.Equal(new Vector3(0, -2.29f, 0), meat.transform.localPosition);
        Assert.Equal(new Vector3(0.8f, 0.8f, 0), meat.transform.localScale);
        Engine.Run(0.5f);
        Assert.True(chili.GetComponent<Animator>().enabled);
        // The chili animator starts within 0.5 s. O_btnNext stays hidden at 3.9 s and shows by 4.0
        // s, so the split waits pin that window.
        Engine.Run(3.4f);
        Assert.False(next.activeSelf);
        Engine.Run(0.1f);
        Assert.True(next.activeSelf);
    }

    [Fact]
    public void GarlicKnifeSlicesFourTimes()
    {
        Host.Fresh("Garlic_Chicken");
        // Garlic has five frames and Cut_Garlic four. Before any touch the garlic shows Garlic[0],
        // and touch n shows Garlic[n] with Cut_Garlic[n - 1].
        GameManager gm = Host.Gm(3, 0, 3);
        GameObject garlic = Host.Make("garlic", "Garlic"), cut = Host.Make("cut_garlic");
        var knife = Host.Make<G_Knife>("knife");
        (knife.Garlic, knife.Cut_Garlic) = (Host.Sprites("garlic", 5), Host.Sprites("cut", 4));
        (knife.intMouse, knife.intButton, knife.intImage) = (0, 32, 4);
        Engine.Run(0.5f);
        Assert.Equal(knife.Garlic[0], Host.SpriteOf(garlic));
        for (int n = 1; n <= 4; n++)
        {
            Assert.True(cut.activeSelf);
            Engine.Touch(knife.gameObject, garlic);
            Assert.Equal(knife.Garlic[n], Host.SpriteOf(garlic));
            Assert.Equal(knife.Cut_Garlic[n - 1], Host.SpriteOf(cut));
        }
        Assert.Equal(4, Host.Count("Play garlic"));
        Assert.Equal((0, 32, 4), Host.Values(gm));
        // The cut piece stays active through all four touches and hides only after the last.
        Assert.False(cut.activeSelf);
    }

    [Fact]
    public void GarlicStepButtonsFadeInThePanLayersWithTheirSounds()
    {
        // PanScene leaves the GameManager at (0, 0, 0). Press expects button n to write (n, n + 1,
        // n), so each button in order moves the step on by one.
        var (gm, pan) = Host.PanScene("Garlic_Chicken", "g_pan");
        GameObject oil = Host.Make("g_oil"), nut = GameObject.Find("nut"), fire = GameObject.Find("fire");
        // Each wait is the time a button needs before its write and fade are done. A null layer
        // means that step has no layer to check.
        G_Button_Control[] buttons = Host.Press<G_Button_Control>(gm, ("btn31", 0, null), ("btn32", 0, null),
            ("btn9", 3, "G_Oil_1"), ("btn33", 2.5f, "G_Garlic_1"), ("btn34", 2.5f, "G_Sugar_1"), ("btn35", 2.5f, "G_Meat_1"));
        Assert.Equal(new Vector3(-0.04f, -2.26f, 0), pan.transform.localPosition);
        Assert.True(oil.GetComponent<Animator>().enabled);
        Assert.All(new[] { nut, fire }, o => Assert.Equal(new Vector3(0.8f, 0.8f, 0), o.transform.localScale));
        // Skip(3) picks btn33, btn34 and btn35, the three buttons whose animator state is checked.
        Assert.Equal(new[] { "b3_2", "b4_2", "b5_2" }, buttons.Skip(3).Select(b => b.GetComponent<Animator>().state));
        var clips = new[] { "batbep", "tuong_ot_dua_me", "cho_them_item", "rac_gia_vi", "cho_ga_vao" };
        // Across all six buttons, each of these five bank clips plays exactly once.
        Assert.All(clips, c => Assert.Equal(1, Host.Count("PlayClipAtPoint " + c)));
    }

    [Fact]
    public void GarlicCooksOnTheFortiethCollisionWithMeatThenShowsNext()
    {
        Host.Fresh("Garlic_Chicken");
        GameManager gm = Host.Gm(40, 0, 40);
        // These layers are tagged by their own names, and each is expected at alpha 0 right after
        // the fortieth collision.
        GameObject[] hidden = new[] { "G_Oil_1", "G_Garlic_1", "G_Sugar_1", "Mask" }.Select(t => Host.Make(t, t)).ToArray();
        GameObject mix = Host.Make("mix", "G_Mix");
        // The mix starts transparent, so its fade to 1 within two seconds can be seen.
        mix.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject[] moved = new[] { "g_pan", "o_chicken_meat", "o_cutting", "g_finish" }.Select(n => Host.Make(n)).ToArray();
        GameObject next = Host.Make("G_btnNext", parent: Host.Make("button"));
        next.SetActive(false);
        var cook = Host.Make<G_Cook>("cook");
        var (meat, cooked) = Host.Pieces(cook, "G_Meat_1");
        (cook.intMouse, cook.intButton, cook.intImage) = (0, 0, 41);
        Host.CollideForty(cook, meat);
        Assert.Equal(cooked, meat.Select(Host.SpriteOf));
        // Right after cooking the GameManager reads (0, 0, 40). Only after two seconds does
        // intImage become 41, the cook's own value.
        Assert.Equal((0, 0, 40), Host.Values(gm));
        Assert.All(hidden, o => Assert.Equal(0f, Host.Alpha(o)));
        Assert.Equal(1, Host.Count("Play cook"));
        Engine.Run(2);
        Assert.Equal(1f, Host.Alpha(mix), 3);
        Assert.Equal((0, 0, 41), Host.Values(gm));
        // These are world x positions, not local ones, for the four objects moved aside.
        Assert.Equal(new[] { -7f, 7, -8, 0 }, moved.Select(o => o.transform.position.x));
        Assert.True(next.activeSelf);
    }

    [Fact]
    public void TetherSnapsBackOnceFarEnough()
    {
        // The anchor sits at the origin. A distance of 0.2 leaves the lid in place, while 0.3
        // snaps it onto the anchor, so the limit lies between the two.
        Host.Fresh();
        GameObject anchor = Host.Make("anchor");
        var tether = Host.Make<G_Distance>("lid");
        tether.other_Object = anchor;
        tether.transform.position = new Vector3(0.2f, 0, 0);
        Engine.Frame();
        Assert.Equal(new Vector3(0.2f, 0, 0), tether.transform.position);
        tether.transform.position = new Vector3(0, 0.3f, 0);
        Engine.Frame();
        Assert.Equal(anchor.transform.position, tether.transform.position);
    }

    [Fact]
    public void ParticlesGetTheirSortingLayerAndOrder()
    {
        Host.Fresh();
        var sort = Host.Make<ParticleSort>("fire");
        sort.gameObject.AddComponent<ParticleSystem>();
        (sort.LayerName, sort.Order) = ("Front", 5);
        // One frame runs Start, which should copy LayerName and Order onto the object's renderer.
        Engine.Frame();
        Renderer renderer = sort.GetComponent<Renderer>();
        Assert.Equal(("Front", 5), (renderer.sortingLayerName, renderer.sortingOrder));
    }
}
