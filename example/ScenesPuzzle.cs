// Scene "puzzle": the memory puzzle, a board of 4 x 3 cards showing 6 tiles of an image sheet.
using UnityEngine;

public static partial class Scenes
{
    static void Puzzle()
    {
        MainCamera(new Vector3(0, 0, -10), Vector3.zero);
        MemoryPuzzle board = Make("board", Vector3.zero, typeof(MemoryPuzzle)).GetComponent<MemoryPuzzle>();
        board.transform.localScale = new Vector3(4, 3, 1);
        board.size = new Vector2(4, 3);
        board.sizeOfImages = new Vector2(3, 2);
        board.cardMaterial = new Material { name = "card" };
        board.cardBack = Texture("cardBack");
        board.images = Texture("images");
        Make("MemoryMain", Vector3.zero, typeof(MemoryMain)).GetComponent<MemoryMain>().layerMask = 8;
    }
}
