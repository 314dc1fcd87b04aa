/*
 * Tests of the Fried_Chicken scene's jobs: rubbing a mask, hiding the recipe's layers, the
 * step buttons and the three tong steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FriedChickenTests
{
    /// <summary>
    /// The tongs, whose sprite shows the piece held, and the picking script on their child.
    /// </summary>
    static T Tongs<T>() where T : Component, new() => Host.Make<T>("picker", parent: Host.Make("tongs"));

    /// <summary>
    /// The Fried_Chicken scene's GameManager, sound bank and Bowl-tagged Chicken_Meat, which the
    /// step buttons read.
    /// </summary>
    static GameManager StoveScene(int mouse, int button, int image)
    {
        Host.Fresh("Fried_Chicken");
        Host.Bank();
        Host.Make<Chicken_Meat>("f_bowl_2", "Bowl");
        return Host.Gm(mouse, button, image);
    }

    /// <summary>
    /// The tongs' sprite sits on the picker's parent, so the held piece is read from there.
    /// </summary>
    static Sprite Held<T>(T picker) where T : Component => Host.SpriteOf(picker.transform.parent.gameObject);

    [Fact]
    public void RubbingFadesTheMaskStepByStepThenCompletesMouse8()
    {
        Host.Fresh("Fried_Chicken");
        // Values(gm) gives mouse, button and image, which stay (8, 0, 0) until the mask is fully
        // rubbed.
        GameManager gm = Host.Gm(8, 0, 0);
        GameObject floor = Host.Make("floor", "F_Floor_1"), water = Host.Make("water", "F_Water_2");
        GameObject plate2 = Host.Make("f_plate2"), plate = Host.Make("f_plate"), mask = Host.Make("mask");
        var rub = Host.Make<Mouse>("cursor", parent: Host.Make("mouse8"));
        (rub.maskObj, rub.countCollision, rub.fromToFade) = (mask, 4, new Vector2(1, 0));
        (rub.intMouse, rub.intButton, rub.intImage) = (9, 2, 7);
        // This frame runs the rubbing script's Awake and Start before any touch.
        Engine.Frame();
        for (int touch = 1; touch <= 4; touch++)
        {
            Assert.Equal((8, 0, 0), Host.Values(gm));
            Engine.Touch(rub.gameObject, mask);
            // Run(0.5f) is 25 frames of 0.02 s, enough for each quarter of the fade. With
            // countCollision 4 and a fade from 1 to 0, touch 1 leaves alpha 0.75, touch 2 leaves
            // 0.5, and touch 4 leaves 0.
            Engine.Run(0.5f);
            Assert.Equal(1 - touch * 0.25f, Host.Alpha(mask), 3);
        }
        // Three more seconds (150 frames) let the completion run. Afterwards the mask's collider
        // is off, the values are (9, 2, 7), plate2 has moved, the plate's Animator is on, and
        // floor and water are at alpha 0.
        Engine.Run(3);
        Assert.False(mask.GetComponent<Collider2D>().enabled);
        Assert.Equal((9, 2, 7), Host.Values(gm));
        Assert.Equal(new Vector3(-1.34f, -3.75f, 0), plate2.transform.localPosition);
        Assert.True(plate.GetComponent<Animator>().enabled);
        Assert.Equal((0f, 0f), (Host.Alpha(floor), Host.Alpha(water)));
        // AudioSource.Play prints the clip's name, so four Play cursor lines mean one sound per
        // touch.
        Assert.Equal(4, Host.Count("Play cursor"));
    }

    [Fact]
    public void CompletingUnderMouse45HidesAndMovesAndUnderMouse62FadesTheCreamGroups()
    {
        Host.Fresh("Cream_Chicken");
        // The test sets the GameManager to mouse 45 and never changes it; the two rubbing scripts
        // are then completed in turn, mouse45's first.
        Host.Gm(45, 0, 0);
        GameObject floor = Host.Make("floor", "F_Floor_1"), meat = Host.Make("o_chicken_meat");
        GameObject button = Host.Make("sp_btn3_0"), bowl = Host.Make("sp_bowl"), pan = Host.Make("sp_pan");
        GameObject[] fadedOut = { Host.Make("vege", "C_Vege"), Host.Make("milk", "C_Milk"), Host.Make("cream", "C_Cream") };
        GameObject vege2 = Host.Make("vege2", "C_Vege_2");
        // C_Vege_2 starts transparent so its fade in to 1 can be seen, while the other three cream
        // groups must fade out to 0.
        vege2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject mask = Host.Make("mask");
        foreach (string parent in new[] { "mouse45", "mouse62" })
        {
            // Each rubbing script needs one touch (countCollision 1), and its Start runs in the
            // Frame right after it is added.
            var rub = Host.Make<Mouse_Mask_Collision>(parent + "_cursor", parent: Host.Make(parent));
            (rub.maskObj, rub.countCollision, rub.fromToFade) = (mask, 1, new Vector2(1, 0));
            Engine.Frame();
            Engine.Touch(rub.gameObject, mask);
            // Run(1.1f) is 55 frames.
            Engine.Run(1.1f);
        }
        Assert.False(meat.activeSelf || button.activeSelf);
        Assert.Equal(new Vector3(-6f, -1.29f, 0), bowl.transform.localPosition);
        Assert.Equal(new Vector3(-0.04f, -2.28f, 0), pan.transform.localPosition);
        Assert.All(fadedOut, o => Assert.Equal(0f, Host.Alpha(o)));
        Assert.Equal(1f, Host.Alpha(vege2));
        // Unlike the Fried_Chicken completion, the floor keeps full alpha here.
        Assert.Equal(1f, Host.Alpha(floor));
        // Only mouse45's rubbing plays its sound; mouse62's plays none.
        Assert.Equal((1, 0), (Host.Count("Play mouse45_cursor"), Host.Count("Play mouse62_cursor")));
    }

    [Fact]
    public void ChickenMeatHidesEveryActiveLayerAndKeepsItInItsArray()
    {
        Host.Fresh();
        var layers = Host.Make<Chicken_Meat>("f_bowl_2", "Bowl");
        GameObject meat = Host.Make("meat", "F_meat_1"), pepper = Host.Make("pepper", "F_Pep_1");
        GameObject vege = Host.Make("vege", "C_Vege_2"), oil = Host.Make("oil", "F_Oil_1");
        // The oil layer is inactive, and the tag searches list only active objects, so
        // Chicken_Meat neither finds nor hides it.
        oil.SetActive(false);
        Engine.Frame();
        // Every active layer fades to alpha 0 and is kept in the script's array for its tag.
        Assert.All(new[] { meat, pepper, vege }, o => Assert.Equal(0f, Host.Alpha(o)));
        Assert.Equal(new[] { pepper }, layers.FriedPepper1);
        Assert.Equal(new[] { vege }, layers.c_vege_2);
        // FriedOil1 is empty, not null, when no active object has its tag.
        Assert.Empty(layers.FriedOil1);
        Assert.Equal(1f, Host.Alpha(oil));
    }

    [Fact]
    public void StepButtonFadesInItsLayerWithItsSoundThenWritesItsValues()
    {
        // The button writes (0, 4, 3) over the scene's (0, 3, 2).
        GameManager gm = StoveScene(0, 3, 2);
        GameObject p3 = Host.Make("p3"), pepper = Host.Make("pepper", "F_Pep_1");
        var btn = Host.Make<Button_Enable>("btn3");
        (btn.intMouse, btn.intButton, btn.intImage) = (0, 4, 3);
        Engine.Frame();
        Engine.Click(btn.gameObject);
        // The click enables p3's Animator at once but leaves the values alone.
        Assert.True(p3.GetComponent<Animator>().enabled);
        Assert.Equal((0, 0, 2), Host.Values(gm));
        // 195 frames bring the clock to 3.9 s with the values unchanged. Five more frames reach 4
        // s and the values change, so the write falls due after 3.9 s and by 4 s.
        Engine.Run(3.9f);
        Assert.Equal((0, 0, 2), Host.Values(gm));
        Engine.Run(0.1f);
        Assert.Equal((0, 4, 3), Host.Values(gm));
        // By then the pepper layer has faded in fully and rac_gia_vi has played once.
        Assert.Equal(1f, Host.Alpha(pepper), 3);
        Assert.Equal(1, Host.Count("PlayClipAtPoint rac_gia_vi"));
    }

    [Fact]
    public void Button9LightsThePotFadesInTheOilAndFriesThePieces()
    {
        GameManager gm = StoveScene(0, 9, 9);
        GameObject pot = Host.Make("pot"), p9 = Host.Make("p9"), p10 = Host.Make("p10"), nut = Host.Make("nut");
        GameObject oil = Host.Make("oil", "F_Oil_1"), fried = Host.Make("fried_chicken"), plate3 = Host.Make("f_plate3");
        GameObject[] pieces = Enumerable.Range(0, 5).Select(i => Host.Make("mf_fried_1_" + i, "Fried_Chicken")).ToArray();
        var btn = Host.Make<Button_Enable>("btn9");
        Sprite[] friedSprites = Host.Sprites("fried", 5);
        // A new Sprite for the empty pot; it is compared by reference, because Object equality is
        // reference equality.
        btn.PotEmptySprite = new Sprite();
        (btn.FriedSprite1, btn.FriedSprite2, btn.FriedSprite3, btn.FriedSprite4, btn.FriedSprite5) =
            (friedSprites[0], friedSprites[1], friedSprites[2], friedSprites[3], friedSprites[4]);
        Engine.Frame();
        Engine.Click(btn.gameObject);
        // The click at once swaps the pot's sprite, enables p9's Animator, sets the nut's scale to
        // 0.8 and sets intButton to 0.
        Assert.Equal(btn.PotEmptySprite, Host.SpriteOf(pot));
        Assert.True(p9.GetComponent<Animator>().enabled);
        Assert.Equal(new Vector3(0.8f, 0.8f, 0), nut.transform.localScale);
        Assert.Equal(0, gm.intButton);
        // After 200 frames the oil has faded in, the pot's AudioSource is playing and p10's
        // Animator is on.
        Engine.Run(4);
        Assert.Equal(1f, Host.Alpha(oil), 3);
        Assert.True(pot.GetComponent<AudioSource>().isPlaying);
        Assert.True(p10.GetComponent<Animator>().enabled);
        // After seven more seconds the fried Animator is in fried_1, and piece i shows FriedSprite
        // i+1 at full alpha.
        Engine.Run(7);
        Assert.Equal("fried_1", fried.GetComponent<Animator>().state);
        Assert.All(pieces, o => Assert.Equal(1f, Host.Alpha(o), 3));
        Assert.Equal(friedSprites, pieces.Select(Host.SpriteOf));
        Assert.Equal(10, gm.intMouse);
        Assert.Equal(new Vector3(-0.99f, -4.13f, 0f), plate3.transform.localPosition);
        // The pot's clip ends up cleared. isPlaying changes only in Play, so clearing the clip
        // does not reset it.
        Assert.Null(pot.GetComponent<AudioSource>().clip);
        foreach (string clip in new[] { "PlayClipAtPoint batbep", "PlayClipAtPoint cho_dau_nuoc_sot_vao", "Play dau_soi", "Play ga_soi_trong_dau" })
        {
            // Each of the four sound lines appears exactly once.
            Assert.Equal(1, Host.Count(clip));
        }
    }

    [Fact]
    public void TongsCarryFiveMeatPiecesToThePlate()
    {
        Host.Fresh("Fried_Chicken");
        GameManager gm = Host.Gm(5, 0, 5);
        GameObject plate = Host.Make("f_plate", "Plate_1"), bowl1 = Host.Make("f_bowl_1"), bowl2 = Host.Make("f_bowl_2");
        GameObject[] pieces = Enumerable.Range(0, 5).Select(i => Host.Make("m_b_" + i, "F_meat_1")).ToArray();
        var pick = Tongs<Pick>();
        Sprite[] sprites = Host.Sprites("tongs", 3);
        (pick.ChickenDrumSprite, pick.kep_canh, pick.idle) = (sprites[0], sprites[1], sprites[2]);
        (pick.F_Seasoned_dui, pick.F_Seasoned_canh) = (Host.Hidden("dui", 3), Host.Hidden("canh", 2));
        (pick.intMouse, pick.intImage) = (7, 6);
        Engine.Frame();
        foreach (GameObject piece in pieces)
        {
            // Picking hides the piece. The tongs show the wing sprite for m_b_0 and m_b_2 and the
            // drum sprite for the others.
            Engine.Touch(pick.gameObject, piece);
            Assert.False(piece.activeSelf);
            Assert.Equal(piece.name == "m_b_0" || piece.name == "m_b_2" ? pick.kep_canh : pick.ChickenDrumSprite, Held(pick));
            // While a piece is held every piece's collider is off, so Touch cannot pick up a
            // second one.
            Assert.DoesNotContain(pieces, o => o.GetComponent<Collider2D>().enabled);
            // The drop on the plate must turn the remaining pieces' colliders back on, or Meet
            // would refuse the next pass's Touch.
            Engine.Touch(pick.gameObject, plate);
            Assert.Equal(pick.idle, Held(pick));
        }
        // All three dui and both canh objects are shown after the five drops.
        Assert.All(pick.F_Seasoned_dui.Concat(pick.F_Seasoned_canh), o => Assert.True(o.activeSelf));
        Assert.Equal((5, 0, 5), Host.Values(gm));
        // The values change only after half a second (25 frames), to (7, 6, 6). By then bowl1 is
        // scaled to zero and bowl2 and the plate have moved.
        Engine.Run(0.5f);
        Assert.Equal((7, 6, 6), Host.Values(gm));
        Assert.Equal(new Vector3(0, 0, 0), bowl1.transform.localScale);
        Assert.Equal(new Vector3(-1.17f, -1.34f, 1f), bowl2.transform.localPosition);
        Assert.Equal(new Vector3(1.22f, -2.78f, 0f), plate.transform.localPosition);
    }

    [Fact]
    public void TongsBreadFivePiecesThenThePotMovesIn()
    {
        Host.Fresh("Fried_Chicken");
        GameManager gm = Host.Gm(6, 0, 6);
        GameObject plate = Host.Make("f_plate"), plate2 = Host.Make("f_plate2", "Plate_2");
        GameObject bowl = Host.Make("f_bowl_2", "Bowl"), pot = Host.Make("pot");
        // m_final_1_c is the wing; the four d pieces are drums.
        GameObject[] pieces = new[] { "m_final_1_c", "d1", "d2", "d3", "d4" }.Select(n => Host.Make(n, "F_Seasoned")).ToArray();
        var breading = Tongs<BreadingPicker>();
        Sprite[] sprites = Host.Sprites("tongs", 5);
        (breading.SeasonedDrumSprite, breading.S_kep_canh, breading.BreadedDrumSprite, breading.B_kep_canh, breading.idle) =
            (sprites[0], sprites[1], sprites[2], sprites[3], sprites[4]);
        (breading.F_Seasoned_2, breading.F_Breaded_canh, breading.F_Breaded_dui) = (pieces, Host.Hidden("canh", 1), Host.Hidden("dui", 4));
        Engine.Frame();
        foreach (GameObject piece in pieces)
        {
            bool wing = piece.name == "m_final_1_c";
            // Each piece takes three touches: the piece gives the seasoned sprite, the Bowl the
            // breaded one, and Plate_2 sets the tongs back to idle.
            Engine.Touch(breading.gameObject, piece);
            Assert.Equal(wing ? breading.S_kep_canh : breading.SeasonedDrumSprite, Held(breading));
            Engine.Touch(breading.gameObject, bowl);
            Assert.Equal(wing ? breading.B_kep_canh : breading.BreadedDrumSprite, Held(breading));
            Engine.Touch(breading.gameObject, plate2);
            Assert.Equal(breading.idle, Held(breading));
        }
        // One breaded wing and four breaded drums are shown afterwards.
        Assert.All(breading.F_Breaded_canh.Concat(breading.F_Breaded_dui), o => Assert.True(o.activeSelf));
        // No frame runs after the last drop, so hiding plate, plate2 and bowl, writing (0, 9, 9)
        // and moving the pot all happen during that touch.
        Assert.False(plate.activeSelf || plate2.activeSelf || bowl.activeSelf);
        Assert.Equal((0, 9, 9), Host.Values(gm));
        Assert.Equal(new Vector3(-0.07f, -1.48f, 0), pot.transform.localPosition);
    }

    [Fact]
    public void TongsPlateFiveFriedPiecesThenNextShows()
    {
        Host.Fresh("Fried_Chicken");
        GameManager gm = Host.Gm(10, 0, 10);
        GameObject plate3 = Host.Make("f_plate3", "Plate_3"), pot = Host.Make("pot");
        // The Next button starts hidden under a parent named button and must show only after the
        // fifth piece.
        GameObject next = Host.Make("F_btnNext", parent: Host.Make("button"));
        next.SetActive(false);
        GameObject[] pieces = Enumerable.Range(0, 5).Select(i => Host.Make("mf_fried_1_" + i, "Fried_Chicken")).ToArray();
        var frying = Tongs<FryingPicker>();
        Sprite[] sprites = Host.Sprites("tongs", 3);
        (frying.FriedDrumSprite, frying.FriedWingSprite, frying.idle) = (sprites[0], sprites[1], sprites[2]);
        (frying.Fried_canh, frying.Fried_dui) = (Host.Hidden("canh", 2), Host.Hidden("dui", 3));
        Engine.Frame();
        foreach (GameObject piece in pieces)
        {
            Engine.Touch(frying.gameObject, piece);
            // mf_fried_1_2 and mf_fried_1_3 are wings; the other three are drums.
            Assert.Equal(piece.name is "mf_fried_1_2" or "mf_fried_1_3" ? frying.FriedWingSprite : frying.FriedDrumSprite, Held(frying));
            // Plate3's collider is on only while a piece is held and goes off at each drop, so the
            // plate takes one drop per pick.
            Assert.True(plate3.GetComponent<Collider2D>().enabled);
            Assert.DoesNotContain(pieces, o => o.GetComponent<Collider2D>().enabled);
            Assert.False(next.activeSelf);
            Engine.Touch(frying.gameObject, plate3);
            Assert.False(plate3.GetComponent<Collider2D>().enabled);
        }
        Assert.All(frying.Fried_canh.Concat(frying.Fried_dui), o => Assert.True(o.activeSelf));
        // As in the breading test, no frame follows the last drop. The values (0, 0, 0), plate3's
        // move, the hidden pot and the shown Next button all come from that touch.
        Assert.Equal((0, 0, 0), Host.Values(gm));
        Assert.Equal(new Vector3(0.0f, -2.29f, 0.0f), plate3.transform.localPosition);
        Assert.False(pot.activeSelf);
        Assert.True(next.activeSelf);
    }
}
