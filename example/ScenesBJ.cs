// Scene "BJ": blackjack.
using UnityEngine;

public static partial class Scenes
{
    static void BJ()
    {
        MainCamera(new Vector3(0, 0, -10), Vector3.zero);
        // All thirteen card scripts sit on the one object BG, so each GetComponent<T> below
        // reaches it.
        GameObject bg = Make("BG", Vector3.zero, typeof(ScriptBJ), typeof(firstDealerCard), typeof(secondCardDealerScript),
            typeof(thirdCardScript), typeof(thirdCardDealerScript), typeof(fourthCard), typeof(fourthDealerCardScript), typeof(fifthCard),
            typeof(fifthDealerCardScript), typeof(sixthCard), typeof(sixthDealerCardScript), typeof(seventhCard), typeof(seventhDealerCardScript));
        // Every empty Texture field on these scripts gets a blank texture named after the field,
        // before the card prefabs are assigned.
        foreach (Component c in bg.GetComponents(typeof(MonoBehaviour))) TexturesByField(c);
        ScriptBJ player = bg.GetComponent<ScriptBJ>();
        // Each card is a prefab with only a MeshRenderer, kept out of the scene until a script
        // instantiates it.
        player.cardFirst = Card("firstCard");
        player.cardSecond = Card("secondCard");
        firstDealerCard dealer = bg.GetComponent<firstDealerCard>();
        dealer.bq = Card("firstCard DEaler");
        dealer.secondDealerCard = Card("secondCard DEalerDelate");
        bg.GetComponent<secondCardDealerScript>().cardDealerSecond = Card("secondCard DEaler");
        bg.GetComponent<thirdCardScript>().cardThird = Card("thirdCard");
        bg.GetComponent<thirdCardDealerScript>().cardDealerThird = Card("thirdCardDealer");
        bg.GetComponent<fourthCard>().cardFourth = Card("fourthCard");
        bg.GetComponent<fourthDealerCardScript>().cardDealerSecond = Card("fourthCardDealer");
        bg.GetComponent<fifthCard>().cardFifth = Card("fifthCard");
        bg.GetComponent<fifthDealerCardScript>().cardDealerFifth = Card("fifthCardDealer");
        bg.GetComponent<sixthCard>().cardSixth = Card("sixthCard");
        bg.GetComponent<sixthDealerCardScript>().cardDealerFifth = Card("sixthCardDealer");
        bg.GetComponent<seventhCard>().cardSeventh = Card("seventhCard");
        bg.GetComponent<seventhDealerCardScript>().cardDealerSeventh = Card("seventhCardDealer");

        // Bet gets a BoxCollider so a click raycast can hit it.
        Make("Bet", new Vector3(-4, -3, 0), typeof(BoxCollider), typeof(computer_script));
        string[] buttons = { "25", "50", "100", "Double", "Stand" };
        // The five buttons stand 2 apart along y = -3: "25" at x = -2, "50" at 0, "100" at 2,
        // "Double" at 4 and "Stand" at 6.
        for (int i = 0; i < buttons.Length; i++) Make(buttons[i], new Vector3(-2 + 2 * i, -3, 0), typeof(BoxCollider));
        // Each GUI text object pairs a GUIText with its own script.
        Make("GUIplayer", Vector3.zero, typeof(GUIText), typeof(GUIplayer));
        Make("GUIdealer", Vector3.zero, typeof(GUIText), typeof(GUIdealer));
        Make("GUIbet", Vector3.zero, typeof(GUIText), typeof(GUIbet));
        Make("GUImoney", Vector3.zero, typeof(GUIText), typeof(GUImoney));
    }

    /// <summary>
    /// Cards are prefabs with only a renderer.
    /// </summary>
    static GameObject Card(string name) { return Prefab(name, typeof(MeshRenderer)); }
}
