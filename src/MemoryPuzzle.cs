/*
 * Runs a card-matching memory game on a grid laid across this object's scale. Update waits until a
 * MemoryMain object is found, then builds the cards and shuffles them. Clicks flip up to two cards
 * through the turningPiece1/turningPiece2 slots. The HandlePieces coroutine compares the two
 * cards' image tiles, then hides a matching pair or flips a mismatched pair back. When no card is
 * left active, PuzzleSolved is called. A change to size or spacing, or a call to Restart, rebuilds
 * and reshuffles the board on the next frame.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class MemoryPuzzle : MonoBehaviour {
	
	/// <summary>
	/// Columns and rows of tiles in the images texture; each card front shows one tile, and tile
	/// indices start at 1 in both directions.
	/// </summary>
	public Vector2 sizeOfImages = Vector2.zero;
	/// <summary>
	/// Columns and rows of cards; SetPieces rejects a board unless both are above 1 and their
	/// product is even.
	/// </summary>
	public Vector2 size = new Vector2(5.0f, 5.0f);
	
	public float spacing = 0.05f;
	/// <summary>
	/// Seconds one flip takes, since progress grows by deltaTime/turningSpeed.
	/// </summary>
	public float turningSpeed = 0.5f;
	/// <summary>
	/// Seconds a revealed pair stays visible before it is hidden or flipped back.
	/// </summary>
	public float turningWaitTime = 2.0f;
	
	public Material cardMaterial;
	public Texture cardBack;
	public Texture images;
	
	private MemoryMain main = null;
	/// <summary>
	/// Set after a failed MemoryMain lookup so Update stops searching and logging every frame.
	/// </summary>
	private bool checkedOnce = false;
	
	
	//variables used to store positions of pieces in the puzzle
	private Dictionary<string, GameObject> piecesLookup = new Dictionary<string, GameObject>();
	/// <summary>
	/// Maps a card's name to the image tile it shows; two cards match when their tiles are equal.
	/// </summary>
	private Dictionary<string, Vector2> piecePositions = new Dictionary<string, Vector2>();
	private List<GameObject> pieces = new List<GameObject>();
	/// <summary>
	/// World position and rotation captured when a flip starts; each animation frame is computed
	/// from them.
	/// </summary>
	private Vector3 piecePos1 = Vector3.zero;
	private Vector3 piecePos2 = Vector3.zero;
	
	
	
	private int puzzleMode = 0; //1=start 2=won 0=init
	private GameObject piecesContainer;
	/// <summary>
	/// Holds disabled cards that a rebuild takes out of play.
	/// </summary>
	private GameObject pieceCache;
	
	
	
	private int puzzleMoves=0;
	/// <summary>
	/// Environment.TickCount in milliseconds at shuffle time.
	/// </summary>
	private int puzzleTicks=0;
	
	
	
	private bool restarting = false;
	/// <summary>
	/// Stops Update from starting a second HandlePieces while one is still waiting.
	/// </summary>
	private bool checkingPieces = false;
	
	private GameObject turningPiece1 = null; //the piece currently being turned
	/// <summary>
	/// A click made while a pair flips back is buffered here and played once a slot frees.
	/// </summary>
	private GameObject nextTurningPiece1 = null; //the piece that will be turned next
	private bool turning1 = false;
	private float turningProgress1 = 0.0f;
	private Quaternion pieceRot1;
	
	private GameObject turningPiece2 = null;
	private GameObject nextTurningPiece2 = null;
	private bool turning2 = false;
	/// <summary>
	/// While true, flips run from 180 back to 0 degrees, turning the cards face down again.
	/// </summary>
	private bool turnBack = false;
	private float turningProgress2 = 0.0f;
	private float turnWait = 0.0f;
	private Quaternion pieceRot2;
	
	/// <summary>
	/// Snapshot of size and spacing from the last SetPieces; any difference triggers a rebuild.
	/// </summary>
	private Vector2 checkSize;
	private float checkSpacing;
	private Vector2 checkContainerSize;
	
	protected int pieceCount{
		get{
			return (int)(this.size.x * this.size.y);
		}
	}
	
	protected virtual void PuzzleStart (){
		
	}
	
	/// <summary>
	/// Called only when both cards show the same tile; returning true removes the pair.
	/// </summary>
	protected virtual bool Match(GameObject card1, GameObject card2){
		return true;
	}
	
	/// <summary>
	/// Called before the wait that precedes flipping a mismatched pair back.
	/// </summary>
	protected virtual void NoMatch(GameObject card1, GameObject card2){

	}
	
	protected virtual void PuzzleSolved (int moves, float time){
		Application.LoadLevel("2");
	}
	
	/// <summary>
	/// Only sets a flag; Update rebuilds and reshuffles on its next run.
	/// </summary>
	public void Restart (){
		this.restarting = true;
	}
	
	
	protected void Update () {
		if(this.main == null){
			if(checkedOnce == false){
				GameObject obj = GameObject.Find("MemoryMain");
				if(obj == null){
					Debug.LogError("MemoryMain (prefab) GameObject not added to scene!");
					checkedOnce = true;
					return;
				}
				
				this.main = obj.GetComponent("MemoryMain") as MemoryMain;
				
				if(this.main == null || !this.main.isValid){
					Debug.LogError("MemoryMain (prefab) GameObject is not valid!");
					this.main = null;
					checkedOnce = true;
					return;
				}
				
				// The first build creates the containers; play starts on the next frame, when mode
				// 0 shuffles.
				SetPieces(false);
				return;
			}else{
				return;
			}
		}
		
		//restart the puzzle if the size or spacing changes or a restart was requested
		if(!size.Equals(this.checkSize) || this.spacing != this.checkSpacing || this.restarting){
			// Cards in mid-flip have no parent, so they are put back under the container before
			// the rebuild.
			if(this.turningPiece1 != null || this.turningPiece2 != null){
				Debug.Log("reset state");
				this.turning1 = false;
				this.turning2 = false;
				this.turnBack = false;
				if(this.turningPiece1 != null)this.turningPiece1.transform.parent = this.piecesContainer.transform;
				if(this.turningPiece2 != null)this.turningPiece2.transform.parent = this.piecesContainer.transform;
				this.turningPiece1 = null;
				this.turningPiece2 = null;
				this.nextTurningPiece1 = null;
				this.nextTurningPiece2 = null;
				this.turningProgress1 = 0.0f;
				this.turningProgress2 = 0.0f;
				StopCoroutine("HandlePieces");
				this.checkingPieces = false;
			}
			SetPieces(true);
			// Mode 0 runs in this same frame, so the new board is shuffled at once.
			this.puzzleMode = 0;
		}
		
		//main code for the puzzle, if puzzleMode changes we will execute a different part
		switch(this.puzzleMode){
		case 0: //get ready	
			if(pieceCount == 0)return;			
			ScramblePuzzle();			
			this.puzzleMoves = 0;
			this.puzzleTicks = Environment.TickCount;
			this.restarting = false;
			PuzzleStart();			
			this.puzzleMode++;
			break;
			
		case 1: //run game
			//make a move
			if( (!this.turning1 && !this.turning2 && this.turningPiece1 == null) ||
				(!this.turning2 && this.turningPiece2 == null)
					){
				//get input to turn 
				
				//if a piece is buffered, play it
				if(this.nextTurningPiece1 != null || this.nextTurningPiece2 != null){
					if(this.nextTurningPiece1 != null){
						this.turning1 = true;
						this.turningPiece1 = this.nextTurningPiece1;
						this.turningProgress1 = 0.0f;	
						// The card is detached while it animates and is put back under the
						// container after it settles.
						this.turningPiece1.transform.parent = null;									
						this.piecePos1 = this.turningPiece1.transform.position;
						this.pieceRot1 = this.turningPiece1.transform.rotation;
						this.nextTurningPiece1 = null;										
					}else if(this.nextTurningPiece2 != null){
						this.turning2 = true;
						this.turningPiece2 = this.nextTurningPiece2;
						this.turningProgress2 = 0.0f;										
						this.turningPiece2.transform.parent = null;									
						this.piecePos2 = this.turningPiece2.transform.position;
						this.pieceRot2 = this.turningPiece2.transform.rotation;												
						this.nextTurningPiece2 = null;										
					}				
				}else if (Input.GetMouseButtonDown(0)){
					// The ray reaches twice the camera-to-board distance and hits only the card
					// layer stored in MemoryMain.
					RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition), Vector3.Distance(Camera.main.transform.position, this.transform.position)*2.0f, (1 << this.main.layerMask));
					if(hits.Length > 0){								
						GameObject clickedCard = hits[0].collider.gameObject;
						if(!this.turning1 && !this.turning2 && this.turningPiece1 == null){					
							this.turning1 = true;
							this.turningPiece1 = clickedCard;
							this.turningProgress1 = 0.0f;										
							clickedCard.transform.parent = null;									
							this.piecePos1 = clickedCard.transform.position;
							this.pieceRot1 = clickedCard.transform.rotation;
						}else if(clickedCard != this.turningPiece1){					
							this.turning2 = true;
							this.turningProgress2 = 0.0f;
							this.turningPiece2 = clickedCard;												
							clickedCard.transform.parent = null;									
							this.piecePos2 = clickedCard.transform.position;
							this.pieceRot2 = clickedCard.transform.rotation;
						}
					}
				
				}
			}
			
			//turn a piece
			if( (this.turning1 && this.turningPiece1 != null) ||
				(this.turning2 && this.turningPiece2 != null)
					){
				
				//check for input while a pair is showing
				if(this.turnBack && Input.GetMouseButtonDown(0)){
					RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition), Vector3.Distance(Camera.main.transform.position, this.transform.position)*2.0f, (1 << this.main.layerMask));
					if(hits.Length > 0){								
						GameObject clickedCard = hits[0].collider.gameObject;
						if(clickedCard != this.turningPiece1 && clickedCard != this.turningPiece2){
							//can make a move
							if(this.nextTurningPiece1 == null){
								this.nextTurningPiece1 = clickedCard;
							}else if(clickedCard != this.nextTurningPiece1){
								this.nextTurningPiece2 = clickedCard;
							}			
						}
					}
				}
				//for show movement animation of pieces
				if(this.turning1){
					// Example: turningSpeed 0.5 and a 0.02 s frame add 0.04, so the flip takes 25
					// frames.
					this.turningProgress1 += (Time.deltaTime/this.turningSpeed);
					if(this.turningProgress1 > 1.0f){
						this.turningProgress1 = 1.0f;
						this.turning1 = false;
					}
					// 1-|1-2p| rises from 0 to 1 at p=0.5 and falls back to 0, so the card lifts
					// by the board's depth along forward and lands again; the rotation is rebuilt
					// from the saved one plus the current fraction of 180 degrees.
					this.turningPiece1.transform.position = this.piecePos1 + this.transform.forward * (this.transform.localScale.z*1.0f) * ( 1.0f-(Mathf.Abs(1.0f-(this.turningProgress1*2.0f))));
			        this.turningPiece1.transform.rotation = this.pieceRot1;
			        this.turningPiece1.transform.Rotate(0.0f, (this.turnBack == false)?(180.0f * this.turningProgress1):(180.0f -  (180.0f * this.turningProgress1)), 0.0f);
				}else if (this.turning2){
					this.turningProgress2 += (Time.deltaTime/this.turningSpeed);
					if(this.turningProgress2 > 1.0f){
						this.turningProgress2 = 1.0f;
						this.turning2 = false;
					}
					this.turningPiece2.transform.position = this.piecePos2 + this.transform.forward * (this.transform.localScale.z*1.0f) * ( 1.0f-(Mathf.Abs(1.0f-(this.turningProgress2*2.0f))));
			        this.turningPiece2.transform.rotation = this.pieceRot2;
			        this.turningPiece2.transform.Rotate(0.0f, (this.turnBack == false)?(180.0f * this.turningProgress2):(180.0f -  (180.0f * this.turningProgress2)), 0.0f);

				}
			
				//if the pieces have been checked
				if(!this.turning2 && !this.turning1 && this.turningPiece1 != null && this.turningPiece2 != null){
					if(this.turnBack){
						this.turnBack = false;
						this.turningPiece1.transform.parent = this.piecesContainer.transform;
						this.turningPiece2.transform.parent = this.piecesContainer.transform;
						this.turningPiece1 = null;
						this.turningPiece2 = null;
					}else if(!this.checkingPieces){
						this.checkingPieces = true;
						StartCoroutine("HandlePieces"); //compare pieces
						
					}
					
					
				}
			}
		
			
			break;
		case 2: //won
			break;
		}		
	}
	
	IEnumerator HandlePieces(){
		// One move is counted for each pair compared, whatever the result.
		this.puzzleMoves++;
		if(this.piecePositions[this.turningPiece1.name].Equals(this.piecePositions[this.turningPiece2.name])){
			if(this.Match(this.turningPiece1, this.turningPiece2)){						
				yield return new WaitForSeconds(this.turningWaitTime);	
				// A matched pair is disabled rather than destroyed, and the solved check below
				// relies on that.
				this.turningPiece1.SetActiveRecursively(false);
				this.turningPiece2.SetActiveRecursively(false);						
				this.turningPiece1.transform.parent = this.piecesContainer.transform;
				this.turningPiece2.transform.parent = this.piecesContainer.transform;
				this.turningPiece1 = null;
				this.turningPiece2 = null;						
			}else{
				yield return new WaitForSeconds(this.turningWaitTime);
			}
			
			bool solved=true;

			// The board is solved once every card in play is inactive.
			for(int i=0; i<pieces.Count; i++){
				if(this.pieces[i].active)solved=false;
			}
			
			if(solved){
				// Elapsed time uses integer division, so 7500 ms becomes 7 seconds.
				PuzzleSolved(this.puzzleMoves, (Environment.TickCount - this.puzzleTicks)/1000);
				this.puzzleMode++;
			}
			
		}else{
			NoMatch(this.turningPiece1, this.turningPiece2);
			yield return new WaitForSeconds(this.turningWaitTime);
			// A rebuild stops this routine during the wait; the flip back is set up only if a card
			// is still there.
			if(this.turningPiece1 != null){
				// Both slots restart together with turnBack set, and Update animates them one
				// after the other.
				this.turning1 = true;
				this.turningProgress1 = 0.0f;
				this.turning2 = true;
				this.turningProgress2 = 0.0f;
				this.turnBack = true;
			}
		}
		this.checkingPieces = false;
	}
	
	/// <summary>
	/// Copies the list and gives each cell a random card not yet placed, so every card lands on
	/// exactly one cell; card names keep their build-time cell.
	/// </summary>
	private void ScramblePuzzle() {
		if(pieces.Count == 0)return;
		List<GameObject> these_pieces = new List<GameObject>(this.pieces);	
		
		for (int y=1; y<=this.size.y; y++) {
			for (int x=1; x<=this.size.x; x++) {	
				//take random piece
				GameObject piece = these_pieces[UnityEngine.Random.Range(0, these_pieces.Count)];
				piece.transform.position = PuzzlePosition(new Vector2(x, y));			
				these_pieces.Remove(piece);
			}
		}
	}
	
	/// <summary>
	/// Old containers are destroyed, and the new ones copy the board's transform, so cards under
	/// them keep its orientation.
	/// </summary>
	private void CreateContainers(){
		if(this.piecesContainer != null)Destroy(this.piecesContainer);
		if(this.pieceCache != null)Destroy(this.pieceCache);
		
		this.piecesContainer = new GameObject("piecesContainer");
		this.piecesContainer.transform.parent = transform;
		this.piecesContainer.transform.rotation = transform.rotation;
		this.piecesContainer.transform.localScale = transform.localScale;
		this.piecesContainer.transform.position = transform.position;
		
		this.pieceCache = new GameObject("pieceCache");
		this.pieceCache.transform.parent = transform;
		this.pieceCache.transform.rotation = transform.rotation;
		this.pieceCache.transform.localScale = transform.localScale;
		this.pieceCache.transform.position = transform.position;
	}
	
	// calculates the position of a piece
	private Vector3 PuzzlePosition(Vector2 pos) {
		// gapX equals a card's width, and sX is the cell's leftover space; pX spreads that
		// leftover over size+1 gaps. Example: width 1, 2 columns, spacing 0.05 give card width
		// 0.475 and gaps of about 0.0167, so centres sit about 0.254 and 0.746 in from the edge.
		float gapX = this.transform.localScale.x/this.size.x * (1.0f-this.spacing);
		float gapY = this.transform.localScale.y/this.size.y * (1.0f-this.spacing);
		
		float sX = this.transform.localScale.x/this.size.x - gapX;
		float sY = this.transform.localScale.y/this.size.y - gapY;
		float pX = (sX*(this.size.x/(this.size.x+1.0f)));
		float pY = (sY*(this.size.y/(this.size.y+1.0f)));
				
		// Corner at +right, +up and +forward half-scale from the centre; cells step toward -right
		// and -up from it.
		Vector3 sPos = transform.position + (transform.localScale.x/2.0f*this.transform.right) + (transform.localScale.y/2.0f*this.transform.up) + (transform.localScale.z/2.0f*this.transform.forward);
		
		return sPos + (((pos.x*pX)+((pos.x-1.0f)*gapX)+(gapX/2.0f)) * this.transform.right * -1.0f) + (((pos.y*pY)+((pos.y-1.0f)*gapY)+(gapY/2.0f)) * this.transform.up * -1.0f);

	}
	
	//puts a piece in the right position and sets the position of the texture in case the memorypuzzle is uses an image
	private void InitPiece(GameObject puzzlePiece, Vector2 pos, Vector2 iv){
		// The card is detached while its scale is set, so the scale is given in world terms. Width
		// and height are cell size times (1-spacing), and depth is a tenth of the board's.
		puzzlePiece.transform.parent = null;
		puzzlePiece.transform.localScale = (new Vector3(transform.localScale.x/(this.size.x/(1.0f-this.spacing)), transform.localScale.y/(this.size.y/(1.0f-this.spacing)), transform.localScale.z/10));
		puzzlePiece.transform.rotation = this.transform.rotation;
		// Cards start turned 180 degrees about Y, so a further 180-degree flip brings the other
		// face round.
		puzzlePiece.transform.Rotate (new Vector3(0.0f, 180.0f, 0.0f));			
		puzzlePiece.transform.parent = this.piecesContainer.transform;
		puzzlePiece.transform.position = PuzzlePosition(pos);
		puzzlePiece.SetActiveRecursively(true);
		
		GameObject front = puzzlePiece.transform.FindChild("front").gameObject;

		float px = 1.0f/this.sizeOfImages.x;
		float py = 1.0f/this.sizeOfImages.y;		
		// The offset is the tile index times the tile size; example: sizeOfImages (4,4) and iv
		// (2,3) give (0.5,0.75).
		front.renderer.material.mainTextureOffset = new Vector2((iv.x*px), (iv.y*py));
		
		if(Application.platform == RuntimePlatform.Android){
			// On Android only the card body's renderer is turned off; the front and back children
			// still draw.
			puzzlePiece.renderer.enabled = false;
		}
	}
	
	private GameObject CreateNewPiece(){
		// The body cube is on the card layer and has the collider that click raycasts hit.
		GameObject retVal = GameObject.CreatePrimitive(PrimitiveType.Cube);
		retVal.layer = this.main.layerMask;
		retVal.renderer.material = cardMaterial;
		
		GameObject back = GameObject.CreatePrimitive(PrimitiveType.Cube);		
		back.name = "back";				
		// The face cubes are squashed to 0.001 deep and moved 1/1.8 along forward, just past the
		// body's half-depth of 0.5. The back's Z rotation leaves its forward unchanged, so it also
		// positions the front.
		back.transform.localScale = back.transform.localScale - (back.transform.forward * 0.999f);
		back.transform.Rotate(new Vector3(0,0,180));		
		back.transform.position = back.transform.position - (back.transform.forward / 1.8f);	
		back.renderer.material = cardMaterial;		
		back.renderer.material.mainTexture = cardBack;
		back.transform.parent = retVal.transform;
		
		GameObject front = GameObject.CreatePrimitive(PrimitiveType.Cube);			
		front.name = "front";	
		front.transform.localScale = front.transform.localScale - (back.transform.forward * 0.999f);
		front.transform.position = front.transform.position + (back.transform.forward / 1.8f);
		front.renderer.material = cardMaterial;		
		front.renderer.material.mainTexture = this.images;
		front.renderer.material.color = Color.white;
		// Scales the atlas to one tile, and InitPiece later picks which tile through the offset.
		front.renderer.material.mainTextureScale = new Vector2(1.0f/this.sizeOfImages.x, 1.0f/this.sizeOfImages.y);		
		front.transform.parent = retVal.transform;
		
		return retVal;
	}
	
	//(re)calculate puzzle pieces
	private void SetPieces(bool recreate){
		if(!recreate){
			CreateContainers();	
		}else{
			// A rebuild retires every card into the cache, disabled, and clears its image entry;
			// piecesLookup keeps it for reuse.
			while(this.pieces.Count > 0){
				GameObject obj = this.pieces[0];
				this.pieces.Remove(obj);
				this.piecePositions.Remove(obj.name);	
				obj.SetActiveRecursively(false);
				obj.transform.parent = this.pieceCache.transform;
			}
		}
		
		if(this.size.x <= 1 || this.size.y <= 1){
			Debug.LogError("You need more than one image for a memorypuzzle, adjust your puzzle's image size!");
			return;
		}
		
		// Example: a 3x3 board gives floor(4.5)*2 = 8, not 9, so it is rejected.
		if(Mathf.Floor(this.size.x * this.size.y / 2)*2 != this.size.x * this.size.y){
			Debug.LogError("You need an even count of memorycards, adjust your puzzle's size!");
			return;
		}
		
		//a list that is used to alternately give a piece an image from the list
		List<Vector2> ivList = new List<Vector2>();
		for(int iy=1; iy<=this.sizeOfImages.y; iy++){
			for(int ix=1; ix<=this.sizeOfImages.x; ix++){
				Vector2 iv = new Vector2(ix, iy);
				ivList.Add(iv);
			}			
		}
		//get ready to go through the pieces
		
		Vector2 currentIV = Vector2.zero;
		Vector2 cachedIV = Vector2.zero;
		
		
		for (int y=1; y<=this.size.y; y++) {
			for (int x=1; x<=this.size.x; x++) {
				
				// ----- handle images
				
				if(currentIV.Equals(Vector2.zero) && cachedIV.Equals(Vector2.zero)){
					int ivIndex = UnityEngine.Random.Range(0, ivList.Count);
					currentIV = ivList[ivIndex];
					cachedIV = currentIV;
					ivList.RemoveAt(ivIndex);
					if(ivList.Count == 0){
						for(int iy=1; iy<=this.sizeOfImages.y; iy++){
							for(int ix=1; ix<=this.sizeOfImages.x; ix++){
								Vector2 iv = new Vector2(ix, iy);
								ivList.Add(iv);
							}			
						}
					}			
				}
				
				Vector2 iv2 = currentIV;
				if(iv2.Equals(Vector2.zero)){
					iv2 = cachedIV;
					cachedIV = Vector2.zero;
				}else{
					currentIV = Vector2.zero;
				}
				
				
				GameObject newItem = null;
				//reuse a piece that has the same position
				if(this.piecesLookup.ContainsKey((x)+"-"+(y))){
					
					newItem = this.piecesLookup[(x)+"-"+(y)];
					newItem.name = (x)+"-"+(y);
					InitPiece (newItem, new Vector2(x, y), iv2);
					
					this.pieces.Add(newItem);
				}else{
					//create a new piece
					newItem = CreateNewPiece();	
					newItem.name = (x)+"-"+(y);
					if(newItem != null){								
						InitPiece(newItem, new Vector2(x, y), iv2);									
						this.piecesLookup[newItem.name] = newItem;
						this.pieces.Add(newItem);
					}
				}
				//remember which image the piece shows
				this.piecePositions[newItem.name] = iv2;		
			}
		}
		
		// Recorded last, so Update stops seeing a change only after a full build.
		this.checkSize = this.size;
		this.checkSpacing = this.spacing;
	}
	
	
}
