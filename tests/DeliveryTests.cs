/*
 * Tests of the Delivery scene's jobs: the random customer, who is here, packing the order,
 * handing it over, clicking the box and the thought bubble.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DeliveryTests
{
    /// <summary>
    /// Makes a holder named parent and one object per name under it, and returns only the children,
    /// in the order of names.
    /// </summary>
    static GameObject[] Children(string parent, params string[] names)
    {
        GameObject holder = Host.Make(parent);
        return names.Select(n => Host.Make(n, parent: holder)).ToArray();
    }

    [Fact]
    public void EachCycleOfFourStartsCallsEveryCustomerOnce()
    {
        Host.Fresh("Delivery");
        GameObject[] buttons = Host.Hidden("customer", 4);
        var called = new System.Collections.Generic.List<GameObject>();
        // Each pass adds a new RD_Characters. Frame calls Awake and Start only for scripts added
        // since the last frame, so only the new one starts; earlier ones are never started again.
        for (int start = 0; start < 12; start++)
        {
            Host.Make<RD_Characters>("random").buttons = buttons;
            Engine.Frame();
            called.AddRange(buttons.Where(b => b.activeSelf));
            // Each start must switch on exactly one more button.
            Assert.Equal(start + 1, called.Count);
            // The new pick is hidden again so the next pass's Where counts it only once.
            called.Last().SetActive(false);
        }
        // Starts 1 to 4, 5 to 8 and 9 to 12 are cycles.
        for (int cycle = 0; cycle < 3; cycle++)
        {
            // Each block of four is sorted by name and compared with buttons as they stand. This
            // passes only if buttons is already in name order and each block holds all four
            // buttons, once each.
            Assert.Equal(buttons, called.Skip(4 * cycle).Take(4).OrderBy(b => b.name));
        }
    }

    [Fact]
    public void FlagsFollowTheActiveCharacterAndShowCharactersMatchesThem()
    {
        Host.Fresh("Delivery");
        GameObject[] people = Children("Characters", "Drake", "Candice", "Barry", "Elina");
        // Drake and Elina are off before the check's Start runs, so only Candice and Barry are
        // active.
        people[0].SetActive(false);
        people[3].SetActive(false);
        Host.Make<Check_Characters>("check");
        Engine.Frame();
        // The flags are read through the type, so they are static, and they must mirror which of
        // the four children is active.
        Assert.Equal((false, true, true, false), (Check_Characters.Drake, Check_Characters.Candice, Check_Characters.Barry, Check_Characters.Elina));
        Assert.Equal(1, Host.Count("TrueB"));
        // The second half uses a new scene. The flags are set by hand after Show_Characters is
        // added but before the next Frame runs its Start.
        Host.Fresh("Delivery");
        people = Children("Characters", "Drake", "Candice", "Barry", "Elina");
        Host.Make<Show_Characters>("show");
        (Check_Characters.Drake, Check_Characters.Candice, Check_Characters.Barry, Check_Characters.Elina) = (true, false, false, true);
        Engine.Frame();
        // Each character's activity follows its flag: Drake and Elina on, Candice and Barry off.
        Assert.Equal(new[] { true, false, false, true }, people.Select(p => p.activeSelf));
    }

    [Fact]
    public void TheCookedDishIsPackedWithADrinkAndASpice()
    {
        Host.Fresh("Delivery");
        // Garlic is the cooked dish, so the packing script must show its tray (index 2) and clear
        // this static flag.
        LoadLevel.Garlic_Chicken = true;
        GameObject[] trays = Children("trays", "f_chicken_1", "o_chicken_1", "g_chicken_1", "s_chicken_1", "ss_chicken_1", "c_chicken_1");
        GameObject box = Host.Make("box"), collision = Host.Make("collision", parent: box);
        // The box starts with its collider off and must get it back only after drink, spice and
        // tray are all in.
        box.GetComponent<Collider2D>().enabled = false;
        GameObject[] drinks = Children("p1", "soda", "lemonade"), spices = Children("p2", "spices_1", "spices_2");
        var check = Host.Make<Chicken_Check>("packing");
        // Each tray gets a matching _2 piece under the box, in the same order, so check.box[2] is
        // the garlic piece.
        check.box = trays.Select(t => t.name.Replace("_1", "_2")).Select(n => Host.Make(n, parent: box)).ToArray();
        // Trays, box pieces and spices start hidden and the drinks stay active; at the end only
        // lemonade and spices_2 of these show.
        foreach (GameObject o in trays.Concat(check.box).Concat(spices))
        {
            o.SetActive(false);
        }
        Engine.Frame();
        Assert.Equal(new[] { trays[2] }, trays.Where(t => t.activeSelf));
        Assert.False(LoadLevel.Garlic_Chicken);
        foreach (string carried in new[] { "lemonade", "spices_2" })
        {
            GameObject o = Host.Make(carried);
            // Touch only delivers when both objects have an enabled Collider2D and the other is
            // active; each carried object must be hidden on arrival.
            Engine.Touch(check.gameObject, o);
            Assert.False(o.activeSelf);
        }
        Engine.Frame();
        // With drink and spice in but no tray, the box stays off.
        Assert.False(box.GetComponent<Collider2D>().enabled);
        // Meet refuses an inactive other, and trays[2] is the only active tray, so only it can be
        // touched in.
        Engine.Touch(check.gameObject, trays[2]);
        Assert.Equal(new[] { check.box[2] }, check.box.Where(b => b.activeSelf));
        Assert.Equal(new[] { false, true, false, true }, drinks.Concat(spices).Select(o => o.activeSelf));
        Engine.Frame();
        // One frame later the box's collider is on and its collision child's is off.
        Assert.True(box.GetComponent<Collider2D>().enabled);
        Assert.False(collision.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void TheBoxReachingTheCustomerMakesThePresentOnesSmile()
    {
        Host.Fresh("Delivery");
        Host.Bank();
        // served carries the tag SvD. button starts at scale zero and must end at (1, 1, 0).
        GameObject box = Host.Make("box"), button = Host.Make("button"), served = Host.Make("served", "SvD");
        button.transform.localScale = new Vector3(0, 0, 0);
        var customer = Host.Make<Customers>("customer");
        (Check_Characters.Drake, Check_Characters.Candice, Check_Characters.Barry, Check_Characters.Elina) = (false, false, true, true);
        // The flags set just before this frame mark Barry and Elina as present when the customer
        // starts.
        Engine.Frame();
        Engine.Touch(customer.gameObject, box);
        Engine.Touch(customer.gameObject, served);
        Assert.False(box.activeSelf || served.activeSelf);
        // PlayClipAtPoint prints its clip's name, so each smile is counted by that line: once for
        // Barry and Elina, never for Drake and Candice.
        Assert.Equal(new[] { 0, 0, 1, 1 }, new[] { "Drake", "Candice", "Barry", "Elina" }.Select(n => Host.Count("PlayClipAtPoint " + n + "_smile")));
        Assert.Equal(new Vector3(1, 1, 0), button.transform.localScale);
    }

    [Fact]
    public void ClickingTheBoxHidesEverythingOutside()
    {
        Host.Fresh("Delivery");
        GameObject[] outside = Children("Out", "tray", "drink", "spice");
        // The box is made after this frame, so its Awake and Start have not run when it is
        // clicked; Click sends OnMouseDown straight to its scripts.
        Engine.Frame();
        Engine.Click(Host.Make<BoxClickHandler>("box").gameObject);
        // Every child of Out, all active before the click, must be hidden by it.
        Assert.DoesNotContain(outside, o => o.activeSelf);
    }

    [Fact]
    public void ThoughtBubbleShowsFourDifferentIconsAndHidesThemWhenTheRightOneIsClicked()
    {
        Host.Fresh("Delivery");
        GameObject[] icons = Children("Characters", "soda", "lemonade", "spices_1", "spices_2");
        var bubble = Host.Make<bongtai_controller>("bubble");
        bubble.icon = icons.Select(i => i.name).ToArray();
        var shown = new System.Collections.Generic.List<string>();
        for (int n = 0; n < 5; n++)
        {
            // SendMessage reaches private methods too, because Engine.Call searches non-public
            // ones.
            bubble.gameObject.SendMessage("RandomObject");
            GameObject[] active = icons.Where(i => i.activeSelf).ToArray();
            // Each of the first four calls shows one icon; the fifth, with all four used, shows
            // none.
            Assert.Equal(n < 4 ? 1 : 0, active.Length);
            shown.AddRange(active.Select(i => i.name));
            // A wrong name leaves the shown icon as it is; the right name, sent next, hides every
            // icon.
            bubble.gameObject.SendMessage("onclicked", "wrong");
            Assert.Equal(active, icons.Where(i => i.activeSelf));
            bubble.gameObject.SendMessage("onclicked", shown.Last());
            Assert.DoesNotContain(icons, i => i.activeSelf);
        }
        // The four icons shown are all different and cover every name.
        Assert.Equal(bubble.icon.OrderBy(i => i), shown.OrderBy(i => i));
    }
}
