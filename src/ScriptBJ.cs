/*
 * Deals two random player cards as textured card objects in a Unity scene. When the bet flag is
 * raised, Update draws four random floats and, on every frame, maps them to a suit (1–4) and a
 * rank (1–13) for each of two cards. It then spawns the first card prefab and paints it with the
 * matching texture from the 52 texture slots. The second card is spawned only on the frame the
 * first one appears, and only if the two draws differ. An identical suit and rank destroys the
 * spawned cards and raises the bet flag again, so the next frame redraws. Two one-shot flags make
 * each draw spawn at most one card of each kind.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptBJ : MonoBehaviour
{
    /// <summary>
    /// Raw Random.value draws for the first card's suit and rank. They keep their values between
    /// bets and are re-mapped on every frame. Until the first bet they are 0, which matches no
    /// band, so the card fields stay 0.
    /// </summary>
    private float extractPlayerType;
    private float extractPlayerNumber;
    /// <summary>
    /// The same pair of draws for the second card, mapped to secondplayerHandType and
    /// secondplayerHandNumber.
    /// </summary>
    private float extractPlayer2Type;
    private float extractPlayer2Number;
    //VALUES
    public bool isClickedBet;
    //CARD PREFAB:
    public GameObject cardFirst;
    /// <summary>
    /// Cloned once per deal, after the first card, and placed two units to the right of where
    /// cardFirst is spawned.
    /// </summary>
    public GameObject cardSecond;
    public GameObject cardDealer1;
    public GameObject cardDealer2;
    //PREVENT HIT
    private bool stand;
    //DEALER:
    public object dealerHandNumber;
    public object dealerHandType;
    //Texture List 52
    //Spades
    public Texture AS;
    /// <summary>
    /// Each suit block holds 13 textures in rank order. Update picks the block from the type field
    /// and the slot from the number field, so twoS is rank 2 of suit 1 and thirteenS is rank 13.
    /// </summary>
    public Texture twoS;
    public Texture threeS;
    public Texture fourS;
    public Texture fiveS;
    public Texture sixS;
    public Texture sevenS;
    public Texture eightS;
    public Texture nineS;
    public Texture tenS;
    public Texture elevenS;
    public Texture twelveS;
    public Texture thirteenS;

    //Hearts
    public Texture Ah;
    /// <summary>
    /// Textures used when the type value is 2, in the same rank order as the spade block.
    /// </summary>
    public Texture twoH;
    public Texture threeH;
    public Texture fourH;
    public Texture fiveH;
    public Texture sixH;
    public Texture sevenH;
    public Texture eightH;
    public Texture nineH;
    public Texture tenH;
    public Texture elevenH;
    public Texture twelveH;
    public Texture thirteenH;

    //Clubs
    public Texture AC;
    /// <summary>
    /// Textures used when the type value is 3.
    /// </summary>
    public Texture twoC;
    public Texture threeC;
    public Texture fourC;
    public Texture fiveC;
    public Texture sixC;
    public Texture sevenC;
    public Texture eightC;
    public Texture nineC;
    public Texture tenC;
    public Texture elevenC;
    public Texture twelveC;
    public Texture thirteenC;

    //Diamonds
    public Texture AD;
    /// <summary>
    /// Textures used when the type value is 4.
    /// </summary>
    public Texture twoD;
    public Texture threeD;
    public Texture fourD;
    public Texture fiveD;
    public Texture sixD;
    public Texture sevenD;
    public Texture eightD;
    public Texture nineD;
    public Texture tenD;
    public Texture elevenD;
    public Texture twelveD;
    public Texture thirteenD;


    //Variables to keep track of the current hand
    public int playerHandType; // 1 = Spades, 2 = Hearts, 3 = Clubs, 4 = Diamonds
    /// <summary>
    /// Stays 0 until a draw lands strictly inside a band. The spawn and duplicate checks below
    /// treat 0 as not yet drawn.
    /// </summary>
    public int playerHandNumber; // 1 = A, 2 = 2, 3 = 3, 4 = 4 ... 13 = K
    //PLAYER2
    public int secondplayerHandType; // 1 = Spades, 2 = Hearts, 3 = Clubs, 4 = Diamonds
    /// <summary>
    /// Same 0-means-not-drawn rule as the first card's fields.
    /// </summary>
    public int secondplayerHandNumber; // 1 = A, 2 = 2, 3 = 3, 4 = 4 ... 13 = K

    /// <summary>
    /// Raised when a bet is consumed and cleared on the frame the first card is spawned, so each
    /// draw yields one first card even though Update runs every frame.
    /// </summary>
    bool makeThePlayerFirstCard;
    /// <summary>
    /// Raised only on the frame the first card was spawned with a draw different from the second,
    /// and consumed later in that same frame.
    /// </summary>
    bool makeThePlayerSecondCard;

    // Start is called on the frame when a script is enabled just before
    // any of the Update methods are called the first time.
    public virtual void Start()
    {
    }

    /// <summary>
    /// Runs every frame in a fixed order: consume a bet request, re-map the stored draws, spawn and
    /// paint the first card, check for a duplicate, then spawn and paint the second card. Each
    /// stage reads fields set by the stage before it in the same frame, so the order cannot be
    /// shuffled.
    /// </summary>
    public virtual void Update()
    {
        // A true flag is a one-shot request: all four draws are replaced together and the flag is
        // cleared, so the next frame does not redraw.
        if (isClickedBet)
        {
            // Random.value gives a float from 0 to 1 inclusive. The value is only stored here; the
            // mapping below converts it.
            extractPlayerType = UnityEngine.Random.value;
            extractPlayerNumber = UnityEngine.Random.value;
            extractPlayer2Type = UnityEngine.Random.value;
            extractPlayer2Number = UnityEngine.Random.value;
            isClickedBet = false;
            // Arms the first-card spawn, which fires once the mapping below yields a non-zero suit
            // and rank.
            makeThePlayerFirstCard = true;
        }
        // Splits (0, 1] into four quarter-width bands, each open at the bottom and closed at the
        // top. A draw of 0.6 fails the first two tests and passes the third, giving suit 3. A draw
        // of exactly 0 matches no band and leaves the suit unchanged.
        if (!(extractPlayerType > 0.25f) && !(extractPlayerType <= 0))
            playerHandType = 1;
        if (!(extractPlayerType > 0.5f) && !(extractPlayerType <= 0.25f))
            playerHandType = 2;
        if (!(extractPlayerType > 0.75f) && !(extractPlayerType <= 0.5f))
            playerHandType = 3;
        if (!(extractPlayerType > 1) && !(extractPlayerType <= 0.75f))
            playerHandType = 4;
        // Splits the rank draw into 13 bands of width 1/13 (about 0.0769), open at both ends for
        // this card. A draw of 0.5 lies between 6/13 ≈ 0.4615 and 7/13 ≈ 0.5385, so the rank
        // becomes 7. A draw exactly on a band edge, including 0 and 1, passes no test, and the
        // rank keeps its previous value.
        if (!(extractPlayerNumber >= 0.07692308f) && !(extractPlayerNumber <= 0))
            playerHandNumber = 1;
        if (!(extractPlayerNumber >= 0.15384616f) && !(extractPlayerNumber <= 0.07692308f))
            playerHandNumber = 2;
        if (!(extractPlayerNumber >= 0.23076923f) && !(extractPlayerNumber <= 0.15384616f))
            playerHandNumber = 3;
        if (!(extractPlayerNumber >= 0.30769232f) && !(extractPlayerNumber <= 0.23076923f))
            playerHandNumber = 4;
        if (!(extractPlayerNumber >= 0.3846154f) && !(extractPlayerNumber <= 0.30769232f))
            playerHandNumber = 5;
        if (!(extractPlayerNumber >= 0.46153846f) && !(extractPlayerNumber <= 0.3846154f))
            playerHandNumber = 6;
        if (!(extractPlayerNumber >= 0.53846157f) && !(extractPlayerNumber <= 0.46153846f))
            playerHandNumber = 7;
        if (!(extractPlayerNumber >= 0.61538464f) && !(extractPlayerNumber <= 0.53846157f))
            playerHandNumber = 8;
        if (!(extractPlayerNumber >= 0.6923077f) && !(extractPlayerNumber <= 0.61538464f))
            playerHandNumber = 9;
        if (!(extractPlayerNumber >= 0.7692308f) && !(extractPlayerNumber <= 0.6923077f))
            playerHandNumber = 10;
        if (!(extractPlayerNumber >= 0.84615386f) && !(extractPlayerNumber <= 0.7692308f))
            playerHandNumber = 11;
        if (!(extractPlayerNumber >= 0.9230769f) && !(extractPlayerNumber <= 0.84615386f))
            playerHandNumber = 12;
        if (!(extractPlayerNumber >= 1f) && !(extractPlayerNumber <= 0.9230769f))
            playerHandNumber = 13;
        // The second card's suit uses the same quarter bands and edge handling as the first card's
        // suit.
        if (!(extractPlayer2Type > 0.25f) && !(extractPlayer2Type <= 0))
            secondplayerHandType = 1;
        if (!(extractPlayer2Type > 0.5f) && !(extractPlayer2Type <= 0.25f))
            secondplayerHandType = 2;
        if (!(extractPlayer2Type > 0.75f) && !(extractPlayer2Type <= 0.5f))
            secondplayerHandType = 3;
        if (!(extractPlayer2Type > 1) && !(extractPlayer2Type <= 0.75f))
            secondplayerHandType = 4;
        // These rank bands use > for the upper edge, so an edge value falls into the lower band:
        // exactly 1/13 gives rank 1 here but no rank for the first card. The tests for ranks 9 and
        // 13 keep >=, so a draw of exactly 9/13, or of 1, leaves this rank unchanged.
        if (!(extractPlayer2Number > 0.07692308f) && !(extractPlayer2Number <= 0))
            secondplayerHandNumber = 1;
        if (!(extractPlayer2Number > 0.15384616f) && !(extractPlayer2Number <= 0.07692308f))
            secondplayerHandNumber = 2;
        if (!(extractPlayer2Number > 0.23076923f) && !(extractPlayer2Number <= 0.15384616f))
            secondplayerHandNumber = 3;
        if (!(extractPlayer2Number > 0.30769232f) && !(extractPlayer2Number <= 0.23076923f))
            secondplayerHandNumber = 4;
        if (!(extractPlayer2Number > 0.3846154f) && !(extractPlayer2Number <= 0.30769232f))
            secondplayerHandNumber = 5;
        if (!(extractPlayer2Number > 0.46153846f) && !(extractPlayer2Number <= 0.3846154f))
            secondplayerHandNumber = 6;
        if (!(extractPlayer2Number > 0.53846157f) && !(extractPlayer2Number <= 0.46153846f))
            secondplayerHandNumber = 7;
        if (!(extractPlayer2Number > 0.61538464f) && !(extractPlayer2Number <= 0.53846157f))
            secondplayerHandNumber = 8;
        if (!(extractPlayer2Number >= 0.6923077f) && !(extractPlayer2Number <= 0.61538464f))
            secondplayerHandNumber = 9;
        if (!(extractPlayer2Number > 0.7692308f) && !(extractPlayer2Number <= 0.6923077f))
            secondplayerHandNumber = 10;
        if (!(extractPlayer2Number > 0.84615386f) && !(extractPlayer2Number <= 0.7692308f))
            secondplayerHandNumber = 11;
        if (!(extractPlayer2Number > 0.9230769f) && !(extractPlayer2Number <= 0.84615386f))
            secondplayerHandNumber = 12;
        if (!(extractPlayer2Number >= 1f) && !(extractPlayer2Number <= 0.9230769f))
            secondplayerHandNumber = 13;
        
        // Holds the first card only on the frame it is spawned and is null on other frames. This
        // limits the texture assignment and the second-card trigger below to once per deal.
        GameObject firstCD = null;
        // All three conditions must hold: the draw produced a suit and a rank (both above 0), and
        // a bet armed the spawn flag.
        if (playerHandNumber > 0 && playerHandType > 0 && makeThePlayerFirstCard)
        {
            // Places the card 2 units left of and 1 unit above this object, 0.2 units further
            // along z, with no rotation.
            firstCD = Instantiate(cardFirst, new Vector3(transform.position.x - 2, transform.position.y + 1, transform.position.z + 0.2f), Quaternion.identity) as GameObject;
            // Disarming here stops a new card from appearing every frame while the draw fields
            // keep their values.
            makeThePlayerFirstCard = false;
        }
        
        // Looks up the texture by suit block, then by rank within the block. For suit 1–4 and rank
        // 1–13, exactly one of the 52 assignments applies, setting the main texture of the card's
        // renderer material.
        if (firstCD != null) {
        // Suit 1 takes the S textures, from AS for rank 1 to thirteenS for rank 13.
        if (playerHandType == 1)
        {
            if (playerHandNumber == 1)
                firstCD.renderer.material.mainTexture = AS;
            if (playerHandNumber == 2)
                firstCD.renderer.material.mainTexture = twoS;
            if (playerHandNumber == 3)
                firstCD.renderer.material.mainTexture = threeS;
            if (playerHandNumber == 4)
                firstCD.renderer.material.mainTexture = fourS;
            if (playerHandNumber == 5)
                firstCD.renderer.material.mainTexture = fiveS;
            if (playerHandNumber == 6)
                firstCD.renderer.material.mainTexture = sixS;
            if (playerHandNumber == 7)
                firstCD.renderer.material.mainTexture = sevenS;
            if (playerHandNumber == 8)
                firstCD.renderer.material.mainTexture = eightS;
            if (playerHandNumber == 9)
                firstCD.renderer.material.mainTexture = nineS;
            if (playerHandNumber == 10)
                firstCD.renderer.material.mainTexture = tenS;
            if (playerHandNumber == 11)
                firstCD.renderer.material.mainTexture = elevenS;
            if (playerHandNumber == 12)
                firstCD.renderer.material.mainTexture = twelveS;
            if (playerHandNumber == 13)
                firstCD.renderer.material.mainTexture = thirteenS;
        }
        // Suit 2 takes the H textures, starting at Ah for rank 1.
        if (playerHandType == 2)
        {
            if (playerHandNumber == 1)
                firstCD.renderer.material.mainTexture = Ah;
            if (playerHandNumber == 2)
                firstCD.renderer.material.mainTexture = twoH;
            if (playerHandNumber == 3)
                firstCD.renderer.material.mainTexture = threeH;
            if (playerHandNumber == 4)
                firstCD.renderer.material.mainTexture = fourH;
            if (playerHandNumber == 5)
                firstCD.renderer.material.mainTexture = fiveH;
            if (playerHandNumber == 6)
                firstCD.renderer.material.mainTexture = sixH;
            if (playerHandNumber == 7)
                firstCD.renderer.material.mainTexture = sevenH;
            if (playerHandNumber == 8)
                firstCD.renderer.material.mainTexture = eightH;
            if (playerHandNumber == 9)
                firstCD.renderer.material.mainTexture = nineH;
            if (playerHandNumber == 10)
                firstCD.renderer.material.mainTexture = tenH;
            if (playerHandNumber == 11)
                firstCD.renderer.material.mainTexture = elevenH;
            if (playerHandNumber == 12)
                firstCD.renderer.material.mainTexture = twelveH;
            if (playerHandNumber == 13)
                firstCD.renderer.material.mainTexture = thirteenH;

        }
        // Suit 3 takes the C textures, starting at AC for rank 1.
        if (playerHandType == 3)
        {
            if (playerHandNumber == 1)
                firstCD.renderer.material.mainTexture = AC;
            if (playerHandNumber == 2)
                firstCD.renderer.material.mainTexture = twoC;
            if (playerHandNumber == 3)
                firstCD.renderer.material.mainTexture = threeC;
            if (playerHandNumber == 4)
                firstCD.renderer.material.mainTexture = fourC;
            if (playerHandNumber == 5)
                firstCD.renderer.material.mainTexture = fiveC;
            if (playerHandNumber == 6)
                firstCD.renderer.material.mainTexture = sixC;
            if (playerHandNumber == 7)
                firstCD.renderer.material.mainTexture = sevenC;
            if (playerHandNumber == 8)
                firstCD.renderer.material.mainTexture = eightC;
            if (playerHandNumber == 9)
                firstCD.renderer.material.mainTexture = nineC;
            if (playerHandNumber == 10)
                firstCD.renderer.material.mainTexture = tenC;
            if (playerHandNumber == 11)
                firstCD.renderer.material.mainTexture = elevenC;
            if (playerHandNumber == 12)
                firstCD.renderer.material.mainTexture = twelveC;
            if (playerHandNumber == 13)
                firstCD.renderer.material.mainTexture = thirteenC;

        }
        // Suit 4 takes the D textures, starting at AD for rank 1.
        if (playerHandType == 4)
        {
            if (playerHandNumber == 1)
                firstCD.renderer.material.mainTexture = AD;
            if (playerHandNumber == 2)
                firstCD.renderer.material.mainTexture = twoD;
            if (playerHandNumber == 3)
                firstCD.renderer.material.mainTexture = threeD;
            if (playerHandNumber == 4)
                firstCD.renderer.material.mainTexture = fourD;
            if (playerHandNumber == 5)
                firstCD.renderer.material.mainTexture = fiveD;
            if (playerHandNumber == 6)
                firstCD.renderer.material.mainTexture = sixD;
            if (playerHandNumber == 7)
                firstCD.renderer.material.mainTexture = sevenD;
            if (playerHandNumber == 8)
                firstCD.renderer.material.mainTexture = eightD;
            if (playerHandNumber == 9)
                firstCD.renderer.material.mainTexture = nineD;
            if (playerHandNumber == 10)
                firstCD.renderer.material.mainTexture = tenD;
            if (playerHandNumber == 11)
                firstCD.renderer.material.mainTexture = elevenD;
            if (playerHandNumber == 12)
                firstCD.renderer.material.mainTexture = twelveD;
            if (playerHandNumber == 13)
                firstCD.renderer.material.mainTexture = thirteenD;

        }
        }
      //SECOND CARD:
        if (secondplayerHandType > 0 && playerHandType > 0 && secondplayerHandNumber > 0 && playerHandNumber > 0)
            if (secondplayerHandType == playerHandType && secondplayerHandNumber == playerHandNumber)
            {
                // Both cards have the same suit and rank. Instantiate names a copy after its
                // source plus "(Clone)", so these lookups target copies of objects named firstCard
                // and secondCard. Each Find removes the first active match, and no second card is
                // armed.
                Destroy(GameObject.Find("secondCard(Clone)"));
                Destroy(GameObject.Find("firstCard(Clone)"));
                Debug.Log("the same");
                // Re-raises the bet request, so next frame's Update replaces all four draws and
                // spawns a fresh first card. This repeats on each frame whose draws collide until
                // two different cards come up.
                isClickedBet = true;
            }
            else if (firstCD != null)
                makeThePlayerSecondCard = true;

        // Non-null only on the frame the second card is spawned, which is the frame the first card
        // appeared with a different draw.
        GameObject secondCD = null;
        if (makeThePlayerSecondCard)
        {
            // Spawned at this object's x, 2 units right of the first card, at the same height and
            // z offset.
            secondCD = (GameObject)Instantiate(cardSecond, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z + 0.2f), Quaternion.identity);
            // Cleared at once, so a later frame cannot add another second card without a new first
            // card first.
            makeThePlayerSecondCard = false;
        }
        // Stops here when no second card was made this frame, because the texture lookup below
        // needs the newly spawned object.
        if (secondCD == null) return;
        // Same suit-then-rank lookup as for the first card, driven by the second card's fields;
        // suit 1 uses the S textures.
        if (secondplayerHandType == 1)
        {
            if (secondplayerHandNumber == 1)
                secondCD.renderer.material.mainTexture = AS;
            if (secondplayerHandNumber == 2)
                secondCD.renderer.material.mainTexture = twoS;
            if (secondplayerHandNumber == 3)
                secondCD.renderer.material.mainTexture = threeS;
            if (secondplayerHandNumber == 4)
                secondCD.renderer.material.mainTexture = fourS;
            if (secondplayerHandNumber == 5)
                secondCD.renderer.material.mainTexture = fiveS;
            if (secondplayerHandNumber == 6)
                secondCD.renderer.material.mainTexture = sixS;
            if (secondplayerHandNumber == 7)
                secondCD.renderer.material.mainTexture = sevenS;
            if (secondplayerHandNumber == 8)
                secondCD.renderer.material.mainTexture = eightS;
            if (secondplayerHandNumber == 9)
                secondCD.renderer.material.mainTexture = nineS;
            if (secondplayerHandNumber == 10)
                secondCD.renderer.material.mainTexture = tenS;
            if (secondplayerHandNumber == 11)
                secondCD.renderer.material.mainTexture = elevenS;
            if (secondplayerHandNumber == 12)
                secondCD.renderer.material.mainTexture = twelveS;
            if (secondplayerHandNumber == 13)
                secondCD.renderer.material.mainTexture = thirteenS;
        }
        // Suit 2 for the second card takes the H textures.
        if (secondplayerHandType == 2)
        {
            if (secondplayerHandNumber == 1)
                secondCD.renderer.material.mainTexture = Ah;
            if (secondplayerHandNumber == 2)
                secondCD.renderer.material.mainTexture = twoH;
            if (secondplayerHandNumber == 3)
                secondCD.renderer.material.mainTexture = threeH;
            if (secondplayerHandNumber == 4)
                secondCD.renderer.material.mainTexture = fourH;
            if (secondplayerHandNumber == 5)
                secondCD.renderer.material.mainTexture = fiveH;
            if (secondplayerHandNumber == 6)
                secondCD.renderer.material.mainTexture = sixH;
            if (secondplayerHandNumber == 7)
                secondCD.renderer.material.mainTexture = sevenH;
            if (secondplayerHandNumber == 8)
                secondCD.renderer.material.mainTexture = eightH;
            if (secondplayerHandNumber == 9)
                secondCD.renderer.material.mainTexture = nineH;
            if (secondplayerHandNumber == 10)
                secondCD.renderer.material.mainTexture = tenH;
            if (secondplayerHandNumber == 11)
                secondCD.renderer.material.mainTexture = elevenH;
            if (secondplayerHandNumber == 12)
                secondCD.renderer.material.mainTexture = twelveH;
            if (secondplayerHandNumber == 13)
                secondCD.renderer.material.mainTexture = thirteenH;
        }
        // Suit 3 for the second card takes the C textures.
        if (secondplayerHandType == 3)
        {
            if (secondplayerHandNumber == 1)
                secondCD.renderer.material.mainTexture = AC;
            if (secondplayerHandNumber == 2)
                secondCD.renderer.material.mainTexture = twoC;
            if (secondplayerHandNumber == 3)
                secondCD.renderer.material.mainTexture = threeC;
            if (secondplayerHandNumber == 4)
                secondCD.renderer.material.mainTexture = fourC;
            if (secondplayerHandNumber == 5)
                secondCD.renderer.material.mainTexture = fiveC;
            if (secondplayerHandNumber == 6)
                secondCD.renderer.material.mainTexture = sixC;
            if (secondplayerHandNumber == 7)
                secondCD.renderer.material.mainTexture = sevenC;
            if (secondplayerHandNumber == 8)
                secondCD.renderer.material.mainTexture = eightC;
            if (secondplayerHandNumber == 9)
                secondCD.renderer.material.mainTexture = nineC;
            if (secondplayerHandNumber == 10)
                secondCD.renderer.material.mainTexture = tenC;
            if (secondplayerHandNumber == 11)
                secondCD.renderer.material.mainTexture = elevenC;
            if (secondplayerHandNumber == 12)
                secondCD.renderer.material.mainTexture = twelveC;
            if (secondplayerHandNumber == 13)
                secondCD.renderer.material.mainTexture = thirteenC;

        }
        // Suit 4 for the second card takes the D textures, ending with thirteenD for rank 13.
        if (secondplayerHandType == 4)
        {
            if (secondplayerHandNumber == 1)
                secondCD.renderer.material.mainTexture = AD;
            if (secondplayerHandNumber == 2)
                secondCD.renderer.material.mainTexture = twoD;
            if (secondplayerHandNumber == 3)
                secondCD.renderer.material.mainTexture = threeD;
            if (secondplayerHandNumber == 4)
                secondCD.renderer.material.mainTexture = fourD;
            if (secondplayerHandNumber == 5)
                secondCD.renderer.material.mainTexture = fiveD;
            if (secondplayerHandNumber == 6)
                secondCD.renderer.material.mainTexture = sixD;
            if (secondplayerHandNumber == 7)
                secondCD.renderer.material.mainTexture = sevenD;
            if (secondplayerHandNumber == 8)
                secondCD.renderer.material.mainTexture = eightD;
            if (secondplayerHandNumber == 9)
                secondCD.renderer.material.mainTexture = nineD;
            if (secondplayerHandNumber == 10)
                secondCD.renderer.material.mainTexture = tenD;
            if (secondplayerHandNumber == 11)
                secondCD.renderer.material.mainTexture = elevenD;
            if (secondplayerHandNumber == 12)
                secondCD.renderer.material.mainTexture = twelveD;
            if (secondplayerHandNumber == 13)
                secondCD.renderer.material.mainTexture = thirteenD;

        }
    }
}
