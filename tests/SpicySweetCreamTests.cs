/*
 * Tests of the spicy, sweet and sour and cream scenes' jobs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the spicy, sweet and sour and cream scenes. Step buttons run through Host.Press, which
/// expects button n to write (n, n + 1, n) and fade its layer from 0 to 1; each test then asserts
/// its own end state. Cook scripts run through forty collisions, and the cream knife is walked
/// through four vegetables. Sound checks count the lines written for plain plays and for
/// PlayClipAtPoint.
/// </summary>
public class SpicySweetCreamTests
{
    /// <summary>
    /// Next buttons are children of an object named button and start hidden, so a test can see the
    /// script turn them on.
    /// </summary>
    static GameObject HiddenNext(string name)
    {
        GameObject next = Host.Make(name, parent: Host.Make("button"));
        next.SetActive(false);
        return next;
    }

    [Fact]
    public void SpicyStepButtonsFadeInTheirLayersThenButton48ShowsNext()
    {
        var (gm, pan) = Host.PanScene("Spicy_Chicken", "sp_pan");
        GameObject chicken = Host.Make("sp_chicken");
        GameObject[] spa = Enumerable.Range(1, 4).Select(i => Host.Make("spa_" + i)).ToArray();
        GameObject next = HiddenNext("SP_btnNext");
        // There are nine steps. btn45 has no wait and no layer, and btn9 needs one second.
        SP_Button_Control[] buttons = Host.Press<SP_Button_Control>(gm, ("btn41", 4, "SP_Mix"), ("btn42", 4, "SP_Garlic_1"),
            ("btn43", 4, "SP_Sugar"), ("btn44", 4, "SP_Tomato"), ("btn45", 0, null), ("btn9", 1, null),
            ("btn46", 3, "SP_Mixed_2"), ("btn47", 3, "SP_Meat_1"), ("btn48", 4, "SP_Spicy"));
        Assert.All(spa, o => Assert.True(o.GetComponent<Animator>().enabled));
        // Skip(6) picks btn46, btn47 and btn48.
        Assert.Equal(new[] { "btn46_2", "b5_2", "btn48_2" }, buttons.Skip(6).Select(b => b.GetComponent<Animator>().state));
        Assert.Equal(new Vector3(-8.95f, -2.29f, 0), pan.transform.localPosition);
        Assert.Equal(new Vector3(-0.02f, -2, 0), chicken.transform.localPosition);
        Assert.True(next.activeSelf);
        // Over nine buttons cho_them_item plays five times and the other clips once each.
        Assert.Equal(new[] { 5, 1, 1, 1 }, new[] { "cho_them_item", "rac_gia_vi", "cho_ga_vao", "batbep" }.Select(c => Host.Count("PlayClipAtPoint " + c)));
    }

    [Fact]
    public void SpicyCooksOnTheFortiethMeatCollision()
    {
        Host.Fresh("Spicy_Chicken");
        GameManager gm = Host.Gm(47, 0, 47);
        var cook = Host.Make<SP_Cook>("cook");
        var (meat, cooked) = Host.Pieces(cook, "SP_Meat_1");
        (cook.intMouse, cook.intButton, cook.intImage) = (0, 0, 48);
        // As in the garlic test, the GameManager reads (0, 0, 47) right after the fortieth hit and
        // (0, 0, 48) one second later.
        Host.CollideForty(cook, meat);
        Assert.Equal(cooked, meat.Select(Host.SpriteOf));
        Assert.Equal((0, 0, 47), Host.Values(gm));
        Engine.Run(1);
        Assert.Equal((0, 0, 48), Host.Values(gm));
        Assert.Equal(1, Host.Count("Play cook"));
    }

    [Fact]
    public void SweetAndSourStepButtonsCoverThePanThenShowNext()
    {
        var (gm, pan) = Host.PanScene("Sweet_And_Sour_Chicken", "ss_pan");
        GameObject lid = Host.Make("ss_nap"), next = HiddenNext("SS_btnNext");
        // btn56 needs eight seconds, the longest wait. btn55 has no layer to fade.
        Host.Press<SS_Button_Control>(gm, ("btn9", 1, null), ("btn51", 3, "SS_Water"), ("btn52", 3, "SS_Rise"),
            ("btn53", 3, "SS_Oil"), ("btn54", 3, "SS_Chili"), ("btn55", 3, null), ("btn56", 8, "SS_Vege"), ("btn57", 3, "SS_Mixed"));
        Assert.Equal(new Vector3(0.8f, 0.8f, 0), lid.transform.localScale);
        Assert.Equal(new Vector3(-7f, -2.23f, 0f), pan.transform.localPosition);
        Assert.True(next.activeSelf);
        var clips = new[] { "batbep", "cho_nuoc_sua_vao", "rac_gia_vi", "tuong_ot_dua_me", "cho_them_item", "day_nap_noi", "duoi_nuoc_sot" };
        // cho_nuoc_sua_vao and tuong_ot_dua_me each play twice across the eight buttons, and the
        // rest once.
        Assert.Equal(new[] { 1, 2, 1, 2, 1, 1, 1 }, clips.Select(c => Host.Count("PlayClipAtPoint " + c)));
    }

    [Fact]
    public void CuttingTheFourVegetablesInTurnReadiesThePan()
    {
        Host.Fresh("Cream_Chicken");
        GameManager gm = Host.Gm(60, 0, 60);
        GameObject vegetables = Host.Make("vegetables"), plate = Host.Make("plate"), cutting = Host.Make("o_cutting");
        GameObject pan = Host.Make("c_pan");
        string[] names = { "onion", "c_mushroom", "c_garlic", "c_a0" };
        GameObject[] whole = names.Select(n => Host.Make(n, parent: vegetables)).ToArray();
        GameObject[] plates = new[] { "cp_mushroom", "cp_garlic", "cp_A" }.Select(n => Host.Make(n)).ToArray();
        var knife = Host.Make<Vegetables_Collision>("knife");
        // Each list has a trailing null, so it holds six entries. The five touches check indexes 0
        // to 4 only.
        Sprite[][] lists = names.Select(n => Host.Sprites(n, 5).Append(null).ToArray()).ToArray();
        GameObject[][] cuts = names.Select(n => Host.Hidden(n + "_cut", 5)).ToArray();
        (knife.listOnion, knife.listMushroom, knife.listGarlic, knife.listA) = (lists[0], lists[1], lists[2], lists[3]);
        (knife.cut_onion, knife.cut_mushroom, knife.cut_garlic, knife.CutAVegetableObjects) = (cuts[0], cuts[1], cuts[2], cuts[3]);
        Sprite[] first = Host.Sprites("first", 4);
        (knife.first_onion, knife.first_mushroom, knife.first_garlic, knife.first_A) = (first[0], first[1], first[2], first[3]);
        (knife.c_plate, knife.intImage) = (new Sprite(), 61);
        // Only the onion starts active. Each later vegetable must appear within 0.5 s after the
        // previous one is finished.
        foreach (GameObject o in whole.Skip(1))
        {
            o.SetActive(false);
        }
        Engine.Frame();
        for (int v = 0; v < 4; v++)
        {
            Assert.True(whole[v].activeSelf);
            // Touch k shows lists[v][k] and turns on cut piece k.
            for (int cut = 0; cut < 5; cut++)
            {
                Engine.Touch(knife.gameObject, whole[v]);
                Assert.Equal(lists[v][cut], Host.SpriteOf(whole[v]));
                Assert.True(cuts[v][cut].activeSelf);
            }
            // After 0.3 s the vegetable shows its first sprite. A sixth touch then hides it and
            // all its pieces, giving 6 touches × 4 vegetables = 24 knife sounds.
            Engine.Run(0.3f);
            Assert.Equal(first[v], Host.SpriteOf(whole[v]));
            Engine.Touch(knife.gameObject, whole[v]);
            Assert.False(whole[v].activeSelf || cuts[v].Any(o => o.activeSelf));
            Engine.Run(0.5f);
            if (v < 3)
            {
                Assert.True(whole[v + 1].activeSelf);
                // Plate v takes c_plate after vegetable v, for the first three vegetables.
                Assert.Equal(knife.c_plate, Host.SpriteOf(plates[v]));
            }
        }
        // After the last vegetable the GameManager takes the knife's intImage 61, the plate hides
        // and the cutting board shrinks to zero scale.
        Assert.Equal((0, 0, 61), Host.Values(gm));
        Assert.False(plate.activeSelf);
        Assert.Equal(new Vector3(0, 0, 0), cutting.transform.localScale);
        Assert.Equal(new Vector3(-0.034f, -2.232f, 0f), pan.transform.localPosition);
        Assert.Equal(24, Host.Count("Play knife"));
    }

    [Fact]
    public void CreamStepButtonsFadeInTheirLayersAndSetThePansClip()
    {
        var (gm, pan) = Host.PanScene("Cream_Chicken", "c_pan");
        AudioClip[] clips = { new AudioClip { name = "oil" }, new AudioClip { name = "vege" }, new AudioClip { name = "milk" }, new AudioClip { name = "cream" } };
        // The setup gives every button the same four clips before Start runs. Six steps follow,
        // with btn9 needing half a second.
        C_Button_Control[] buttons = Host.Press<C_Button_Control>(gm, b => (b.dau_soi, b.dau_co1_item, b.dau_co2_item, b.dau_co3_item) = (clips[0], clips[1], clips[2], clips[3]),
            ("btn9", 0.5f, null), ("btn61", 3, "C_Oil"), ("btn62", 3, "C_Vege"), ("btn63", 3, "C_Milk"), ("btn64", 3, "C_Cream"), ("btn65", 3, "SP_Meat_1"));
        Assert.Equal(new[] { "btn61_2", "btn62_2", "btn63_2", "btn64_2", "btn65_2" }, buttons.Skip(1).Select(b => b.GetComponent<Animator>().state));
        // The pan ends on the cream clip, and each of the four clips plays once.
        Assert.Equal(clips[3], pan.GetComponent<AudioSource>().clip);
        Assert.All(clips, c => Assert.Equal(1, Host.Count("Play " + c.name)));
        var bank = new[] { "batbep", "cho_dau_nuoc_sot_vao", "cho_them_item", "cho_nuoc_sua_vao", "cho_ga_vao" };
        // Only cho_nuoc_sua_vao plays twice.
        Assert.Equal(new[] { 1, 1, 1, 2, 1 }, bank.Select(c => Host.Count("PlayClipAtPoint " + c)));
    }

    [Fact]
    public void CreamCooksOnTheFortiethMeatCollisionThenShowsNext()
    {
        Host.Fresh("Cream_Chicken");
        GameManager gm = Host.Gm(66, 0, 66);
        GameObject pan = Host.Make("c_pan"), chicken = Host.Make("cream_chicken"), next = HiddenNext("C_btnNext");
        var cook = Host.Make<C_Cook>("cook");
        var (meat, cooked) = Host.Pieces(cook, "SP_Meat_1");
        (cook.intMouse, cook.intButton, cook.intImage) = (0, 0, 67);
        Host.CollideForty(cook, meat);
        Assert.Equal(cooked, meat.Select(Host.SpriteOf));
        Assert.Equal((0, 0, 66), Host.Values(gm));
        // After two seconds intImage reaches 67, the pan moves aside with its clip cleared, and
        // C_btnNext shows.
        Engine.Run(2);
        Assert.Equal((0, 0, 67), Host.Values(gm));
        Assert.Equal(new Vector3(-6.31f, -2.23f, 0f), pan.transform.localPosition);
        Assert.Null(pan.GetComponent<AudioSource>().clip);
        Assert.Equal(new Vector3(0f, -2.29f, 0), chicken.transform.localPosition);
        Assert.True(next.activeSelf);
    }
}
